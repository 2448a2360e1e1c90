using System;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;

namespace RALNONO.MANAGER.Core.RalnonoControlRole
{
    class RalnonoControlRoleBO : BusinessObjectBase
    {
        #region Contructor
        internal RalnonoControlRoleBO()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// T must be exactly List&lt;V_RALNONO_CONTROL_ROLE&gt; (data
        /// RalnonoControlRoleViewFilterQuery). Any other T, or a failed lookup, gives default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT dlg = new RalnonoControlRoleGet(this.param, data);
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
