using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoToken
{
    /// <summary>
    /// Facade over the token workers.
    /// A failed lookup is logged and answers an empty list with param.HasException set.
    /// </summary>
    public class RalnonoTokenDAO : EntityBase
    {
        private RalnonoTokenGet GetWorker { get { return (RalnonoTokenGet)Worker.Get<RalnonoTokenGet>(); } }

        public List<RALNONO_TOKEN> Get(RalnonoTokenSO search, CommonParam param)
        {
            List<RALNONO_TOKEN> result = new List<RALNONO_TOKEN>();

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
