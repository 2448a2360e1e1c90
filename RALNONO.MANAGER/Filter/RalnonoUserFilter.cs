/*
 * Filter for users by login name, sub-login name, email or keywords. Each name criterion comes
 * both as a single string and as a list.
 */
using System.Collections.Generic;

namespace RALNONO.Filter
{
    public class RalnonoUserFilter : FilterBase
    {
        public string LOGINNAME { get; set; }
        public List<string> LOGINNAMEs { get; set; }
        /// <summary>
        /// LOGINNAME__OR__SUB_LOGINNAME and its list form are separate from LOGINNAME and
        /// LOGINNAMEs.
        /// </summary>
        public string LOGINNAME__OR__SUB_LOGINNAME { get; set; }
        public List<string> LOGINNAME__OR__SUB_LOGINNAMEs { get; set; }
        public string EMAIL { get; set; }
        public string KEY_WORD { get; set; }
        public string CN_WORD { get; set; }
    }
}
