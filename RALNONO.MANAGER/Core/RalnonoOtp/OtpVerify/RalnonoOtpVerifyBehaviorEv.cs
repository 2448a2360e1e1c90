using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Core;
using Inventec.Common.Logging;
using RALNONO.EFMODEL.DataModels;
using RALNONO.LibraryMessage;
using RALNONO.MANAGER.Base;
using RALNONO.SDO;

namespace RALNONO.MANAGER.Core.RalnonoOtp.OtpVerify
{
    /// <summary>
    /// A code verifies when it matches a stored OTP for the login name and/or mobile sent and that
    /// OTP has not expired. An unknown or mismatched code, or an expired one, fails with its message.
    /// </summary>
    class RalnonoOtpVerifyBehaviorEv : BeanObjectBase, IRalnonoOtpVerify
    {
        private OtpVerifySDO entity;

        internal RalnonoOtpVerifyBehaviorEv(CommonParam param, OtpVerifySDO data)
            : base(param)
        {
            this.entity = data;
        }

        bool IRalnonoOtpVerify.Run()
        {
            bool result = false;
            try
            {
                if (this.Valid())
                {
                    RALNONO.MANAGER.RalnonoOtp.RalnonoOtpFilterQuery filter = new RALNONO.MANAGER.RalnonoOtp.RalnonoOtpFilterQuery();
                    filter.OTP_CODE__EXACT = entity.OtpCode;
                    filter.LOGINNAME__EXACT = entity.LoginName;
                    // A request by mobile alone stores the mobile as the login name, so a mobile
                    // is matched against both columns.
                    filter.LOGINNAME_OR_MOBILE__EXACT = entity.Mobile;
                    List<RALNONO_OTP> otps = DAOWorker.RalnonoOtpDAO.Get(filter.Query(), param);
                    long now = Inventec.Common.DateTime.Get.Now().Value;
                    if (otps == null || otps.Count == 0)
                    {
                        MessageUtil.SetMessage(this.param, Message.Enum.Core_RalnonoOtp_VerifyYeuCauCapOtpThatBai);
                        LogSystem.Warn("Ma otp khong dung. " + LogUtil.TraceData(LogUtil.GetMemberName(() => entity), entity));
                    }
                    else if (!otps.Any(o => o.EXPIRE_TIME.HasValue && o.EXPIRE_TIME.Value >= now))
                    {
                        MessageUtil.SetMessage(this.param, Message.Enum.Core_RalnonoOtp_OtpDaHetHan);
                        LogSystem.Warn("Ma otp da het han. " + LogUtil.TraceData(LogUtil.GetMemberName(() => entity), entity));
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                this.param.HasException = true;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The code and a login name or mobile are required: an empty one would add no condition
        /// to the filter and match other users' codes.
        /// </summary>
        private bool Valid()
        {
            bool result = this.entity != null && !String.IsNullOrEmpty(entity.OtpCode)
                && (!String.IsNullOrEmpty(entity.LoginName) || !String.IsNullOrEmpty(entity.Mobile));
            if (!result)
            {
                MessageUtil.SetMessage(this.param, Message.Enum.Core_RalnonoOtp_VerifyYeuCauCapOtpThatBai);
                LogSystem.Warn("Kiem tra du lieu truyen vao khong hop le. Xac thuc ma otp that bai. " + LogUtil.TraceData(LogUtil.GetMemberName(() => entity), entity));
            }
            return result;
        }
    }
}
