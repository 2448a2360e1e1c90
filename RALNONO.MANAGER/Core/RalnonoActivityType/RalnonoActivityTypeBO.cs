using System;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;

namespace RALNONO.MANAGER.Core.RalnonoActivityType
{
    class RalnonoActivityTypeBO : BusinessObjectBase
    {
        #region Contructor
        internal RalnonoActivityTypeBO()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// T must be exactly List&lt;RALNONO_ACTIVITY_TYPE&gt; (data
        /// RalnonoActivityTypeFilterQuery). Any other T, or a failed lookup, gives default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT dlg = new RalnonoActivityTypeGet(this.param, data);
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
