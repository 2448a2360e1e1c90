using System;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;

namespace RALNONO.MANAGER.Core.RalnonoModuleGroup
{
    class RalnonoModuleGroupBO : BusinessObjectBase
    {
        #region Contructor
        internal RalnonoModuleGroupBO()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// T must be exactly List&lt;RALNONO_MODULE_GROUP&gt; (data RalnonoModuleGroupFilterQuery)
        /// or RALNONO_MODULE_GROUP (data a long id). Any other T, or a failed lookup, gives
        /// default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT dlg = new RalnonoModuleGroupGet(this.param, data);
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
