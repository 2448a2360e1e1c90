/*
 * Defines five string constants, each equal to its own name.
 */
using System;

namespace RALNONO.LibraryConfig
{
    public class TokenConfig
    {
        /// <summary>
        /// The value keeps the LANGUAGUE spelling, so any key compared against it must match
        /// exactly.
        /// </summary>
        public const String LANGUAGUE = "LANGUAGUE";
        public const String USER_TOKEN = "USER_TOKEN";
        public const String USER_TOKEN_NAME = "USER_TOKEN_NAME";
        public const String LIST_GROUP_CODE = "LIST_GROUP_CODE";
        public const String GROUP_CODE = "GROUP_CODE";

    }
}
