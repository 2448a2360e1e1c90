namespace RALNONO.LibraryMessage
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MessageViResource
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal MessageViResource()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RALNONO.LibraryMessage.MessageViResource", typeof(MessageViResource).Assembly);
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

        internal static string Core_RalnonoApplication__SuaUngDungThanhCongTuyNhienKhongTaoDuocDanhSachTemplateCuaUngDung
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoApplication__SuaUngDungThanhCongTuyNhienKhongTaoDuocDanhSachTemplateCuaUngDung" +
                        "", resourceCulture);
            }
        }

        internal static string Core_RalnonoApplication__TaoUngDungThanhCongTuyNhienKhongTaoDuocDanhSachTemplateCuaUngDung
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoApplication__TaoUngDungThanhCongTuyNhienKhongTaoDuocDanhSachTemplateCuaUngDung" +
                        "", resourceCulture);
            }
        }

        internal static string Core_RalnonoApplicationRole_ThemDanhSachQuyenTruyCapThanhCongChiTiet
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoApplicationRole_ThemDanhSachQuyenTruyCapThanhCongChiTiet", resourceCulture);
            }
        }

        internal static string Core_RalnonoApplicationRole_XoaDanhSachQuyenTruyCapThanhCongChiTiet
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoApplicationRole_XoaDanhSachQuyenTruyCapThanhCongChiTiet", resourceCulture);
            }
        }

        internal static string Core_RalnonoAuthenRequest_AuthenRequest__HeThongUyQuyenChuaDuocGanQuyen
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoAuthenRequest_AuthenRequest__HeThongUyQuyenChuaDuocGanQuyen", resourceCulture);
            }
        }

        internal static string Core_RalnonoAuthenRequest_AuthenRequest__KhoaBaoMatKhongHopLe
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoAuthenRequest_AuthenRequest__KhoaBaoMatKhongHopLe", resourceCulture);
            }
        }

        internal static string Core_RalnonoAuthenRequest_AuthenRequest__KhoaCacYeuCauXacThucThatBai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoAuthenRequest_AuthenRequest__KhoaCacYeuCauXacThucThatBai", resourceCulture);
            }
        }

        internal static string Core_RalnonoAuthenRequest_AuthenRequest__MaHeThongUyQuyenKhongHopLe
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoAuthenRequest_AuthenRequest__MaHeThongUyQuyenKhongHopLe", resourceCulture);
            }
        }

        internal static string Core_RalnonoAuthenRequest_AuthenRequest__ThieuKhoaBaoMat
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoAuthenRequest_AuthenRequest__ThieuKhoaBaoMat", resourceCulture);
            }
        }

        internal static string Core_RalnonoAuthenRequest_AuthenRequest__ThieuMaHeThongUyQuyen
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoAuthenRequest_AuthenRequest__ThieuMaHeThongUyQuyen", resourceCulture);
            }
        }

        internal static string Core_RalnonoAuthenRequest_AuthenRequest__ThieuThongTinBoSung
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoAuthenRequest_AuthenRequest__ThieuThongTinBoSung", resourceCulture);
            }
        }

        internal static string Core_RalnonoAuthenRequest_AuthenRequest__ThieuThongTinMaXacThuc
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoAuthenRequest_AuthenRequest__ThieuThongTinMaXacThuc", resourceCulture);
            }
        }

        internal static string Core_RalnonoAuthenRequest_AuthenRequest__ThieuThongTinNguoiYeuCau
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoAuthenRequest_AuthenRequest__ThieuThongTinNguoiYeuCau", resourceCulture);
            }
        }

        internal static string Core_RalnonoAuthenRequest_AuthenRequest__YeuCauXacThucKhongTonTaiHoacDaHetHan
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoAuthenRequest_AuthenRequest__YeuCauXacThucKhongTonTaiHoacDaHetHan", resourceCulture);
            }
        }

        internal static string Core_RalnonoModuleRole_ThemDanhSachVaiTroChucNangThanhCongChiTiet
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoModuleRole_ThemDanhSachVaiTroChucNangThanhCongChiTiet", resourceCulture);
            }
        }

        internal static string Core_RalnonoModuleRole_XoaDanhSachVaiTroChucNangThanhCongChiTiet
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoModuleRole_XoaDanhSachVaiTroChucNangThanhCongChiTiet", resourceCulture);
            }
        }

        internal static string Core_RalnonoOtp_GuiSmsMaDoiMatKhauDenSDTThatBai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoOtp_GuiSmsMaDoiMatKhauDenSDTThatBai", resourceCulture);
            }
        }

        internal static string Core_RalnonoOtp_GuiSmsMaOtpDenSDTThatBai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoOtp_GuiSmsMaOtpDenSDTThatBai", resourceCulture);
            }
        }

        internal static string Core_RalnonoOtp_GuiSmsMaOtpVerifyDangNhapAppGuiDenSDTThatBai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoOtp_GuiSmsMaOtpVerifyDangNhapAppGuiDenSDTThatBai", resourceCulture);
            }
        }

        internal static string Core_RalnonoOtp_GuiSmsMaVerifyDangNhapDenSDTThatBai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoOtp_GuiSmsMaVerifyDangNhapDenSDTThatBai", resourceCulture);
            }
        }

        internal static string Core_RalnonoOtp_GuiYeuCauCapOtpThatBai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoOtp_GuiYeuCauCapOtpThatBai", resourceCulture);
            }
        }

        internal static string Core_RalnonoOtp_OtpDaHetHan
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoOtp_OtpDaHetHan", resourceCulture);
            }
        }

        internal static string Core_RalnonoOtp_OtpReqiure__MaUngDungKhongHopLe
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoOtp_OtpReqiure__MaUngDungKhongHopLe", resourceCulture);
            }
        }

        internal static string Core_RalnonoOtp_OtpReqiure__ungDungChuaKhaiBaoMauTinNhanDoiMatKhau
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoOtp_OtpReqiure__ungDungChuaKhaiBaoMauTinNhanDoiMatKhau", resourceCulture);
            }
        }

        internal static string Core_RalnonoOtp_OtpReqiure__ungDungChuaKhaiBaoMauTinNhanKhac
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoOtp_OtpReqiure__ungDungChuaKhaiBaoMauTinNhanKhac", resourceCulture);
            }
        }

        internal static string Core_RalnonoOtp_OtpReqiure__ungDungChuaKhaiBaoMauTinNhanKichHoatTaiKhoan
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoOtp_OtpReqiure__ungDungChuaKhaiBaoMauTinNhanKichHoatTaiKhoan", resourceCulture);
            }
        }

        internal static string Core_RalnonoOtp_TaiKhoanDangNhapChuaDuocKhaiBaoSoDienThoai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoOtp_TaiKhoanDangNhapChuaDuocKhaiBaoSoDienThoai", resourceCulture);
            }
        }

        internal static string Core_RalnonoOtp_TaoMaXacNhanOtpGuiDenSDTThatBai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoOtp_TaoMaXacNhanOtpGuiDenSDTThatBai", resourceCulture);
            }
        }

        internal static string Core_RalnonoOtp_VerifyYeuCauCapOtpThatBai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoOtp_VerifyYeuCauCapOtpThatBai", resourceCulture);
            }
        }

        internal static string Core_RalnonoRole_SuaVaiTroThanhCongChiTiet
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoRole_SuaVaiTroThanhCongChiTiet", resourceCulture);
            }
        }

        internal static string Core_RalnonoRole_ThayDoiVaiTroKeThuaCuaVaiTroThanhCongChiTiet
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoRole_ThayDoiVaiTroKeThuaCuaVaiTroThanhCongChiTiet", resourceCulture);
            }
        }

        internal static string Core_RalnonoRole_ThemVaiTroThanhCongChiTiet
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoRole_ThemVaiTroThanhCongChiTiet", resourceCulture);
            }
        }

        internal static string Core_RalnonoRole_VaiTroKeThuaDaDuocKeThuaTuVaiTroDangChon
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoRole_VaiTroKeThuaDaDuocKeThuaTuVaiTroDangChon", resourceCulture);
            }
        }

        internal static string Core_RalnonoRole_XoaVaiTroThanhCongChiTiet
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoRole_XoaVaiTroThanhCongChiTiet", resourceCulture);
            }
        }

        internal static string Core_RalnonoToken_PhienBanHienTaiDaCuPhaiNenPhienBanMoiHonDeHeThongTuongThichChayOnDinh
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoToken_PhienBanHienTaiDaCuPhaiNenPhienBanMoiHonDeHeThongTuongThichChayOnDinh", resourceCulture);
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

        internal static string Core_RalnonoUser_GuiSmsMaKichHoatTaiKhoanDenSDTThatBai
        {
            get
            {
                return ResourceManager.GetString("Core_RalnonoUser_GuiSmsMaKichHoatTaiKhoanDenSDTThatBai", resourceCulture);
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
