/*
 * Issues an SMS one-time code for a mobile number. Run validates the request, works out a lifetime
 * in minutes, builds a RALNONO_OTP record, sends the code by SMS and only then stores the record.
 * Valid fills the application, app OTP type and OTP type fields that the later steps read, so it
 * must run before GetActivationMinitePlus and SendActivateCode. The message template comes from
 * the application's configuration, then the caller's format, then a built-in default. Failures set
 * bug codes or messages on the shared CommonParam, and exceptions thrown during validation end up
 * in Run's catch.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using RALNONO.MANAGER.Core.RalnonoAppOtpType;
using RALNONO.MANAGER.Core.RalnonoAppOtpType.Get;
using RALNONO.MANAGER.Core.RalnonoApplication;
using RALNONO.MANAGER.Core.RalnonoOtpType;
using RALNONO.SDO;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using RALNONO.LibraryConfig;

namespace RALNONO.MANAGER.Core.RalnonoOtp.OtpRequiredOnlyWithMessage
{
    /// <summary>
    /// Each instance holds one request SDO and the lookups Valid makes for it, so it serves a
    /// single Run.
    /// </summary>
    class RalnonoOtpOtpRequiredOnlyWithMessageBehaviorEv : BeanObjectBase, IRalnonoOtpOtpRequiredOnlyWithMessage
    {
        private OtpRequiredOnlyWithMessageSDO entity;

        /// <summary>
        /// Set only when the request carries an ApplicationCode; when it stays null,
        /// SendActivateCode sends an empty APPLICATION_NAME.
        /// </summary>
        RALNONO_APPLICATION application = null;
        /// <summary>
        /// Newest active SMS configuration for the application; when it is null, the template falls
        /// back to the caller's Message_Format.
        /// </summary>
        RALNONO_APP_OTP_TYPE currentAppOtpType = null;
        /// <summary>
        /// Active SMS OTP type; when its EXPIRE_TIME_NUMBER is present, it sets the code lifetime.
        /// </summary>
        RALNONO_OTP_TYPE currentOtpType = null;

        internal RalnonoOtpOtpRequiredOnlyWithMessageBehaviorEv(CommonParam param, OtpRequiredOnlyWithMessageSDO data)
            : base(param)
        {
            this.entity = data;
        }

        bool IRalnonoOtpOtpRequiredOnlyWithMessage.Run()
        {
            bool result = false;
            try
            {
                //Kiem tra du lieu truyen vao
                if (Valid())
                {
                    string mobile = this.entity.Mobile;

                    // Must follow Valid, since the lifetime is read from currentOtpType, which
                    // Valid loads.
                    double timeout = GetActivationMinitePlus();

                    RALNONO_OTP data = new RALNONO_OTP();
                    data.OTP_CODE = GenerateActivateCode();
                    // Expiry is the current local time plus the lifetime, converted to the
                    // library's numeric time format; with a 5-minute lifetime, a request at 10:00
                    // expires at 10:05.
                    data.EXPIRE_TIME = Inventec.Common.DateTime.Convert.SystemDateTimeToTimeNumber(DateTime.Now.AddMinutes(timeout));
                    data.OTP_TYPE_ID = DbConfig.RALNONO_RS.RALNONO_OTP_TYPE.ID__SMS;
                    // The mobile number is also the login name the code is stored under.
                    data.LOGINAME = mobile;
                    // The && short-circuits: the record is created only after the SMS is accepted,
                    // and a failed send skips Create and goes to the warning branch.
                    if (SendActivateCode(mobile, data) && DAOWorker.RalnonoOtpDAO.Create(data))//cap nhat thong tin ma xac thuc vao bang ralnono_otp
                    {
                        result = true;//thanh cong
                    }
                    else
                    {
                        LogSystem.Warn("Yeu cau doi xac thuc qua so dien thoai that bai. Cap nhat thong tin ma xac thuc va thoi han xac thuc vao bang ralnono_otp that bai. Can kiem tra lai. " + LogUtil.TraceData(LogUtil.GetMemberName((() => entity)), entity));
                        MANAGER.Base.BugUtil.SetBugCode(this.param, LibraryBug.Bug.Enum.SYSTEM_ERROR_1);
                    }
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Exceptions thrown by Valid for a missing application, template or OTP type also
                // land here, so callers see false with HasException set.
                param.HasException = true;
                result = false;
            }

            return result;
        }

        private bool Valid()
        {
            // Valid returns false only for a null entity or an empty Mobile; every other failure
            // below throws instead.
            bool result = this.entity != null && !string.IsNullOrEmpty(this.entity.Mobile); 
            if (!result)
            {
                MANAGER.Base.BugUtil.SetBugCode(this.param, LibraryBug.Bug.Enum.SYSTEM_ERROR_4);
                MANAGER.Base.MessageUtil.SetMessage(this.param, LibraryMessage.Message.Enum.RALNONO_SYS_INVALID_INPUT);
                LogSystem.Warn("Kiem tra du lieu truyen vao khong hop le. Gui yeu cau nhan tin ma otp that bai. Can kiem tra lai. " + LogUtil.TraceData(LogUtil.GetMemberName(() => this.entity), this.entity));
            }
            else if (!string.IsNullOrEmpty(this.entity.ApplicationCode))
            {
                this.application = this.GetCurrentApplication(this.entity.ApplicationCode);
                // An ID of 0 is treated the same as not found.
                if (this.application == null || this.application.ID == 0)
                {
                    MANAGER.Base.MessageUtil.SetMessage(this.param, LibraryMessage.Message.Enum.RALNONO_SYS_NOT_FOUND_APPLICATION);
                    result = false;
                    throw new Exception("Khong tim thay ung dung. " + LogUtil.TraceData(LogUtil.GetMemberName(() => this.entity.ApplicationCode), this.entity.ApplicationCode));
                }
                RalnonoAppOtpTypeFilterQuery appOtpTypeFilter = new RalnonoAppOtpTypeFilterQuery();
                appOtpTypeFilter.APPLICSTION_ID = this.application.ID;
                appOtpTypeFilter.OTP_TYPE_ID = DbConfig.RALNONO_RS.RALNONO_OTP_TYPE.ID__SMS;
                // Sorting by MODIFY_TIME descending makes First() below pick the most recently
                // modified active SMS configuration when several exist.
                appOtpTypeFilter.ORDER_DIRECTION = "DESC";
                appOtpTypeFilter.ORDER_FIELD = "MODIFY_TIME";
                appOtpTypeFilter.IS_ACTIVE = CommonConstantConfig.IS_ACTIVE__TRUE;

                var appOtpTypes = new RalnonoAppOtpTypeBO().Get<List<RALNONO_APP_OTP_TYPE>>(appOtpTypeFilter);
                if (appOtpTypes == null || appOtpTypes.Count == 0)
                {
                    MANAGER.Base.MessageUtil.SetMessage(this.param, LibraryMessage.Message.Enum.RALNONO_SYS_NOT_FOUND_APP_NOT_CONFIG_MESSAGE_FORMAT_OTP);
                    result = false;
                    throw new Exception("Ung dung chua duoc khai bao mau tin nhan khac. " + LogUtil.TraceData(LogUtil.GetMemberName(() => this.entity.ApplicationCode), this.entity.ApplicationCode));
                }
                this.currentAppOtpType = appOtpTypes.First();
            }

            // Runs for every request, with or without an application, and requires the SMS OTP
            // type to be active.
            var otpTypes = new RalnonoOtpTypeBO().Get<List<RALNONO_OTP_TYPE>>(new RALNONO.MANAGER.Core.RalnonoOtpType.Get.RalnonoOtpTypeFilterQuery() { IS_ACTIVE = CommonConstantConfig.IS_ACTIVE__TRUE, ID = DbConfig.RALNONO_RS.RALNONO_OTP_TYPE.ID__SMS });
            if (otpTypes == null || otpTypes.Count == 0)
            {
                result = false;
                throw new Exception("Loai tin nhan khong hop le. " + LogUtil.TraceData(LogUtil.GetMemberName(() => otpTypes), otpTypes));
            }
            this.currentOtpType = otpTypes.First();
            return result;
        }

        private RALNONO_APPLICATION GetCurrentApplication(string applicationCode)
        {
            try
            {
                // Lookup errors are logged and turned into null, which Valid reports as
                // application not found.
                return new RalnonoApplicationBO().Get<RALNONO_APPLICATION>(applicationCode);
            }
            catch (Exception ex)
            {
                LogSystem.Warn(ex);
            }
            return null;
        }

        #region Gui tin nhan
        private bool SendActivateCode(string mobile, RALNONO_OTP ralnonoOtp)
        {
            bool result = false;
            try
            {
                // An empty mobile sends nothing and returns false.
                if (!string.IsNullOrEmpty(mobile))
                {
                    SMS.SDO.SmsMtSendSDO sendSmsData = new SMS.SDO.SmsMtSendSDO();
                    sendSmsData.Mobile = mobile;
                    sendSmsData.MerchantCode = RALNONO.LibraryConfig.WebConfig.INTEGRATED_SMS__MERCHANT_CODE;
                    sendSmsData.SecurityCode = RALNONO.LibraryConfig.WebConfig.INTEGRATED_SMS__SECURITY_CODE;
                    sendSmsData.ContentParams = new List<SMS.SDO.SmsContentParamSDO>();
                    // Template priority: the application's configured SMS template, then the
                    // caller's Message_Format, then the built-in default with OTP_CODE and
                    // EXPIRE_TIME placeholders.
                    if (currentAppOtpType != null)
                    {
                        sendSmsData.TemplateCode = currentAppOtpType.SMS_TEMPLATE_CODE; 
                    }
                    else if (!string.IsNullOrEmpty(this.entity.Message_Format))
                    {
                        sendSmsData.TemplateCode = this.entity.Message_Format;
                    }
                    else
                    {
                        sendSmsData.TemplateCode = "Otp dang ky kham: {OTP_CODE}. Hieu luc den: {EXPIRE_TIME}."; //Mac dinh
                    }
                    // All three parameters are always sent, whichever template was chosen.
                    sendSmsData.ContentParams.Add(new SMS.SDO.SmsContentParamSDO() { Key = "OTP_CODE", Value = ralnonoOtp.OTP_CODE });
                    // A missing EXPIRE_TIME becomes 0 before formatting; Run always sets it before
                    // calling here.
                    sendSmsData.ContentParams.Add(new SMS.SDO.SmsContentParamSDO() { Key = "EXPIRE_TIME", Value = Inventec.Common.DateTime.Convert.TimeNumberToTimeStringWithoutSecond(ralnonoOtp.EXPIRE_TIME ?? 0) });
                    sendSmsData.ContentParams.Add(new SMS.SDO.SmsContentParamSDO() { Key = "APPLICATION_NAME", Value = application != null ? application.APPLICATION_NAME : "" });

                    var commonParamCreate = new Inventec.Core.CommonParam();
                    var apiResult = RALNONO.ApiConsumerManager.ApiConsumerStore.SmsConsumer.Post<Inventec.Core.ApiResultObject<SMS.SDO.SmsMtSendResponseSDO>>("/api/SmsMt/Send", commonParamCreate, sendSmsData);
                    // Success requires a response with Data whose ResponseCode is exactly "00";
                    // any other code, a null result or missing Data counts as a failed send.
                    result = apiResult != null && apiResult.Data != null && apiResult.Data.ResponseCode == "00";
                    if (!result)
                    {
                        MANAGER.Base.BugUtil.SetBugCode(this.param, LibraryBug.Bug.Enum.SYSTEM_ERROR_9);
                        // The failure message is formatted with the mobile number.
                        this.param.Messages.Add(string.Format(MANAGER.Base.MessageUtil.GetMessage(LibraryMessage.Message.Enum.RALNONO_SYS_SEND_OTP_CODE_FAIL), mobile));
                        LogSystem.Warn("Tao ma xac nhan otp that bai. Khong gui duoc tin nhan sms thong tin ma otp den nguoi dung . " + LogUtil.TraceData(LogUtil.GetMemberName(() => entity), entity) + "____" + LogUtil.TraceData(LogUtil.GetMemberName(() => apiResult), apiResult) + "____" + LogUtil.TraceData(LogUtil.GetMemberName(() => commonParamCreate), commonParamCreate));
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                // Any exception from building or posting the request is reported with the same bug
                // code as a rejected send.
                LogSystem.Warn(string.Format("Gui Sms den so dien thoai {0} that bai", mobile), ex);
                MANAGER.Base.BugUtil.SetBugCode(this.param, LibraryBug.Bug.Enum.SYSTEM_ERROR_9);
            }
            return result;
        }

        #endregion

        #region Ma xac thuc    
        private double GetActivationMinitePlus()
        {
            // Default of 5 minutes, replaced by the OTP type setting or the app setting below.
            double result = 5;
            try
            {
                if (currentOtpType != null && currentOtpType.EXPIRE_TIME_NUMBER != null)
                {
                    // EXPIRE_TIME_NUMBER is divided by 60000, so a stored 300000 gives 5 minutes.
                    result = currentOtpType.EXPIRE_TIME_NUMBER.Value / 60000;
                }
                else
                    result = int.Parse(ConfigurationSettings.AppSettings["RALNONO.RalnonoSystem.OtpRequiredOnlyWithMessage.Timeout"] ?? "5");//so phut
            }
            catch (Exception ex)
            {
                // A malformed app setting makes int.Parse throw, and the lifetime then becomes 60
                // minutes rather than the default 5; a missing setting parses as "5".
                result = 60;
                LogSystem.Warn(ex);
            }
            return result;
        }

        private string GenerateActivateCode()
        {
            try
            {
                // The exception is logged and rethrown, so Run's catch reports it and no record is
                // built.
                return RALNONO.UTILITY.Password.RandomString(4);
            }
            catch (Exception ex)
            {
                LogSystem.Warn(ex);
                throw;
            }
        }

        #endregion
    }
}
