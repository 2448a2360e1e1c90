using System;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;

namespace RALNONO.MANAGER.Core.RalnonoCredentialData
{
    class RalnonoCredentialDataBO : BusinessObjectBase
    {
        #region Contructor
        internal RalnonoCredentialDataBO()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// T must be exactly List&lt;RALNONO_CREDENTIAL_DATA&gt; (data
        /// RalnonoCredentialDataFilterQuery) or RALNONO_CREDENTIAL_DATA (data
        /// RalnonoCredentialDataFilterForTokenManager). Any other T, or a failed lookup, gives
        /// default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT dlg = new RalnonoCredentialDataGet(this.param, data);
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
