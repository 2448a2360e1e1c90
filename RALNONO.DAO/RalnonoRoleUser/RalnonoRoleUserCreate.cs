/*
 * Inserts role-user records through a generic bridge, one entity or a whole list at a time.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;
using Inventec.Core;

namespace RALNONO.DAO.RalnonoRoleUser
{
    class RalnonoRoleUserCreate : EntityBase
    {
        BridgeDAO<RALNONO_ROLE_USER> bridgeDAO;

        public RalnonoRoleUserCreate()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_ROLE_USER>();
        }

        /// <summary>
        /// Only a null entity stops the call; the ID is not checked before the bridge is asked to
        /// create the record.
        /// </summary>
        public bool Create(RALNONO_ROLE_USER data)
        {
            return IsNotNull(data)
                && this.bridgeDAO.Create(data);
        }

        public bool CreateList(List<RALNONO_ROLE_USER> listData)
        {
            return IsNotNull(listData)
                && this.bridgeDAO.CreateList(listData);
        }
    }
}
