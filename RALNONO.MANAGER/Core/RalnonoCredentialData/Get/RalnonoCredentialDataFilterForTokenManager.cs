/*
 * Declares a filter type for token-manager lookups that adds nothing to the credential-data filter
 * it inherits.
 */
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;

namespace RALNONO.MANAGER.Core.RalnonoCredentialData.Get
{
    public class RalnonoCredentialDataFilterForTokenManager : RALNONO.Filter.RalnonoCredentialDataFilter
    {
        public RalnonoCredentialDataFilterForTokenManager()
        {
        }
    }
}
