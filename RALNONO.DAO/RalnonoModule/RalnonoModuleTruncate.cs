/*
 * Removes RALNONO_MODULE records through a BridgeDAO created in the constructor, checking the
 * input before delegating.
 */
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System.Collections.Generic;

namespace RALNONO.DAO.RalnonoModule
{
    class RalnonoModuleTruncate : EntityBase
    {
        private BridgeDAO<RALNONO_MODULE> bridgeDAO;

        public RalnonoModuleTruncate()
            : base()
        {
            this.bridgeDAO = new BridgeDAO<RALNONO_MODULE>();
        }

        public bool Truncate(RALNONO_MODULE data)
        {
            // The && chain short-circuits: null data or an ID failing IsGreaterThanZero returns
            // false without calling the bridge. The bridge receives only the ID.
            return IsNotNull(data) && IsGreaterThanZero(data.ID) && this.bridgeDAO.Truncate(data.ID);
        }

        public bool TruncateList(List<RALNONO_MODULE> listData)
        {
            // A null or empty list returns false before the bridge is reached; otherwise the whole
            // entity list is passed on.
            return IsNotNullOrEmpty(listData) && this.bridgeDAO.TruncateListRaw(listData);
        }
    }
}
