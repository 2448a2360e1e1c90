/*
 * Inserts RALNONO_APPLICATION_ROLE records, either one or a list, by passing them to a BridgeDAO
 * for that entity after a null check from the base class.
 */
using System.Collections.Generic;
using Inventec.Core;
using RALNONO.EFMODEL.DataModels;
using RALNONO.DAO.Base;
using Inventec.Common.Logging;
using RALNONO.DAO.StagingObject;
using Inventec.Common.Repository;

namespace RALNONO.DAO.RalnonoApplicationRole
{
    class RalnonoApplicationRoleCreate : EntityBase
    {
        private BridgeDAO<RALNONO_APPLICATION_ROLE> bridgeDAO;
        public RalnonoApplicationRoleCreate()
            : base()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_APPLICATION_ROLE>();
        }

        public bool Create(RALNONO_APPLICATION_ROLE data)
        {
            bool result = false;
            // When IsNotNull rejects the input, the bridge is never called and false is returned,
            // the same as a failed insert.
            if (IsNotNull(data))
            {
                result = bridgeDAO.Create(data);
            }
            return result;
        }

        public bool CreateList(List<RALNONO_APPLICATION_ROLE> listData)
        {
            bool result = false;
            if (IsNotNull(listData))
            {
                result = bridgeDAO.CreateList(listData);
            }
            return result;
        }
    }
}
