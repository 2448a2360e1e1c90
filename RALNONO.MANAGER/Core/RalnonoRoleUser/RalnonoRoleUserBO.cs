using System;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;

namespace RALNONO.MANAGER.Core.RalnonoRoleUser
{
    class RalnonoRoleUserBO : BusinessObjectBase
    {
        #region Contructor
        internal RalnonoRoleUserBO()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// T must be exactly List&lt;RALNONO_ROLE_USER&gt; (data RalnonoRoleUserFilterQuery) or
        /// List&lt;RalnonoRoleUserSDO&gt; (data RalnonoRoleUserViewFilterQuery, the tree). Any
        /// other T, or a failed lookup, gives default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT dlg = new RalnonoRoleUserGet(this.param, data);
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
