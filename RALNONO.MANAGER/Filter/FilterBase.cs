using System.Collections.Generic;

namespace RALNONO.Filter
{
    /// <summary>
    /// What every filter shares: the common columns, the ID list and the sort asked for.
    /// </summary>
    public class FilterBase
    {
        /// <summary>
        /// An ID that no row has; a query that failed to build matches only it.
        /// </summary>
        public const long NEGATIVE_ID = -1;

        public long? ID { get; set; }
        public List<long> IDs { get; set; }
        public short? IS_ACTIVE { get; set; }
        public long? CREATE_TIME_FROM { get; set; }
        public long? CREATE_TIME_FROM__GREATER { get; set; }
        public long? CREATE_TIME_TO { get; set; }
        public long? CREATE_TIME_TO__LESS { get; set; }
        public long? MODIFY_TIME_FROM { get; set; }
        public long? MODIFY_TIME_FROM__GREATER { get; set; }
        public long? MODIFY_TIME_TO { get; set; }
        public long? MODIFY_TIME_TO__LESS { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public string ORDER_FIELD { get; set; }
        public string ORDER_DIRECTION { get; set; }
    }
}
