/*
 * The shared columns plus link, name and icon strings, three ids and three flags; its routes are
 * the filter Get, GetView and GetById.
 */
namespace RALNONO.EFMODEL.DataModels
{
    /// <summary>
    /// A row of the RALNONO_MODULE table.
    /// </summary>
    public partial class RALNONO_MODULE
    {
        public long ID { get; set; }
        public long? CREATE_TIME { get; set; }
        public long? MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public short? IS_ACTIVE { get; set; }
        public short? IS_DELETE { get; set; }
        public string MODULE_LINK { get; set; }
        public string MODULE_NAME { get; set; }
        public string ICON_LINK { get; set; }
        /// <summary>
        /// Nullable, unlike APPLICATION_ID, so a row can be stored without it; MODULE_GROUP_ID is
        /// nullable in the same way.
        /// </summary>
        public long? PARENT_ID { get; set; }
        public long APPLICATION_ID { get; set; }
        public long? MODULE_GROUP_ID { get; set; }
        public short? IS_ANONYMOUS { get; set; }
        public short? IS_LEAF { get; set; }
        public short? IS_VISIBLE { get; set; }
    }
}
