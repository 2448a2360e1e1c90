using System;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;

namespace RALNONO.MANAGER.Core.RalnonoApplicationRole
{
    class RalnonoApplicationRoleBO : BusinessObjectBase
    {
        #region Contructor
        internal RalnonoApplicationRoleBO()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// T must be exactly List&lt;RALNONO_APPLICATION_ROLE&gt; (data
        /// RalnonoApplicationRoleFilterQuery) or List&lt;V_RALNONO_APPLICATION_ROLE&gt; (data
        /// RalnonoApplicationRoleViewFilterQuery). Any other T, or a failed lookup, gives
        /// default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT dlg = new RalnonoApplicationRoleGet(this.param, data);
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
