using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoAuthenRequest
{
    /// <summary>
    /// Facade over the authentication request workers.
    /// A failed lookup is logged and answers an empty list with param.HasException set.
    /// </summary>
    public class RalnonoAuthenRequestDAO : EntityBase
    {
        private RalnonoAuthenRequestGet GetWorker { get { return (RalnonoAuthenRequestGet)Worker.Get<RalnonoAuthenRequestGet>(); } }

        public List<RALNONO_AUTHEN_REQUEST> Get(RalnonoAuthenRequestSO search, CommonParam param)
        {
            List<RALNONO_AUTHEN_REQUEST> result = new List<RALNONO_AUTHEN_REQUEST>();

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
