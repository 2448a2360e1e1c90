/*
 * Shared constants for active flags, a combo-box "all" entry, a list delimiter and three OTP type
 * codes.
 */
namespace RALNONO.LibraryConfig
{
    public class StandardConstant
    {
        public const short IS_ACTIVE = 1;
        public const short IS_INACTIVE = 0;

        /// <summary>
        /// Display text meaning "All", paired with COMBO_ALL_VALUE as the combo entry's value.
        /// </summary>
        public const string COMBO_ALL = "Tất cả";
        public const long COMBO_ALL_VALUE = -1;
        public const char DELIMITER = ';';

		public const short OTP_TYPE_ACTIVE     	= 1;
        public const short OTP_TYPE_CHANGEPASS 	= 2;
        public const short OTP_TYPE_OTHER		= 3;

	}
}
