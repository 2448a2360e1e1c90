using System;
using System.Collections.Generic;
using Inventec.Common.Repository;

namespace RALNONO.DAO.RalnonoOtp
{
    /// <summary>
    /// Thao tac du lieu bang OTP
    /// </summary>
    public class RalnonoOtpDAO : Inventec.Core.EntityBase
    {
        /// <summary>
        /// Workers are fetched through Worker.Get on each access instead of being held in fields.
        /// </summary>
        private RalnonoOtpCreate CreateWorker { get { return (RalnonoOtpCreate)Worker.Get<RalnonoOtpCreate>(); } }
        private RalnonoOtpUpdate UpdateWorker { get { return (RalnonoOtpUpdate)Worker.Get<RalnonoOtpUpdate>(); } }
        private RalnonoOtpDelete DeleteWorker { get { return (RalnonoOtpDelete)Worker.Get<RalnonoOtpDelete>(); } }
        private RalnonoOtpTruncate TruncateWorker { get { return (RalnonoOtpTruncate)Worker.Get<RalnonoOtpTruncate>(); } }
        private RalnonoOtpGet GetWorker { get { return (RalnonoOtpGet)Worker.Get<RalnonoOtpGet>(); } }
        private RalnonoOtpCheck CheckWorker { get { return (RalnonoOtpCheck)Worker.Get<RalnonoOtpCheck>(); } }

        #region Create

        /// <summary>
        /// Them moi 1 ban ghi
        /// </summary>
        /// <param name="data">Du lieu thao tac</param>
        /// <returns>True: thanh cong, False: that bai</returns>
        public bool Create(RALNONO.EFMODEL.DataModels.RALNONO_OTP data)
        {
            bool result = false;
            try
            {
                result = this.CreateWorker.Create(data);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Them moi danh sach cac ban ghi
        /// </summary>
        /// <param name="listData">Danh sach du lieu thao tac</param>
        /// <returns>True: thanh cong, False: that bai</returns>
        public bool CreateList(List<RALNONO.EFMODEL.DataModels.RALNONO_OTP> listData)
        {
            bool result = false;
            try
            {
                result = this.CreateWorker.CreateList(listData);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        #endregion

        #region Update

        /// <summary>
        /// Cap nhat thong tin 1 ban ghi
        /// </summary>
        /// <param name="data">Du lieu thao tac</param>
        /// <returns>True: thanh cong, False: that bai</returns>
        public bool Update(RALNONO.EFMODEL.DataModels.RALNONO_OTP data)
        {
            bool result = false;
            try
            {
                result = this.UpdateWorker.Update(data);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Cap nhat thong tin danh sach cac ban ghi
        /// </summary>
        /// <param name="listData">Danh sach du lieu thao tac</param>
        /// <returns>True: thanh cong, False: that bai</returns>
        public bool UpdateList(List<RALNONO.EFMODEL.DataModels.RALNONO_OTP> listData)
        {
            bool result = false;
            try
            {
                result = this.UpdateWorker.UpdateList(listData);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        #endregion

        #region Delete

        /// <summary>
        /// Xoa 1 ban ghi
        /// </summary>
        /// <param name="data">Du lieu thao tac</param>
        /// <returns>True: thanh cong, False: that bai</returns>
        public bool Delete(RALNONO.EFMODEL.DataModels.RALNONO_OTP data)
        {
            bool result = false;
            try
            {
                result = this.DeleteWorker.Delete(data);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Xoa danh sach ban ghi
        /// </summary>
        /// <param name="listData">Danh sach du lieu thao tac</param>
        /// <returns>True: thanh cong, False: that bai</returns>
        public bool DeleteList(List<RALNONO.EFMODEL.DataModels.RALNONO_OTP> listData)
        {
            bool result = false;
            try
            {
                result = this.DeleteWorker.DeleteList(listData);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        #endregion

        #region Truncate

        /// <summary>
        /// Xoa du lieu 1 ban ghi
        /// </summary>
        /// <param name="data">Du lieu thao tac</param>
        /// <returns>True: thanh cong, False: that bai</returns>
        public bool Truncate(RALNONO.EFMODEL.DataModels.RALNONO_OTP data)
        {
            bool result = false;
            try
            {
                result = this.TruncateWorker.Truncate(data);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Xoa du lieu danh sach ban ghi
        /// </summary>
        /// <param name="listData">Danh sach du lieu thao tac</param>
        /// <returns>True: thanh cong, False: that bai</returns>
        public bool TruncateList(List<RALNONO.EFMODEL.DataModels.RALNONO_OTP> listData)
        {
            bool result = false;
            try
            {
                result = this.TruncateWorker.TruncateList(listData);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        #endregion

        #region Get

        /// <summary>
        /// Lay danh sach thong tin thong qua dieu kien tim kiem
        /// </summary>
        /// <param name="search">Dieu kien tim kiem</param>
        /// <param name="param">Thong tin phan trang</param>
        /// <returns>Danh sach thong tin</returns>
        public List<RALNONO.EFMODEL.DataModels.RALNONO_OTP> Get(RALNONO.DAO.StagingObject.RalnonoOtpSO search, Inventec.Core.CommonParam param)
        {
            List<RALNONO.EFMODEL.DataModels.RALNONO_OTP> result = new List<RALNONO.EFMODEL.DataModels.RALNONO_OTP>();
            try
            {
                result = this.GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                param.HasException = true;
                Inventec.Common.Logging.LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// Lay thong tin 1 ban ghi thong qua id
        /// </summary>
        /// <param name="id">Id ban ghi</param>
        /// <param name="search">Dieu kien lay thong tin</param>
        /// <returns>Thong tin ban ghi</returns>
        public RALNONO.EFMODEL.DataModels.RALNONO_OTP GetById(long id, RALNONO.DAO.StagingObject.RalnonoOtpSO search)
        {
            RALNONO.EFMODEL.DataModels.RALNONO_OTP result = null;
            try
            {
                result = this.GetWorker.GetById(id, search);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
        #endregion

        #region Check
        /// <summary>
        /// Unlike the write and read methods, errors are logged and rethrown rather than turned
        /// into false, so a lookup failure is never taken as unlocked.
        /// </summary>
        public bool IsUnLock(long id)
        {
            try
            {
                return this.CheckWorker.IsUnLock(id);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                throw;
            }
        }

        #endregion
        /// <summary>
        /// Lookup by OTP code; errors are logged and give null, the same as not found.
        /// </summary>
        public RALNONO.EFMODEL.DataModels.RALNONO_OTP GetByCode(string code, RALNONO.DAO.StagingObject.RalnonoOtpSO search)
        {
            RALNONO.EFMODEL.DataModels.RALNONO_OTP result = null;
            try
            {
                result = this.GetWorker.GetByCode(code, search);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Returns a map keyed by code; an error gives an empty map.
        /// </summary>
        public Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_OTP> GetDicByCode(RALNONO.DAO.StagingObject.RalnonoOtpSO search, Inventec.Core.CommonParam param)
        {
            Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_OTP> result = new Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_OTP>();
            try
            {
                result = this.GetWorker.GetDicByCode(search, param);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// Kiem tra code da ton tai hay chua.
        /// </summary>
        /// <param name="code">Ma du lieu.</param>
        /// <param name="id">Id ban ghi. Giam tru khi duyet cac ban ghi (trong do co ban ghi) co code trung voi code truyen vao</param>
        public bool ExistsCode(string code, long? id)
        {
            try
            {
                return this.CheckWorker.ExistsCode(code, id);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                throw;
            }
        }
    }
}
