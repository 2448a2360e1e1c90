/*
 * Declares the filter query held by the RALNONO_CREDENTIAL_DATA list reader.
 */
namespace RALNONO.MANAGER.Core.RalnonoCredentialData.Get.ListEv
{
    partial class RalnonoCredentialDataGetListEvBehaviorByFilterQuery
    {
        private RalnonoCredentialDataFilterQuery filterQuery;
    }
}
