/*
 * Base for workers built around a caller's CommonParam, which it passes on to BusinessBase.
 */
using Inventec.Core;
using Inventec.Backend.MANAGER;

namespace RALNONO.MANAGER.Core
{
    abstract class BeanObjectBase : Inventec.Backend.MANAGER.BusinessBase
    {
        internal BeanObjectBase(CommonParam param)
            : base(param)
        {
        }
    }
}
