/*
 * Fetches the resource token code on first read and keeps it in a static field; a null or empty
 * result is not kept, so the next read asks again.
 */
using System;


using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Backend.MANAGER;

using RALNONO.EFMODEL.DataModels;
using RALNONO.Filter;
using RALNONO.MANAGER.Core;
using Inventec.Token.ResourceSystem;


namespace RALNONO.MANAGER.Base
{
    class TokenStore
    {
        private static String tokenCode;
        internal static String GetTokenCode
        {
            get
            {
                if (string.IsNullOrEmpty(tokenCode))
                    tokenCode = ResourceTokenManager.GetTokenCode();
                return TokenStore.tokenCode;
            }
        }
    }
}
