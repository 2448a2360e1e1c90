/*
 * Entity for one OTP record with no logic: the shared audit and flag columns, then the code and
 * its type, the login, name, email and mobile it belongs to, and its expiry.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.EFMODEL.DataModels
{
    /// <summary>
    /// A row of the RALNONO_OTP table.
    /// </summary>
    public partial class RALNONO_OTP
    {
        public long ID { get; set; }
        public long? CREATE_TIME { get; set; }
        public long? MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public short? IS_ACTIVE { get; set; }
        public short? IS_DELETE { get; set; }
        public string OTP_CODE { get; set; }
        public short OTP_TYPE { get; set; }
        public long OTP_TYPE_ID { get; set; }
        public string LOGINAME { get; set; }
        public string USERNAME { get; set; }
        public string EMAIL { get; set; }
        public string MOBILE { get; set; }
        /// <summary>
        /// Nullable, so a row may have no expiry at all. Because VIR_EXPIRE_DATE is marked
        /// Computed, Entity Framework never writes it on insert or update and reads the database's
        /// value back instead.
        /// </summary>
        public long? EXPIRE_TIME { get; set; }
        /// <summary>
        /// The date part of EXPIRE_TIME (yyyyMMdd000000), computed by the database.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public long? VIR_EXPIRE_DATE { get; set; }
    }
}
