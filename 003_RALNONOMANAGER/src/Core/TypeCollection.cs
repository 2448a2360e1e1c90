using System;
using System.Collections.Generic;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Core
{
    /// <summary>
    /// The data types each write delegate accepts.
    /// </summary>
    static class TypeCollection
    {
        internal static readonly List<Type> RalnonoActivityLog = new List<Type>() { typeof(RALNONO_ACTIVITY_LOG) };
    }
}
