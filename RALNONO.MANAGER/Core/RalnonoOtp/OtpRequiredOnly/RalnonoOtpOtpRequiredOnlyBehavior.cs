/*
 * Issues a one-time code for a mobile number. The factory turns an OtpRequiredOnlySDO into a
 * behavior object, and Run drives the rest: Valid checks the input and loads the application, its
 * SMS setup and the active SMS OTP type into fields. Later steps read those fields, so Valid must
 * run first. Run then builds the code and expiry time, sends the SMS and saves the RALNONO_OTP row
 * only after the send succeeds. Failures return false and put bug codes and messages on the shared
 * CommonParam.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace RALNONO.MANAGER.Core.RalnonoOtp.OtpRequiredOnly
{
    /// <summary>
    /// Builds the behavior only for an OtpRequiredOnlySDO input and returns null for anything else.
    /// </summary>
    class RalnonoOtpOtpRequiredOnlyBehaviorFactory
    {
        internal static IRalnonoOtpOtpRequiredOnly MakeIRalnonoOtpOtpRequiredOnly(CommonParam param, Object data)
        {
            IRalnonoOtpOtpRequiredOnly result = null;
            try
            {
                // The check compares exact runtime types, so a subclass of OtpRequiredOnlySDO is
                // rejected; null data makes GetType throw NullReferenceException, which is handled
                // by the first catch.
                if (data.GetType() == typeof(RALNONO.SDO.OtpRequiredOnlySDO))
                {
                    result = new RalnonoOtpOtpRequiredOnlyBehaviorEv(param, (RALNONO.SDO.OtpRequiredOnlySDO)data);
                }

                // An unsupported type is routed into the same NullReferenceException handler as
                // null data, so both cases set ERROR_NOT_INIT_BEHAVIOR and log the type name or
                // "null".
                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException e)
            {
                RALNONO.MANAGER.Base.BugUtil.SetBugCode(param, RALNONO.LibraryBug.Bug.Enum.ERROR_NOT_INIT_BEHAVIOR);
                Inventec.Common.Logging.LogSystem.Error("Factory khong khoi tao duoc doi tuong." + (data != null ? data.GetType().ToString() : "null") +
                    Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => data), data), e);
                result = null;
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }

    class RalnonoOtpOtpRequiredOnlyBehaviorEv : BeanObjectBase, IRalnonoOtpOtpRequiredOnly
    {
        /// <summary>
        /// Input request; the three fields below stay null until Valid fills them, and application
        /// also stays null when no ApplicationCode is given.
        /// </summary>
        private RALNONO.SDO.OtpRequiredOnlySDO entity;
        private RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION application;
        private RALNONO.EFMODEL.DataModels.RALNONO_APP_OTP_TYPE currentAppOtpType;
        private RALNONO.EFMODEL.DataModels.RALNONO_OTP_TYPE currentOtpType;

        internal RalnonoOtpOtpRequiredOnlyBehaviorEv(CommonParam param, RALNONO.SDO.OtpRequiredOnlySDO data)
            : base(param)
        {
            this.entity = data;
        }

        /// <summary>
        /// Exceptions thrown inside Valid, such as an unknown application, land in the catch here,
        /// which sets HasException and returns false.
        /// </summary>
        bool IRalnonoOtpOtpRequiredOnly.Run()
        {
            bool result = false;
            try
            {
                if (Valid())
                {
                    string mobile = entity.Mobile;
                    // Called after Valid so currentOtpType is already loaded and its expiry
                    // setting can be used.
                    double activationMinitePlus = GetActivationMinitePlus();

                    RALNONO.EFMODEL.DataModels.RALNONO_OTP ralnonoOtp = new EFMODEL.DataModels.RALNONO_OTP();
                    ralnonoOtp.OTP_CODE = GenerateActivateCode();
                    ralnonoOtp.EXPIRE_TIME = Inventec.Common.DateTime.Convert.SystemDateTimeToTimeNumber(DateTime.Now.AddMinutes(activationMinitePlus));
                    ralnonoOtp.OTP_TYPE_ID = RALNONO.LibraryConfig.DbConfig.RALNONO_RS.RALNONO_OTP_TYPE.ID__SMS;
                    ralnonoOtp.LOGINAME = mobile;
                    // The && short-circuits: the DAO Create runs only after SendActivateCode
                    // returns true, so a failed send leaves no row, and either failure reaches the
                    // same warning and ERROR_CREATE_DATA bug code.
                    if (SendActivateCode(mobile, ralnonoOtp) && RALNONO.MANAGER.Base.DAOWorker.RalnonoOtpDAO.Create(ralnonoOtp))
                    {
                        result = true;
                    }
                    else
                    {
                        Inventec.Common.Logging.LogSystem.Warn("Yeu cau doi xac thuc qua so dien thoai that bai. Cap nhat thong tin ma xac thuc va thoi han xac thuc vao bang ralnono_otp that bai. Can kiem tra lai. " + Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => entity), entity));
                        RALNONO.MANAGER.Base.BugUtil.SetBugCode(base.param, RALNONO.LibraryBug.Bug.Enum.ERROR_CREATE_DATA);
                    }
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                base.param.HasException = true;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Hàm check các tham số đầu vào
        /// 1. Match với cấu hình
        /// </summary>
        /// <returns></returns>
        private bool Valid()
        {
            // Only the mobile number is required; ApplicationCode is optional and changes only
            // which SMS template is used.
            bool valid = this.entity != null
                && !String.IsNullOrEmpty(entity.Mobile);

            if (!valid)
            {
                RALNONO.MANAGER.Base.BugUtil.SetBugCode(base.param, RALNONO.LibraryBug.Bug.Enum.PARAM_IN_PUT_IS_NULL);
                RALNONO.MANAGER.Base.MessageUtil.SetMessage(base.param, RALNONO.LibraryMessage.Message.Enum.ThamSoTruyenVaoKhongHopLe);
                Inventec.Common.Logging.LogSystem.Warn("Kiem tra du lieu truyen vao khong hop le. Gui yeu cau nhan tin ma otp that bai. Can kiem tra lai. " + Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => entity), entity));
            }
            else
            {
                // With an ApplicationCode, the application must exist and must have an active SMS
                // app-OTP setup, or Valid throws after setting a user message.
                if (!String.IsNullOrEmpty(entity.ApplicationCode))
                {
                    application = GetCurrentApplication(entity.ApplicationCode);
                    // An ID of 0 counts as not found as well as null, which also covers
                    // GetCurrentApplication swallowing a lookup error.
                    if (application == null || application.ID == 0)
                    {
                        RALNONO.MANAGER.Base.MessageUtil.SetMessage(base.param, RALNONO.LibraryMessage.Message.Enum.UNG_DUNG_KHONG_TON_TAI);
                        valid = false;
                        throw new Exception("Khong tim thay ung dung. " + Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => entity.ApplicationCode), entity.ApplicationCode));
                    }

                    RALNONO.MANAGER.Core.RalnonoAppOtpType.Get.RalnonoAppOtpTypeFilterQuery appOtpTypeFilter = new RALNONO.MANAGER.Core.RalnonoAppOtpType.Get.RalnonoAppOtpTypeFilterQuery();
                    appOtpTypeFilter.APPLICSTION_ID = application.ID;
                    appOtpTypeFilter.OTP_TYPE_ID = RALNONO.LibraryConfig.DbConfig.RALNONO_RS.RALNONO_OTP_TYPE.ID__SMS;
                    // Sorting by MODIFY_TIME descending makes First() below pick the most recently
                    // modified active setup when several exist.
                    appOtpTypeFilter.ORDER_DIRECTION = "DESC";
                    appOtpTypeFilter.ORDER_FIELD = "MODIFY_TIME";
                    appOtpTypeFilter.IS_ACTIVE = RALNONO.LibraryConfig.CommonConstantConfig.IS_ACTIVE__TRUE;
                    var appOtpTypes = new RALNONO.MANAGER.Core.RalnonoAppOtpType.RalnonoAppOtpTypeBO().Get<List<RALNONO.EFMODEL.DataModels.RALNONO_APP_OTP_TYPE>>(appOtpTypeFilter);
                    if (appOtpTypes == null || appOtpTypes.Count == 0)
                    {
                        RALNONO.MANAGER.Base.MessageUtil.SetMessage(base.param, RALNONO.LibraryMessage.Message.Enum.UNG_DUNG_CHUA_DUOC_THIET_LAP_THONG_BAO);
                        valid = false;
                        throw new Exception("Ung dung chua duoc khai bao mau tin nhan khac. " + Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => entity.ApplicationCode), entity.ApplicationCode));
                    }
                    else
                    {
                        this.currentAppOtpType = appOtpTypes.First();
                    }
                }
            }

            // This lookup runs even when the input check above failed; it can only keep valid
            // false or throw, never turn a failed check into success.
            RALNONO.MANAGER.Core.RalnonoOtpType.Get.RalnonoOtpTypeFilterQuery filter = new RALNONO.MANAGER.Core.RalnonoOtpType.Get.RalnonoOtpTypeFilterQuery();
            filter.IS_ACTIVE = RALNONO.LibraryConfig.CommonConstantConfig.IS_ACTIVE__TRUE;
            filter.ID = RALNONO.LibraryConfig.DbConfig.RALNONO_RS.RALNONO_OTP_TYPE.ID__SMS;
            List<RALNONO.EFMODEL.DataModels.RALNONO_OTP_TYPE> otpTypes = new RALNONO.MANAGER.Core.RalnonoOtpType.RalnonoOtpTypeBO().Get<List<RALNONO.EFMODEL.DataModels.RALNONO_OTP_TYPE>>(filter);
            if (otpTypes == null || otpTypes.Count == 0)
            {
                valid = false;
                throw new Exception("Loai tin nhan khong hop le. " + Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => otpTypes), otpTypes));
            }
            else
            {
                this.currentOtpType = otpTypes.First();
            }

            return valid;
        }

        /// <summary>
        /// Any lookup exception is logged as a warning and turned into null, so Valid reports it as
        /// a missing application.
        /// </summary>
        private RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION GetCurrentApplication(string applicationCode)
        {
            try
            {
                return new RALNONO.MANAGER.Core.RalnonoApplication.RalnonoApplicationBO().Get<RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION>(applicationCode);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Warn(ex);
            }
            return null;
        }

        /// <summary>
        /// Xử lý gửi mã qua tin nhắn sms
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="ralnonoOtp"></param>
        /// <returns></returns>
        private bool SendActivateCode(string mobile, RALNONO.EFMODEL.DataModels.RALNONO_OTP ralnonoOtp)
        {
            bool result = false;
            try
            {
                // An empty mobile returns false without a bug code; Valid has already rejected
                // that case on the normal path.
                if (!String.IsNullOrEmpty(mobile))
                {
                    Inventec.Core.ApiResultObject<SMS.SDO.SmsMtSendResponseSDO> apiResult = null;
                    // The API call gets its own CommonParam rather than base.param; on failure it
                    // is written to the log together with the response.
                    Inventec.Core.CommonParam commonParamCreate = new Inventec.Core.CommonParam();
                    SMS.SDO.SmsMtSendSDO sendSDO = new SMS.SDO.SmsMtSendSDO();
                    sendSDO.Mobile = mobile;
                    sendSDO.MerchantCode = RALNONO.LibraryConfig.WebConfig.INTEGRATED_SMS__MERCHANT_CODE;
                    sendSDO.SecurityCode = RALNONO.LibraryConfig.WebConfig.INTEGRATED_SMS__SECURITY_CODE;
                    sendSDO.ContentParams = new List<SMS.SDO.SmsContentParamSDO>();
                    // The application's template code is used when Valid found an SMS setup;
                    // otherwise a built-in template with {OTP_CODE} and {EXPIRE_TIME} placeholders
                    // is sent.
                    if (currentAppOtpType != null)
                    {
                        sendSDO.TemplateCode = currentAppOtpType.SMS_TEMPLATE_CODE;
                    }
                    else
                        sendSDO.TemplateCode = "Otp dat ve su kien: {OTP_CODE}. Hieu luc den: {EXPIRE_TIME}.";
                    sendSDO.ContentParams.Add(new SMS.SDO.SmsContentParamSDO { Key = "OTP_CODE", Value = ralnonoOtp.OTP_CODE });
                    // A null EXPIRE_TIME is formatted as time number 0.
                    sendSDO.ContentParams.Add(new SMS.SDO.SmsContentParamSDO { Key = "EXPIRE_TIME", Value = Inventec.Common.DateTime.Convert.TimeNumberToTimeStringWithoutSecond(ralnonoOtp.EXPIRE_TIME ?? 0) });
                    // APPLICATION_NAME is sent as an empty string when no ApplicationCode was
                    // given.
                    sendSDO.ContentParams.Add(new SMS.SDO.SmsContentParamSDO { Key = "APPLICATION_NAME", Value = application != null ? application.APPLICATION_NAME : "" });
                    apiResult = RALNONO.ApiConsumerManager.ApiConsumerStore.SmsConsumer.Post<ApiResultObject<SMS.SDO.SmsMtSendResponseSDO>>("/api/SmsMt/Send", commonParamCreate, sendSDO);
                    // Only a response with Data present and ResponseCode "00" counts as sent; a
                    // null result or any other code is a failure.
                    result = (apiResult != null && apiResult.Data != null && apiResult.Data.ResponseCode == "00");
                    if (!result)
                    {
                        RALNONO.MANAGER.Base.BugUtil.SetBugCode(base.param, RALNONO.LibraryBug.Bug.Enum.ERROR_SEND_OTP_FAILED);
                        // The localized failure text is formatted with the mobile number as its
                        // {0} argument.
                        base.param.Messages.Add(String.Format(RALNONO.MANAGER.Base.MessageUtil.GetMessage(RALNONO.LibraryMessage.Message.Enum.TaoMaXacNhanOTPThatBai), mobile));
                        Inventec.Common.Logging.LogSystem.Warn("Tao ma xac nhan otp that bai. Khong gui duoc tin nhan sms thong tin ma otp den nguoi dung . " +
                            Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => entity), entity) +
                            "____" +
                            Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => apiResult), apiResult) +
                            "____" +
                            Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => commonParamCreate), commonParamCreate));
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                Inventec.Common.Logging.LogSystem.Warn(String.Format("Gui Sms den so dien thoai {0} that bai", mobile), ex);
                RALNONO.MANAGER.Base.BugUtil.SetBugCode(base.param, RALNONO.LibraryBug.Bug.Enum.ERROR_SEND_OTP_FAILED);
            }

            return result;
        }

        /// <summary>
        /// Returns the OTP lifetime in minutes that Run adds to the current time.
        /// </summary>
        private double GetActivationMinitePlus()
        {
            double result = 5;//mac dinh 5 minutes
            try
            {
                if (currentOtpType != null && currentOtpType.EXPIRE_TIME_NUMBER.HasValue)
                {
                    // EXPIRE_TIME_NUMBER is in milliseconds, for example 300000 / 1000 / 60 gives
                    // 5 minutes.
                    result = currentOtpType.EXPIRE_TIME_NUMBER.Value/1000/60;//chuyen tu mili giay sang phut
                }
                else
                    result = int.Parse(System.Configuration.ConfigurationSettings.AppSettings["RALNONO.RalnonoSystem.OtpRequiredOnly.Timeout"] ?? "5");
            }
            catch (Exception ex)
            {
                result = 60;
                Inventec.Common.Logging.LogSystem.Warn(ex);
            }
            return result;
        }

        private string GenerateActivateCode()
        {
            try
            {
                // The code is 4 characters long; if the utility throws, the local generator below
                // makes a 4-character code instead.
                return RALNONO.UTILITY.Password.RandomString(4);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Warn(ex);
            }
            return GenerateRandomCode(4);
        }

        /// <summary>
        /// Builds a code from 36 characters (lowercase letters and digits) using a cryptographic
        /// random source; length 0 returns an empty string.
        /// </summary>
        private static string GenerateRandomCode(int length)
        {
            const string chars = "abcdefghijklmnopqrstuvwxyz0123456789";
            char[] code = new char[length];
            byte[] buffer = new byte[1];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                for (int i = 0; i < length; i++)
                {
                    do
                    {
                        rng.GetBytes(buffer);
                    } while (buffer[0] >= 252);
                    // Example: byte 40 gives 40 % 36 = 4, which selects 'e'.
                    code[i] = chars[buffer[0] % chars.Length];
                }
            }
            return new string(code);
        }
    }
}
