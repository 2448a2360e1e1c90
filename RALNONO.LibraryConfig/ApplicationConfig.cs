/*
 * Holds fixed strings: the application code and the names of three request parameters.
 */
namespace RALNONO.LibraryConfig
{
    public class ApplicationConfig
    {
        public const string APPLICATION_CODE = "RALNONO";
        public const string SECURE_KEY_PARAM = "SecureKey";
        public const string APPLICATION_CODE_PARAM = "AppCode";
        public const string TOKEN_CODE_PARAM = "TokenCode";
    }
}
