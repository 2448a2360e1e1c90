using System;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;

namespace RALNONO.MANAGER.Core.RalnonoApplication
{
    class RalnonoApplicationBO : BusinessObjectBase
    {
        #region Contructor
        internal RalnonoApplicationBO()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// T must be exactly List&lt;RALNONO_APPLICATION&gt; (data RalnonoApplicationFilterQuery)
        /// or RALNONO_APPLICATION (data the application code, a string). Any other T, or a failed
        /// lookup, gives default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT dlg = new RalnonoApplicationGet(this.param, data);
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
