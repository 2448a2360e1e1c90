/*
 * Looks up one credential-data row for a token manager. It copies the resource system code, token
 * code, data key and active flag from the given filter into a query filter, runs that query
 * through the DAO, and returns the matching row or null.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Core;
using System;
using System.Linq;

namespace RALNONO.MANAGER.Core.RalnonoCredentialData.Get.Ev
{
    partial class RalnonoCredentialDataGetEvBehaviorByTokenManagerFilter : BeanObjectBase, IRalnonoCredentialDataGetEv
    {
        internal RalnonoCredentialDataGetEvBehaviorByTokenManagerFilter(CommonParam param, RalnonoCredentialDataFilterForTokenManager filter)
            : base(param)
        {
            this.entity = filter;
        }

        RALNONO_CREDENTIAL_DATA IRalnonoCredentialDataGetEv.Run()
        {
            try
            {
                RalnonoCredentialDataFilterQuery filter = new RalnonoCredentialDataFilterQuery();
                filter.RESOURCE_SYSTEM_CODE = entity.RESOURCE_SYSTEM_CODE;
                filter.TOKEN_CODE = entity.TOKEN_CODE;
                filter.DATA_KEY = entity.DATA_KEY;
                filter.IS_ACTIVE = entity.IS_ACTIVE;
                // SingleOrDefault gives null when no row matches and throws when two or more
                // match; that throw lands in the catch below, so the caller also gets null with
                // param.HasException set.
                return DAOWorker.RalnonoCredentialDataDAO.Get(filter.Query(), param).SingleOrDefault();

            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }

    }
}
