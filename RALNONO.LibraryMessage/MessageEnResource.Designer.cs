namespace RALNONO.LibraryMessage
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MessageEnResource
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal MessageEnResource()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RALNONO.LibraryMessage.MessageEnResource", typeof(MessageEnResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string Common__DuLieuDangBiKhoa
        {
            get
            {
                return ResourceManager.GetString("Common__DuLieuDangBiKhoa", resourceCulture);
            }
        }

        internal static string Common__DuLieuTruyenLenKhongHopLe
        {
            get
            {
                return ResourceManager.GetString("Common__DuLieuTruyenLenKhongHopLe", resourceCulture);
            }
        }

        internal static string Common__LoiCauHinhHeThong
        {
            get
            {
                return ResourceManager.GetString("Common__LoiCauHinhHeThong", resourceCulture);
            }
        }

        internal static string Common__MaDaTonTaiTrenHeThong
        {
            get
            {
                return ResourceManager.GetString("Common__MaDaTonTaiTrenHeThong", resourceCulture);
            }
        }

        internal static string Common__MaDaTonTaiTrenHeThongChiTiet
        {
            get
            {
                return ResourceManager.GetString("Common__MaDaTonTaiTrenHeThongChiTiet", resourceCulture);
            }
        }

        internal static string Common__ThieuThongTinBatBuoc
        {
            get
            {
                return ResourceManager.GetString("Common__ThieuThongTinBatBuoc", resourceCulture);
            }
        }

        internal static string Core_RalnonoOtp_GuiSmsMaOtpDenSDTThatBai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoOtp_GuiSmsMaOtpDenSDTThatBai", resourceCulture);
            }
        }

        internal static string Core_RalnonoOtp_TaoMaXacNhanOtpGuiDenSDTThatBai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoOtp_TaoMaXacNhanOtpGuiDenSDTThatBai", resourceCulture);
            }
        }

        internal static string Core_RalnonoRole_VaiTroKeThuaDaDuocKeThuaTuVaiTroDangChon
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoRole_VaiTroKeThuaDaDuocKeThuaTuVaiTroDangChon", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_CapNhatThongTinTaiKhoanThatBai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_CapNhatThongTinTaiKhoanThatBai", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_ChuaThucHienGuiYeuCauGuiOtpDoiMatKhau
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_ChuaThucHienGuiYeuCauGuiOtpDoiMatKhau", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_DangNhapThanhCong
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_DangNhapThanhCong", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_DaQuaThoiHanResetMatKhau
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_DaQuaThoiHanResetMatKhau", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_EmailKhongHopLe
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_EmailKhongHopLe", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_GuiEmailXacNhanResetMatKhauDenNguoiDungThatBai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_GuiEmailXacNhanResetMatKhauDenNguoiDungThatBai", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_GuiYeuCauOtpDoiMatKhauSoDienThoaiGuiLenKhongKhopVoiSoDTDaDangKy
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_GuiYeuCauOtpDoiMatKhauSoDienThoaiGuiLenKhongKhopVoiSoDTDaDangKy", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_GuiYeuCauOtpDoiMatKhauTaiKhoanTruyCapGuiLenKhongHopLe
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_GuiYeuCauOtpDoiMatKhauTaiKhoanTruyCapGuiLenKhongHopLe", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_MatKhauCuKhongChinhXac
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_MatKhauCuKhongChinhXac", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_TaiKhoanChuaDuocThietLapQuyenTruyCapUngDung
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_TaiKhoanChuaDuocThietLapQuyenTruyCapUngDung", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_TaiKhoanDangBiTamKhoa
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_TaiKhoanDangBiTamKhoa", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_TaoTaiKhoanHeThongTichHopThanhCongTuyNhienKhongGanDuocUserRole
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_TaoTaiKhoanHeThongTichHopThanhCongTuyNhienKhongGanDuocUserRole", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_TaoTaiKhoanHeThongTichHopThanhCongTuyNhienKhongGanDuocUserRoleDoRoleCodeGuiLenKhongHopLe
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_TaoTaiKhoanHeThongTichHopThanhCongTuyNhienKhongGanDuocUserRoleDoRoleCodeGui" +
                        "LenKhongHopLe", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_TaoTaiKhoanThatBai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_TaoTaiKhoanThatBai", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_TenDangNhapHoacMatKhauKhongChinhXac
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_TenDangNhapHoacMatKhauKhongChinhXac", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_TenDangNhapKhongChinhXac
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_TenDangNhapKhongChinhXac", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_YeuCauCapNhatThongTinTaiKhoanDayDuTruocKhiResetMatKhauHoacGoiTongDaiCHKHDeDuocHoTro
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_YeuCauCapNhatThongTinTaiKhoanDayDuTruocKhiResetMatKhauHoacGoiTongDaiCHKHDeD" +
                        "uocHoTro", resourceCulture);
            }
        }

        internal static string Core_RalnonoUser_YeuCaukichHoatTaiKhoanThatBai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_YeuCaukichHoatTaiKhoanThatBai", resourceCulture);
            }
        }
    }
}
