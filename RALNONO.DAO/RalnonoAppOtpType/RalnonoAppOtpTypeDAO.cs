using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoAppOtpType
{
    /// <summary>
    /// Facade over the application OTP type workers.
    /// A failed lookup is logged and answers an empty list with param.HasException set.
    /// </summary>
    public class RalnonoAppOtpTypeDAO : EntityBase
    {
        private RalnonoAppOtpTypeGet GetWorker { get { return (RalnonoAppOtpTypeGet)Worker.Get<RalnonoAppOtpTypeGet>(); } }

        public List<RALNONO_APP_OTP_TYPE> Get(RalnonoAppOtpTypeSO search, CommonParam param)
        {
            List<RALNONO_APP_OTP_TYPE> result = new List<RALNONO_APP_OTP_TYPE>();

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
