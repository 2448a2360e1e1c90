/*
 * Filter for roles by application ID or keyword, beyond FilterBase.
 */
namespace RALNONO.Filter
{
    public class RalnonoRoleFilter : FilterBase
    {
        public long? APPLICATION_ID { get; set; }
        public string KEY_WORD { get; set; }
    }
}
