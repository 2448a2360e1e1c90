using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Linq;

namespace RALNONO.DAO.RalnonoModuleGroup
{
    class RalnonoModuleGroupCheck : EntityBase
    {
        /// <summary>
        /// True when another module group that is not deleted already has this code; id is left
        /// out so an edited record does not clash with itself. Errors are logged and rethrown.
        /// </summary>
        public bool ExistsCode(string code, long? id)
        {
            bool result = false;
            try
            {
                code = code == null ? "" : code;
                id = id ?? -1;
                long count = 0;
                using (AppContext context = new AppContext())
                {
                    count = context.RALNONO_MODULE_GROUP.AsQueryable().Where(p => p.MODULE_GROUP_CODE.Equals(code) && p.ID != id && (p.IS_DELETE == null || p.IS_DELETE.Value != 1)).Count();
                }
                result = count > 0;
            }
            catch (Exception)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id), LogType.Error);
                throw;
            }
            return result;
        }
    }
}
