using System;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;

namespace RALNONO.MANAGER.Core.RalnonoModuleRole
{
    class RalnonoModuleRoleBO : BusinessObjectBase
    {
        #region Contructor
        internal RalnonoModuleRoleBO()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// T must be exactly List&lt;RALNONO_MODULE_ROLE&gt; (data RalnonoModuleRoleFilterQuery),
        /// List&lt;V_RALNONO_MODULE_ROLE&gt; (data RalnonoModuleRoleViewFilterQuery) or
        /// RALNONO_MODULE_ROLE (data a long id). Any other T, or a failed lookup, gives default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT dlg = new RalnonoModuleRoleGet(this.param, data);
                result = dlg.Execute<T>();
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }
    }
}
