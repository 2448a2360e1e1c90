/*
 * Filter for controls by an anonymous flag (bool?) or a keyword.
 */
namespace RALNONO.Filter
{
    public class RalnonoControlFilter : FilterBase
    {
        public bool? IsAnonymous { get; set; }
        public string KEY_WORD { get; set; }
    }
}
