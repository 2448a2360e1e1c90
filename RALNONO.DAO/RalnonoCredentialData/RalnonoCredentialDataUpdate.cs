/*
 * Hands credential data updates to a generic bridge, for one record or a list, after light input
 * checks. When a check fails the bridge is not called and false comes back; otherwise the bridge's
 * result is returned.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoCredentialData
{
    /// <summary>
    /// Update worker that hands records to the bridge after a null and ID check.
    /// </summary>
    class RalnonoCredentialDataUpdate : EntityBase
    {
        private BridgeDAO<RALNONO_CREDENTIAL_DATA> bridgeDAO;

        public RalnonoCredentialDataUpdate()
            : base()
		{
			this.bridgeDAO = new BridgeDAO<RALNONO_CREDENTIAL_DATA>();
		}

        public bool Update(RALNONO_CREDENTIAL_DATA data)
        {
            bool result = false;
            if (this.IsNotNull(data) && this.IsGreaterThanZero(data.ID))
            {
                result = this.bridgeDAO.Update(data);
            }
            return result;
        }

        public bool UpdateList(List<RALNONO_CREDENTIAL_DATA> listData)
        {
            bool result = false;
            // Only a null list is turned away; an empty list or null items still reach the bridge.
            if (IsNotNull(listData))
            {
                result = this.bridgeDAO.UpdateList(listData);
            }
            return result;
        }
    }
}
