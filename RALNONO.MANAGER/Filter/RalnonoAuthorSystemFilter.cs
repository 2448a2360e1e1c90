/*
 * Filter for author systems by AUTHOR_SYSTEM_CODE, beyond FilterBase's criteria.
 */
namespace RALNONO.Filter
{
    public class RalnonoAuthorSystemFilter : FilterBase
    {
        public string AUTHOR_SYSTEM_CODE { get; set; }
    }
}
