/*
 * Updates RALNONO_CONTROL rows through a BridgeDAO created once per instance. Update passes the
 * whole object on only when it is non-null with an ID above zero. UpdateList checks only that the
 * list itself is not null, so an empty list, or items with ID 0, reach bridgeDAO.UpdateList
 * unchecked.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoControl
{
    /// <summary>
    /// Hàm dùng để update
    /// </summary>
    internal class RalnonoControlUpdate : EntityBase
    {
        private BridgeDAO<RALNONO_CONTROL> bridgeDAO;

        public RalnonoControlUpdate()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_CONTROL>();
        }

        public bool Update(RALNONO_CONTROL data)
        {
            return this.IsNotNull(data)
                && this.IsGreaterThanZero(data.ID)
                && this.bridgeDAO.Update(data);
        }

        public bool UpdateList(List<RALNONO_CONTROL> listData)
        {
            return this.IsNotNull(listData)
                && this.bridgeDAO.UpdateList(listData);
        }
    }
}
