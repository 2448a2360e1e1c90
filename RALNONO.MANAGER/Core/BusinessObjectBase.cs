using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Repository;
using Inventec.Common.Logging;
using RALNONO.DAO;
using RALNONO.MANAGER.Base;
using RALNONO.EFMODEL.DataModels;
using RALNONO.LibraryMessage;
using RALNONO.LibraryBug;

namespace RALNONO.MANAGER.Core
{
    /// <summary>
    /// Base for business objects built without a CommonParam. RalnonoActivityLogBO hands its inherited
    /// param to each delegate.
    /// </summary>
    abstract class BusinessObjectBase : Inventec.Backend.MANAGER.BusinessBase
    {
        internal BusinessObjectBase()
            : base()
        {
        }
    }
}
