/*
 * Returns the credential-data rows that match a query filter the caller has already built, passing
 * its Query() result straight to the DAO.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoCredentialData.Get.ListEv
{
    partial class RalnonoCredentialDataGetListEvBehaviorByFilterQuery : BeanObjectBase, IRalnonoCredentialDataGetListEv
    {
        internal RalnonoCredentialDataGetListEvBehaviorByFilterQuery(CommonParam param, RalnonoCredentialDataFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<RALNONO_CREDENTIAL_DATA> IRalnonoCredentialDataGetListEv.Run()
        {
            try
            {
                return DAOWorker.RalnonoCredentialDataDAO.Get(filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                // On any exception the error is logged, param.HasException is set for the caller,
                // and null comes back instead of a list.
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }

    }
}
