/*
 * Filter for the module-role view. The application can be given by ID or by code, and the role as
 * one ROLE_ID or as a ROLE_IDs list, along with a module ID and keyword.
 */
using System.Collections.Generic;

namespace RALNONO.Filter
{
    public class RalnonoModuleRoleViewFilter : FilterBase
    {
        public long? APPLICATION_ID { get; set; }
        public string APPLICATION_CODE { get; set; }
        public long? ROLE_ID { get; set; }
        public List<long> ROLE_IDs { get; set; }
        public long? MODULE_ID { get; set; }
        public string KEY_WORD { get; set; }
    }
}
