/*
 * Defines 1 as the short value for a true IS_ACTIVE flag.
 */
namespace RALNONO.LibraryConfig
{
    public class CommonConstantConfig
    {
        public const short IS_ACTIVE__TRUE = 1;
    }
}
