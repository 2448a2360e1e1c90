/*
 * Entry point for activity log operations. Each method wraps the data, together with this object's
 * param, in a delegate object and returns what the delegate reports. Get goes through an
 * IDelegacyT so the caller picks the result type, while Create, Update, ChangeLock and Delete
 * return a bool through an IDelegacy. Exceptions are logged and become default(T) or false, so
 * callers must read the return value instead of expecting a throw.
 */
using System;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;

namespace RALNONO.MANAGER.Core.RalnonoActivityLog
{
    class RalnonoActivityLogBO : BusinessObjectBase
    {
        #region Contructor
        internal RalnonoActivityLogBO()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// T must be exactly List&lt;RALNONO_ACTIVITY_LOG&gt; or RALNONO_ACTIVITY_LOG. Any other type, or a
        /// failed lookup, gives default(T).
        /// </summary>
        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IDelegacyT dlg = new RalnonoActivityLogGet(this.param, data);
                result = dlg.Execute<T>();
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }

        /// <summary>
        /// data must be of a type listed in TypeCollection.RalnonoActivityLog, or the result is false.
        /// </summary>
        internal bool Create(object data)
        {
            bool result = false;
            try
            {
                // Null data makes the delegate's GetType call throw; the delegate logs this and
                // returns false itself, so this catch does not see that case.
                IDelegacy dlg = new RalnonoActivityLogCreate(this.param, data);
                result = dlg.Execute();
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Like Create, Update, ChangeLock and Delete return false without building a behaviour
        /// when the runtime type of data is not listed in TypeCollection.RalnonoActivityLog.
        /// </summary>
        internal bool Update(object data)
        {
            bool result = false;
            try
            {
                IDelegacy dlg = new RalnonoActivityLogUpdate(this.param, data);
                result = dlg.Execute();
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        internal bool ChangeLock(object data)
        {
            bool result = false;
            try
            {
                IDelegacy dlg = new RalnonoActivityLogChangeLock(this.param, data);
                result = dlg.Execute();
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        internal bool Delete(object data)
        {
            bool result = false;
            try
            {
                // Delete follows the same pattern; the delegate, not this method, checks the data
                // type.
                IDelegacy dlg = new RalnonoActivityLogDelete(this.param, data);
                result = dlg.Execute();
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
