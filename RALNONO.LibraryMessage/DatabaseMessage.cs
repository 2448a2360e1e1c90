/*
 * Maps a message enum to resource text. Get tries the English switch only for the language "en",
 * falls back to the Vietnamese switch, and wraps the text in a new Message. Both lookups are plain
 * switches, so several enum values share one resource string, and a lookup with no case yields
 * null instead of throwing.
 */
using System;

namespace RALNONO.LibraryMessage
{
    /// <summary>
    /// Gives the text of a message from the resources. A null or unknown language gives
    /// Vietnamese, and so does English for a message the English resource has no text for.
    /// </summary>
    public class DatabaseMessage
    {
        /// <summary>
        /// Example: "EN" with UserNotFound gives the English text. "en" with SmsSendFail finds no
        /// English case, so the Vietnamese text comes back.
        /// </summary>
        public static Message Get(string language, Message.Enum en)
        {
            // The match ignores case but is otherwise exact: "EN" selects English, but "en-US"
            // does not and falls through to Vietnamese.
            string text = "en".Equals(language, StringComparison.OrdinalIgnoreCase) ? GetEn(en) : null;
            // Also reached when GetEn has no case, which happens for nine of the twenty enum
            // values.
            if (text == null)
                text = GetVi(en);
            // Null when neither switch gave text, so callers must check for it before reading
            // message.
            return text != null ? new Message { message = text } : null;
        }

        /// <summary>
        /// Has a case for each of the twenty declared values. InValid, RALNONO_SYS_INVALID_INPUT
        /// and ThamSoTruyenVaoKhongHopLe all share one string. A new enum value needs a case here,
        /// or Get returns null for it.
        /// </summary>
        private static string GetVi(Message.Enum en)
        {
            switch (en)
            {
                case Message.Enum.AppNotDeclareOtpType: return MessageViResource.Core_RalnonoOtp_OtpReqiure__ungDungChuaKhaiBaoMauTinNhanDoiMatKhau;
                case Message.Enum.Common__CodeExists: return MessageViResource.Common__MaDaTonTaiTrenHeThong;
                case Message.Enum.Common__DataLocked: return MessageViResource.Common__DuLieuDangBiKhoa;
                case Message.Enum.Core_RalnonoOtp_OtpDaHetHan: return MessageViResource.Core_RalnonoOtp_OtpDaHetHan;
                case Message.Enum.Core_RalnonoOtp_VerifyYeuCauCapOtpThatBai: return MessageViResource.Core_RalnonoOtp_VerifyYeuCauCapOtpThatBai;
                case Message.Enum.InValid: return MessageViResource.Common__DuLieuTruyenLenKhongHopLe;
                case Message.Enum.NotFoundAppCode: return MessageViResource.Core_RalnonoOtp_OtpReqiure__MaUngDungKhongHopLe;
                case Message.Enum.RALNONO_SYS_INVALID_INPUT: return MessageViResource.Common__DuLieuTruyenLenKhongHopLe;
                case Message.Enum.RALNONO_SYS_NOT_FOUND_APPLICATION: return MessageViResource.Core_RalnonoOtp_OtpReqiure__MaUngDungKhongHopLe;
                case Message.Enum.RALNONO_SYS_NOT_FOUND_APP_NOT_CONFIG_MESSAGE_FORMAT_OTP: return MessageViResource.Core_RalnonoOtp_OtpReqiure__ungDungChuaKhaiBaoMauTinNhanKhac;
                case Message.Enum.RALNONO_SYS_SEND_OTP_CODE_FAIL: return MessageViResource.Core_RalnonoOtp_GuiSmsMaOtpDenSDTThatBai;
                case Message.Enum.SmsSendFail: return MessageViResource.Core_RalnonoOtp_GuiSmsMaDoiMatKhauDenSDTThatBai;
                case Message.Enum.TaoMaXacNhanOTPThatBai: return MessageViResource.Core_RalnonoOtp_TaoMaXacNhanOtpGuiDenSDTThatBai;
                case Message.Enum.ThamSoTruyenVaoKhongHopLe: return MessageViResource.Common__DuLieuTruyenLenKhongHopLe;
                case Message.Enum.TonTaiMa: return MessageViResource.Common__MaDaTonTaiTrenHeThongChiTiet;
                case Message.Enum.TuLocKhongChoPhepThaoTac: return MessageViResource.Common__DuLieuDangBiKhoa;
                case Message.Enum.UNG_DUNG_CHUA_DUOC_THIET_LAP_THONG_BAO: return MessageViResource.Core_RalnonoOtp_OtpReqiure__ungDungChuaKhaiBaoMauTinNhanKhac;
                case Message.Enum.UNG_DUNG_KHONG_TON_TAI: return MessageViResource.Core_RalnonoOtp_OtpReqiure__MaUngDungKhongHopLe;
                case Message.Enum.UserInfoNotMatch: return MessageViResource.Core_RalnonoUser_GuiYeuCauOtpDoiMatKhauSoDienThoaiGuiLenKhongKhopVoiSoDTDaDangKy;
                case Message.Enum.UserNotFound: return MessageViResource.Core_RalnonoUser_GuiYeuCauOtpDoiMatKhauTaiKhoanTruyCapGuiLenKhongHopLe;
                // Reached by a value without a case, which makes Get return null.
                default: return null;
            }
        }

        /// <summary>
        /// Only eleven values have English cases. Adding one here is enough to stop the Vietnamese
        /// fallback for that value, because Get takes this result first.
        /// </summary>
        private static string GetEn(Message.Enum en)
        {
            switch (en)
            {
                case Message.Enum.Common__CodeExists: return MessageEnResource.Common__MaDaTonTaiTrenHeThong;
                case Message.Enum.Common__DataLocked: return MessageEnResource.Common__DuLieuDangBiKhoa;
                case Message.Enum.InValid: return MessageEnResource.Common__DuLieuTruyenLenKhongHopLe;
                case Message.Enum.RALNONO_SYS_INVALID_INPUT: return MessageEnResource.Common__DuLieuTruyenLenKhongHopLe;
                case Message.Enum.RALNONO_SYS_SEND_OTP_CODE_FAIL: return MessageEnResource.Core_RalnonoOtp_GuiSmsMaOtpDenSDTThatBai;
                case Message.Enum.TaoMaXacNhanOTPThatBai: return MessageEnResource.Core_RalnonoOtp_TaoMaXacNhanOtpGuiDenSDTThatBai;
                case Message.Enum.ThamSoTruyenVaoKhongHopLe: return MessageEnResource.Common__DuLieuTruyenLenKhongHopLe;
                case Message.Enum.TonTaiMa: return MessageEnResource.Common__MaDaTonTaiTrenHeThongChiTiet;
                case Message.Enum.TuLocKhongChoPhepThaoTac: return MessageEnResource.Common__DuLieuDangBiKhoa;
                case Message.Enum.UserInfoNotMatch: return MessageEnResource.Core_RalnonoUser_GuiYeuCauOtpDoiMatKhauSoDienThoaiGuiLenKhongKhopVoiSoDTDaDangKy;
                case Message.Enum.UserNotFound: return MessageEnResource.Core_RalnonoUser_GuiYeuCauOtpDoiMatKhauTaiKhoanTruyCapGuiLenKhongHopLe;
                // Null here is not an error: it sends Get on to the Vietnamese switch.
                default: return null;
            }
        }
    }
}
