namespace RALNONO.LibraryConfig
{
    /// <summary>
    /// Ids of seed rows in the database; they must match the rows the schema inserts.
    /// </summary>
    public class DbConfig
    {
        public class RALNONO_RS
        {
            public class RALNONO_OTP_TYPE
            {
                /// <summary>
                /// The SMS OTP that is not for activation or password change (StandardConstant.OTP_TYPE_OTHER).
                /// </summary>
                public const long ID__SMS = StandardConstant.OTP_TYPE_OTHER;
            }
        }
    }
}
