/*
 * Declares the token-manager filter held by the single-row credential data reader.
 */
namespace RALNONO.MANAGER.Core.RalnonoCredentialData.Get.Ev
{
    partial class RalnonoCredentialDataGetEvBehaviorByTokenManagerFilter
    {
        private RalnonoCredentialDataFilterForTokenManager entity;
    }
}
