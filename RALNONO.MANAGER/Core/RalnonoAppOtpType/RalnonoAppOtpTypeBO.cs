using System;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;

namespace RALNONO.MANAGER.Core.RalnonoAppOtpType
{
    class RalnonoAppOtpTypeBO : BusinessObjectBase
    {
        #region Contructor
        internal RalnonoAppOtpTypeBO()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// T must be exactly List&lt;RALNONO_APP_OTP_TYPE&gt; (data RalnonoAppOtpTypeFilterQuery).
        /// Any other T, or a failed lookup, gives default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT dlg = new RalnonoAppOtpTypeGet(this.param, data);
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
