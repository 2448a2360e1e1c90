/*
 * Filter for authentication requests; IS_ISSUED_TOKEN is a bool?, unlike FilterBase's short?
 * IS_ACTIVE.
 */
namespace RALNONO.Filter
{
    public class RalnonoAuthenRequestFilter : FilterBase
    {
        public string AUTHENTICATION_CODE { get; set; }
        public string AUTHOR_SYSTEM_CODE { get; set; }
        public bool? IS_ISSUED_TOKEN { get; set; }
    }
}
