/*
 * Filter for tokens, with PascalCase names unlike FilterBase's upper-case columns.
 */
namespace RALNONO.Filter
{
    public class RalnonoTokenFilter : FilterBase
    {
        public string TokenCode { get; set; }
        public string RenewCode { get; set; }
        public string ApplicationCode { get; set; }
        public string MachineName { get; set; }
    }
}
