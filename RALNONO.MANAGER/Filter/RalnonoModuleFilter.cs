/*
 * Filter for modules by application, link or keyword; IsLeaf and IsParent are two separate
 * nullable flags.
 */
namespace RALNONO.Filter
{
    public class RalnonoModuleFilter : FilterBase
    {
        public long? APPLICATION_ID { get; set; }
        public string MODULE_LINK { get; set; }
        public bool? IsLeaf { get; set; }
        public bool? IsParent { get; set; }
        public string KEY_WORD { get; set; }
    }
}
