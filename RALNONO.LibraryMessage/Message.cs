/*
 * Declares the message keys. Each enum value is turned into resource text by the switches in
 * DatabaseMessage, and several values there give the same text.
 */
namespace RALNONO.LibraryMessage
{
    /// <summary>
    /// A message shown to the caller, in one language; DatabaseMessage gives its text.
    /// </summary>
    public class Message
    {
        public string message;

        /// <summary>
        /// A value added here also needs a case in DatabaseMessage.GetVi, or Get returns null for
        /// it.
        /// </summary>
        public enum Enum
        {
            AppNotDeclareOtpType,
            Common__CodeExists,
            Common__DataLocked,
            Core_RalnonoOtp_OtpDaHetHan,
            Core_RalnonoOtp_VerifyYeuCauCapOtpThatBai,
            InValid,
            NotFoundAppCode,
            RALNONO_SYS_INVALID_INPUT,
            RALNONO_SYS_NOT_FOUND_APPLICATION,
            RALNONO_SYS_NOT_FOUND_APP_NOT_CONFIG_MESSAGE_FORMAT_OTP,
            RALNONO_SYS_SEND_OTP_CODE_FAIL,
            SmsSendFail,
            TaoMaXacNhanOTPThatBai,
            ThamSoTruyenVaoKhongHopLe,
            TonTaiMa,
            TuLocKhongChoPhepThaoTac,
            UNG_DUNG_CHUA_DUOC_THIET_LAP_THONG_BAO,
            UNG_DUNG_KHONG_TON_TAI,
            UserInfoNotMatch,
            UserNotFound
        }
    }
}
