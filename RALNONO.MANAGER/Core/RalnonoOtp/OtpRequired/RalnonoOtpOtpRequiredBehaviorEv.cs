/*
 * Handles a change-password OTP request. It checks the request and loads the application's SMS
 * template and the OTP type's lifetime. It then confirms that the login name belongs to a user
 * whose stored mobile equals the one given, texts that user a four-character code, and stores the
 * code with an expiry time. Valid must run first, because it fills the application, app OTP type
 * and OTP type fields that SendActivateCode and GetActivationMinitePlus read. Problems are
 * reported on the shared CommonParam as bug codes and messages. Exceptions thrown during the
 * checks end in Run's catch, which flags HasException and returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.SDO;
using Inventec.Core;
using Inventec.Common.Logging;
using RALNONO.EFMODEL.DataModels;
using RALNONO.LibraryBug;
using RALNONO.DAO;
using RALNONO.UTILITY;
using RALNONO.LibraryMessage;
using Newtonsoft.Json;
using RALNONO.MANAGER.Base;
using RALNONO.MANAGER.Core.RalnonoUser;
using RALNONO.LibraryConfig;
using RALNONO.ApiConsumerManager;
using SMS.SDO;

namespace RALNONO.MANAGER.Core.RalnonoOtp.OtpRequired
{
    /// <summary>
    /// Built by the factory below for OtpRequiredSDO input; Run is implemented explicitly, so it is
    /// reachable only through the IRalnonoOtpOtpRequired interface.
    /// </summary>
    class RalnonoOtpOtpRequiredBehaviorEv : BeanObjectBase, IRalnonoOtpOtpRequired
    {
        /// <summary>
        /// Request data, stored by the constructor without checks, so Valid is where a null value
        /// is caught.
        /// </summary>
        private OtpRequiredSDO entity;
        /// <summary>
        /// Filled by Valid only when the request carries an ApplicationCode; otherwise this and
        /// currentAppOtpType stay null, and the SMS uses the built-in template and an empty
        /// application name.
        /// </summary>
        private RALNONO_APPLICATION application;
        private RALNONO_APP_OTP_TYPE currentAppOtpType;
        /// <summary>
        /// Set by Valid from the active change-password OTP type; its EXPIRE_TIME_NUMBER decides
        /// how long the code lives.
        /// </summary>
        private RALNONO_OTP_TYPE currentOtpType;

        internal RalnonoOtpOtpRequiredBehaviorEv(CommonParam param, OtpRequiredSDO data)
            : base(param)
        {
            this.entity = data;
        }

        bool IRalnonoOtpOtpRequired.Run()
        {
            bool result = false;
            try
            {
                if (this.Valid() == true)
                {
                    string mobile = entity.Mobile;
                    // The lookup uses the lowercased login name, so "Admin" and "admin" in the
                    // request search for the same record.
                    RALNONO_USER ralnonoUser = !String.IsNullOrEmpty(entity.LoginName) ? new RalnonoUserBO().Get<RALNONO_USER>(entity.LoginName.ToLower()) : null;

                    if (ralnonoUser == null)
                    {
                        MessageUtil.SetMessage(this.param, Message.Enum.UserNotFound);
                        LogSystem.Warn("Kiem tra du lieu truyen vao khong hop le. Gui yeu cau nhan tin ma otp doi mat khau that bai. Can kiem tra lai. " + LogUtil.TraceData(LogUtil.GetMemberName(() => entity), entity));
                        return false;
                    }
                    else if (ralnonoUser != null && ralnonoUser.MOBILE != entity.Mobile)
                    {
                        BugUtil.SetBugCode(this.param, Bug.Enum.A013);
                        MessageUtil.SetMessage(this.param, Message.Enum.UserInfoNotMatch);
                        LogSystem.Warn("Kiem tra du lieu truyen vao khong hop le. Gui yeu cau nhan tin ma otp doi mat khau that bai. Can kiem tra lai. " + LogUtil.TraceData(LogUtil.GetMemberName(() => entity), entity));
                    }
                    else if (!String.IsNullOrEmpty(mobile))
                    {
                        double acmplus = GetActivationMinitePlus();

                        // Tao otp doi mat khau
                        RALNONO_OTP ralnonoOtp = new RALNONO_OTP();
                        ralnonoOtp.OTP_CODE = GenerateActivateCode();
                        // The expiry is now plus the lifetime in minutes, converted to the
                        // library's numeric time form; with the 60-minute default, a request at
                        // 10:00 expires at 11:00.
                        ralnonoOtp.EXPIRE_TIME = Inventec.Common.DateTime.Convert.SystemDateTimeToTimeNumber(DateTime.Now.AddMinutes(acmplus));
                        ralnonoOtp.OTP_TYPE_ID = StandardConstant.OTP_TYPE_CHANGEPASS;
                        // Identity fields are copied from the stored user record, not from the
                        // request.
                        ralnonoOtp.LOGINAME = ralnonoUser.LOGINNAME;
                        ralnonoOtp.USERNAME = ralnonoUser.USERNAME;
                        ralnonoOtp.EMAIL = ralnonoUser.EMAIL;
                        ralnonoOtp.MOBILE = ralnonoUser.MOBILE;

                        // The SMS is sent before the record is created, and && short-circuits, so
                        // a failed send stores nothing; if Create fails after a successful send,
                        // the same else branch runs.
                        if (SendActivateCode(mobile, ralnonoOtp)
                            && DAOWorker.RalnonoOtpDAO.Create(ralnonoOtp))
                        {
                            result = true;
                        }
                        else
                        {
                            LogSystem.Warn("Yeu cau doi mat khau tai khoan. Cap nhat thong tin ma kich hoat va thoi han kich hoat vao bang ralnono_otp that bai. Can kiem tra lai. " + LogUtil.TraceData(LogUtil.GetMemberName(() => entity), entity));
                            BugUtil.SetBugCode(this.param, Bug.Enum.A006);
                            // The failure message is formatted with the mobile number as its
                            // argument.
                            MessageUtil.SetMessage(this.param, Message.Enum.SmsSendFail, mobile);
                        }
                    }
                    else
                    {
                        BugUtil.SetBugCode(this.param, Bug.Enum.A013);
                        MessageUtil.SetMessage(this.param, Message.Enum.InValid);
                        LogSystem.Warn("Kiem tra du lieu truyen vao khong hop le. Gui yeu cau nhan tin ma otp doi mat khau that bai. Can kiem tra lai. " + LogUtil.TraceData(LogUtil.GetMemberName(() => entity), entity));
                    }
                }
            }
            catch (Exception ex)
            {
                // Also receives the exceptions thrown by Valid and rethrown by
                // GenerateActivateCode; any message set before the throw stays on param.
                LogSystem.Error(ex);
                this.param.HasException = true;
                result = false;
            }
            return result;
        }

        private bool Valid()
        {
            // Entity, Mobile and LoginName are all required, while ApplicationCode is optional and
            // only adds the per-application template lookup.
            bool result = this.entity != null && !String.IsNullOrEmpty(entity.Mobile) && !String.IsNullOrEmpty(entity.LoginName);
            if (result == false)
            {
                BugUtil.SetBugCode(this.param, Bug.Enum.A013);
                MessageUtil.SetMessage(this.param, Message.Enum.InValid);
                LogSystem.Warn("Kiem tra du lieu truyen vao khong hop le. Gui yeu cau nhan tin ma otp doi mat khau that bai. Can kiem tra lai. " + LogUtil.TraceData(LogUtil.GetMemberName(() => entity), entity));
            }
            else if (!String.IsNullOrEmpty(entity.ApplicationCode))
            {
                this.application = GetCurrentApplication(entity.ApplicationCode);
                // GetCurrentApplication returns null when its lookup throws, and an ID of 0 is
                // handled the same way as not found.
                if (this.application == null || this.application.ID == 0)
                {
                    MessageUtil.SetMessage(this.param, Message.Enum.NotFoundAppCode);
                    result = false;
                    // The throw leaves Valid at once and is caught in Run, which logs it and
                    // returns false.
                    throw new Exception("Khong tim thay ung dung. " + LogUtil.TraceData(LogUtil.GetMemberName(() => entity.ApplicationCode), entity.ApplicationCode));
                }

                RALNONO.MANAGER.Core.RalnonoAppOtpType.Get.RalnonoAppOtpTypeFilterQuery appOtpTypeFilter = new RALNONO.MANAGER.Core.RalnonoAppOtpType.Get.RalnonoAppOtpTypeFilterQuery();
                appOtpTypeFilter.APPLICSTION_ID = this.application.ID;
                appOtpTypeFilter.OTP_TYPE_ID = StandardConstant.OTP_TYPE_CHANGEPASS;
                // Sorting by MODIFY_TIME descending makes First below pick the most recently
                // modified active template for this application and the change-password type.
                appOtpTypeFilter.ORDER_DIRECTION = "DESC";
                appOtpTypeFilter.ORDER_FIELD = "MODIFY_TIME";
                appOtpTypeFilter.IS_ACTIVE = CommonConstantConfig.IS_ACTIVE__TRUE;
                var appOtpTypes = new RALNONO.MANAGER.Core.RalnonoAppOtpType.RalnonoAppOtpTypeBO().Get<List<RALNONO_APP_OTP_TYPE>>(appOtpTypeFilter);
                if (appOtpTypes == null || appOtpTypes.Count == 0)
                {
                    MessageUtil.SetMessage(this.param, Message.Enum.AppNotDeclareOtpType);
                    result = false;
                    throw new Exception("Ung dung chua duoc khai bao mau tin nhan khac. " + LogUtil.TraceData(LogUtil.GetMemberName(() => entity.ApplicationCode), entity.ApplicationCode));
                }

                this.currentAppOtpType = appOtpTypes.First();
            }

            // This lookup runs after either branch above, and it must find an active OTP type
            // whose ID is the change-password constant, or Valid throws.
            RALNONO.MANAGER.Core.RalnonoOtpType.Get.RalnonoOtpTypeFilterQuery otpTypeFilter = new RALNONO.MANAGER.Core.RalnonoOtpType.Get.RalnonoOtpTypeFilterQuery();
            otpTypeFilter.IS_ACTIVE = CommonConstantConfig.IS_ACTIVE__TRUE;
            otpTypeFilter.ID = StandardConstant.OTP_TYPE_CHANGEPASS;
            var otpTypes = new RALNONO.MANAGER.Core.RalnonoOtpType.RalnonoOtpTypeBO().Get<List<RALNONO_OTP_TYPE>>(otpTypeFilter);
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
                // Lookup errors are logged as warnings and turned into a null return, which Valid
                // reports as NotFoundAppCode.
                return new RALNONO.MANAGER.Core.RalnonoApplication.RalnonoApplicationBO().Get<RALNONO_APPLICATION>(applicationCode);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Warn(ex);
            }
            return null;
        }

        // Gui ma kich hoat den sms
        private bool SendActivateCode(string mobile, RALNONO_OTP ralnonoOtp)
        {
            bool result = false;
            try
            {
                if (!String.IsNullOrEmpty(mobile))
                {
                    SmsMtSendSDO sendData = new SmsMtSendSDO();
                    sendData.Mobile = mobile;
                    sendData.MerchantCode = WebConfig.INTEGRATED_SMS__MERCHANT_CODE;
                    sendData.SecurityCode = WebConfig.INTEGRATED_SMS__SECURITY_CODE;
                    sendData.ContentParams = new List<SmsContentParamSDO>();

                    // The application's own template code takes priority, and the literal template
                    // below is used only when no application was given.
                    if (this.currentAppOtpType != null)
                    {
                        sendData.TemplateCode = this.currentAppOtpType.SMS_TEMPLATE_CODE;
                    }
                    else
                    {
                        // Its {OTP_CODE} and {EXPIRE_TIME} placeholders match the keys of the
                        // content parameters added below.
                        sendData.TemplateCode = "Otp doi mat khau: {OTP_CODE}. Hieu luc den: {EXPIRE_TIME}.";
                    }
                    sendData.ContentParams.Add(new SmsContentParamSDO { Key = "OTP_CODE", Value = ralnonoOtp.OTP_CODE });
                    // The expiry is shown to the minute, and a null expiry is passed as 0.
                    sendData.ContentParams.Add(new SmsContentParamSDO { Key = "EXPIRE_TIME", Value = Inventec.Common.DateTime.Convert.TimeNumberToTimeStringWithoutSecond(ralnonoOtp.EXPIRE_TIME ?? 0) });
                    sendData.ContentParams.Add(new SmsContentParamSDO { Key = "APPLICATION_NAME", Value = this.application != null ? application.APPLICATION_NAME : "" });

                    // A separate CommonParam collects the SMS service's own messages, so they
                    // appear only in the log below, not on this.param.
                    CommonParam commonParamCreate = new CommonParam();
                    var apiResult = ApiConsumerStore.SmsConsumer.Post<Inventec.Core.ApiResultObject<SmsMtSendResponseSDO>>("/api/SmsMt/Send", commonParamCreate, sendData);
                    // Only ResponseCode "00" counts as sent; a null result, null Data or any other
                    // code is treated as failure.
                    result = apiResult != null && apiResult.Data != null && apiResult.Data.ResponseCode == "00";

                    if (!result)
                    {
                        // Neu ket qua tra ve la loi
                        BugUtil.SetBugCode(this.param, Bug.Enum.A007);
                        this.param.Messages.Add(String.Format(MessageUtil.GetMessage(Message.Enum.SmsSendFail), mobile));

                        Inventec.Common.Logging.LogSystem.Warn("Tao ma doi mat khau va cap nhat vao bang ralnono_user thanh cong, tuy nhien khong gui duoc tin nhan sms thong tin ma doi mat khau den nguoi dung . " + LogUtil.TraceData(LogUtil.GetMemberName(() => entity), entity) + "____" + LogUtil.TraceData(LogUtil.GetMemberName(() => apiResult), apiResult) + "____" + LogUtil.TraceData(LogUtil.GetMemberName(() => commonParamCreate), commonParamCreate));
                    }
                }
            }
            catch (Exception ex)
            {
                // Service or network errors are logged with the mobile number and reported as
                // A007, and are not rethrown to Run.
                result = false;
                Inventec.Common.Logging.LogSystem.Warn(String.Format("Gui Sms den so dien thoai {0} that bai", mobile), ex);
                BugUtil.SetBugCode(this.param, Bug.Enum.A007);
            }
            return result;
        }
        // Thoi gian ton tai ma kich hoat
        private double GetActivationMinitePlus()
        {
            // The default lifetime is 60 minutes.
            double result = 1 * 60;
            try
            {
                if (this.currentOtpType != null && this.currentOtpType.EXPIRE_TIME_NUMBER.HasValue)
                {
                    // EXPIRE_TIME_NUMBER is divided by 60000, that is, read as milliseconds: a
                    // value of 300000 gives 5 minutes.
                    result = this.currentOtpType.EXPIRE_TIME_NUMBER.Value / 60000L;
                }
                else
                {
                    // Without an OTP type lifetime, the app setting is read as whole minutes, with
                    // 60 used when the key is absent; a non-numeric value throws, and the catch
                    // resets the lifetime to 60.
                    result = int.Parse(System.Configuration.ConfigurationSettings.AppSettings["RALNONO.RalnonoSystem.ResetPassword.Timeout"] ?? "60");
                }
            }
            catch (Exception ex)
            {
                result = 1 * 60;
                Inventec.Common.Logging.LogSystem.Warn(ex);
            }
            return result;
        }

        // Tao ma kich hoat
        private string GenerateActivateCode()
        {
            string result = "";
            try
            {
                // Produces a four-character code; a failure is logged and rethrown, so Run's catch
                // ends the request.
                result = RALNONO.UTILITY.Password.RandomString(4);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Warn(ex);
                throw;
            }
            return result;
        }
    }
}
