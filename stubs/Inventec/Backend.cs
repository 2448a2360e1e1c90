// Stand-in for the Inventec framework's Inventec.Common.Repository and Inventec.Backend.MANAGER:
// only the members that this project calls, written from their call sites.
using Inventec.Core;

namespace Inventec.Common.Repository
{
    public static class Worker
    {
        /// <summary>
        /// A new worker of type T for each call, so no state is shared between callers.
        /// </summary>
        public static T Get<T>() where T : new()
        {
            return new T();
        }
    }
}

namespace Inventec.Backend.MANAGER
{
    public interface IDelegacy
    {
        bool Execute();
    }

    public interface IDelegacyT
    {
        T Execute<T>();
    }

    public abstract class BusinessBase : EntityBase
    {
        /// <summary>
        /// Messages, bug codes and paging of the running call; the caller reads them back after it.
        /// </summary>
        public CommonParam param;

        protected BusinessBase()
        {
            this.param = new CommonParam();
        }

        protected BusinessBase(CommonParam param)
        {
            this.param = param ?? new CommonParam();
        }
    }
}
