/*
 * Inserts RALNONO_ROLE_AUTHOR records through a BridgeDAO, one record or a list.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoRoleAuthor
{
    internal class RalnonoRoleAuthorCreate : EntityBase
    {
        private BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR> bridgeDAO;

        public RalnonoRoleAuthorCreate()
        {
            bridgeDAO = new BridgeDAO<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR>();
        }
        /// <summary>
        /// Only a null record is rejected before the bridge is called; no ID check is made.
        /// </summary>
        public bool Create(RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR data)
        {
            return this.IsNotNull(data) && bridgeDAO.Create(data);
        }

        /// <summary>
        /// An empty list passes the null check and still reaches the bridge.
        /// </summary>
        public bool CreateList(List<RALNONO.EFMODEL.DataModels.RALNONO_ROLE_AUTHOR> listData)
        {
            return this.IsNotNull(listData) && bridgeDAO.CreateList(listData);
        }
    }
}
