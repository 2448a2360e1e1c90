/*
 * Truncates role-author rows through the shared bridge object, either a single row by its ID or a
 * whole list of entities.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoRoleAuthor
{
    class RalnonoRoleAuthorTruncate : Inventec.Core.EntityBase
    {
        private BridgeDAO<RALNONO_ROLE_AUTHOR> bridgeDAO;

        public RalnonoRoleAuthorTruncate()
            : base()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_ROLE_AUTHOR>();
        }

        public bool Truncate(RALNONO_ROLE_AUTHOR data)
        {
            return this.IsNotNull(data)
                && this.IsGreaterThanZero(data.ID)
                && this.bridgeDAO.Truncate(data.ID);
        }

        public bool TruncateList(List<RALNONO_ROLE_AUTHOR> listData)
        {
            // Unlike the single-row path, list items are not checked for positive IDs. Only a null
            // or empty list is rejected before the bridge call.
            return this.IsNotNullOrEmpty(listData)
                && this.bridgeDAO.TruncateListRaw(listData);
        }
    }
}
