/*
 * Filter for credential data by resource system, data key or token code. The token code comes as
 * one value or as two separate lists, TOKEN_CODEs and NOT_IN_TOKEN_CODEs, which can both be set.
 */
using System.Collections.Generic;

namespace RALNONO.Filter
{
    public class RalnonoCredentialDataFilter : FilterBase
    {
        public string TOKEN_CODE { get; set; }
        public List<string> TOKEN_CODEs { get; set; }
        public List<string> NOT_IN_TOKEN_CODEs { get; set; }
        public string RESOURCE_SYSTEM_CODE { get; set; }
        public string DATA_KEY { get; set; }
    }
}
