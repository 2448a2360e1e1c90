/*
 * Inserts role-base rows through the bridge object, one entity or a whole list at a time. The
 * bridge is reached only when the IsNotNull check on the argument passes.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoRoleBase
{
    class RalnonoRoleBaseCreate : Inventec.Core.EntityBase
    {
        private BridgeDAO<RALNONO_ROLE_BASE> bridgeDAO;

        public RalnonoRoleBaseCreate()
            : base()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_ROLE_BASE>();
        }

        public bool Create(RALNONO_ROLE_BASE data)
        {
            return this.IsNotNull(data)
                && this.bridgeDAO.Create(data);
        }

        public bool CreateList(List<RALNONO_ROLE_BASE> listData)
        {
            // An empty list is not rejected here and is passed on as it is.
            return this.IsNotNull(listData)
                && this.bridgeDAO.CreateList(listData);
        }
    }
}
