/*
 * Inserts RALNONO_CREDENTIAL_DATA rows, one record or a list, through its own bridge DAO instance,
 * after a null check on the input.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoCredentialData
{
    class RalnonoCredentialDataCreate : EntityBase
    {
        private BridgeDAO<RALNONO_CREDENTIAL_DATA> bridgeDAO;

        public RalnonoCredentialDataCreate()
            : base()
		{
			this.bridgeDAO = new BridgeDAO<RALNONO_CREDENTIAL_DATA>();
		}

        public bool Create(RALNONO_CREDENTIAL_DATA data)
        {
            bool result = false;
            // A null record or list skips the bridge call and returns false, so from the result
            // alone a caller cannot tell a null input from a create that did not succeed.
            if (this.IsNotNull(data))
            {
                result = this.bridgeDAO.Create(data);
            }
            return result;
        }

        public bool CreateList(List<RALNONO_CREDENTIAL_DATA> listData)
        {
            bool result = false;
            if (IsNotNull(listData))
            {
                result = this.bridgeDAO.CreateList(listData);
            }
            return result;
        }
    }
}
