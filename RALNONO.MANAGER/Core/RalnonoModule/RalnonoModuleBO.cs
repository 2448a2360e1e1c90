using System;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;

namespace RALNONO.MANAGER.Core.RalnonoModule
{
    class RalnonoModuleBO : BusinessObjectBase
    {
        #region Contructor
        internal RalnonoModuleBO()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// T must be exactly List&lt;RALNONO_MODULE&gt; (data RalnonoModuleFilterQuery),
        /// List&lt;V_RALNONO_MODULE&gt; (data RalnonoModuleViewFilterQuery) or RALNONO_MODULE (data
        /// a long id). Any other T, or a failed lookup, gives default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT dlg = new RalnonoModuleGet(this.param, data);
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
