using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoOtpType
{
    /// <summary>
    /// Facade over the OTP type workers.
    /// A failed lookup is logged and answers an empty list with param.HasException set.
    /// </summary>
    public class RalnonoOtpTypeDAO : EntityBase
    {
        private RalnonoOtpTypeGet GetWorker { get { return (RalnonoOtpTypeGet)Worker.Get<RalnonoOtpTypeGet>(); } }

        public List<RALNONO_OTP_TYPE> Get(RalnonoOtpTypeSO search, CommonParam param)
        {
            List<RALNONO_OTP_TYPE> result = new List<RALNONO_OTP_TYPE>();

            try
            {
                result = this.GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }

            return result;
        }
    }
}
