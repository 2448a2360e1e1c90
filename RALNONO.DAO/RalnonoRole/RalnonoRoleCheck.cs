/*
 * Answers two questions about RALNONO_ROLE rows. IsUnLock hands the id straight to a BridgeDAO.
 * ExistsCode opens its own AppContext and counts other live rows that hold the same code.
 */
using RALNONO.DAO.Base;
using System;
using System.Linq;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using Inventec.Common.Logging;

namespace RALNONO.DAO.RalnonoRole
{
    class RalnonoRoleCheck : EntityBase
    {
        private BridgeDAO<RALNONO_ROLE> bridgeDAO;

        public RalnonoRoleCheck()
		{
            bridgeDAO = new BridgeDAO<RALNONO_ROLE>();
		}
        
        public bool IsUnLock(long id)
        {
            return bridgeDAO.IsUnLock(id);
        }
        
        public bool ExistsCode(string code, long? id)
        {
            bool result = false;
            try
            {
                code = code ?? "";
                // A null id becomes -1, so on create the ID filter excludes only a row with ID -1;
                // a given id excludes that record itself, so an update does not clash with its own
                // code.
                id = id ?? -1;

                long count = 0;
                using (var context = new AppContext())
                {
                    // Rows with IS_DELETE equal to 1 are ignored, so a deleted role's code counts
                    // as free again.
                    count = context.RALNONO_ROLE.AsQueryable().Where(p => p.ROLE_CODE.Equals(code) && p.ID != id && p.IS_DELETE != 1).Count();
                }

                result = count > 0;
            }
            catch (Exception)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id), Inventec.Core.EntityBase.LogType.Error);
                // The inputs are logged and the exception is rethrown unchanged, so callers see
                // database failures rather than a false result.
                throw;
            }
            return result;
        }

    }
}
