/*
 * Filter for the module view. The application can be given by ID or by code; flags and a node ID
 * are added to FilterBase.
 */
namespace RALNONO.Filter
{
    public class RalnonoModuleViewFilter : FilterBase
    {
        public long? APPLICATION_ID { get; set; }
        public string APPLICATION_CODE { get; set; }
        public string MODULE_LINK { get; set; }
        public bool? IsLeaf { get; set; }
        public bool? IsParent { get; set; }
        public bool? IsAnonymous { get; set; }
        public bool? IsTree { get; set; }
        public long? Node { get; set; }
        /// <summary>
        /// IS_LEAF (short?) is a property separate from IsLeaf (bool?); setting one does not set
        /// the other.
        /// </summary>
        public short? IS_LEAF { get; set; }
        public short? IS_VISIBLE { get; set; }
        public string KEY_WORD { get; set; }
    }
}
