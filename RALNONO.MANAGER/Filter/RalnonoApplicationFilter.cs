/*
 * Filter for applications by code, version-check flag or keyword, beyond FilterBase.
 */
namespace RALNONO.Filter
{
    public class RalnonoApplicationFilter : FilterBase
    {
        public string APPLICATION_CODE { get; set; }
        public short? IS_CHECK_VERSION { get; set; }
        public string KEY_WORD { get; set; }
    }
}
