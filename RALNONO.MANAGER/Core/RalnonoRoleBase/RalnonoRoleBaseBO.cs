using System;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;

namespace RALNONO.MANAGER.Core.RalnonoRoleBase
{
    class RalnonoRoleBaseBO : BusinessObjectBase
    {
        #region Contructor
        internal RalnonoRoleBaseBO()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// T must be exactly List&lt;RALNONO_ROLE_BASE&gt; (data RalnonoRoleListBaseFilterQuery) or
        /// RALNONO_ROLE_BASE (data a long id). Any other T, or a failed lookup, gives default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT dlg = new RalnonoRoleBaseGet(this.param, data);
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
