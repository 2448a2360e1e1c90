/*
 * Filter for the control-role view; a role can be given as one ROLE_ID or as a ROLE_IDs list,
 * alongside a control ID and keyword.
 */
using System.Collections.Generic;

namespace RALNONO.Filter
{
    public class RalnonoControlRoleViewFilter : FilterBase
    {
        public long? ROLE_ID { get; set; }
        public long? CONTROL_ID { get; set; }
        public List<long> ROLE_IDs { get; set; }
        public string KEY_WORD { get; set; }
    }
}
