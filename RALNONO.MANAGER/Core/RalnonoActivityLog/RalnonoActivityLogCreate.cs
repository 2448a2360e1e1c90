/*
 * Gate for create requests. Data whose runtime type appears in TypeCollection.RalnonoActivityLog
 * goes to the create factory, and the built behaviour's Run result is returned. Any other type, or
 * a null behaviour, leaves the result false without a log entry. Exceptions, including the one
 * GetType throws on null data, are logged and also give false.
 */
using System;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;
using RALNONO.MANAGER.Base;
using RALNONO.MANAGER.Core.RalnonoActivityLog;
using RALNONO.LibraryBug;
using RALNONO.LibraryMessage;

namespace RALNONO.MANAGER.Core.RalnonoActivityLog
{
    class RalnonoActivityLogCreate : BeanObjectBase, IDelegacy
    {
        private object entity;

        internal RalnonoActivityLogCreate(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        bool IDelegacy.Execute()
        {
            bool result = false;
            try
            {
                if (TypeCollection.RalnonoActivityLog.Contains(this.entity.GetType()))
                {
                    RalnonoActivityLog.Create.IRalnonoActivityLogCreate behavior = RalnonoActivityLog.Create.RalnonoActivityLogCreateBehaviorFactory.MakeIRalnonoActivityLogCreate(param, entity);
                    result = behavior != null ? behavior.Run() : false;
                }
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
