namespace RALNONO.Filter
{
    public class RalnonoModuleGroupFilter : FilterBase
    {
        public string KEY_WORD { get; set; }
    }
}
