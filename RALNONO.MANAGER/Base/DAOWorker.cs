/*
 * Gives the business layer one static property per entity DAO, and each property resolves its
 * facade through Worker.Get from the Inventec repository library. Callers write
 * DAOWorker.RalnonoUserDAO.Get(...) instead of constructing a DAO. The class has no access
 * modifier, so it is internal, and only code in the same assembly can reach the data layer through
 * it.
 */
using Inventec.Common.Repository;

namespace RALNONO.MANAGER.Base
{
    /// <summary>
    /// The DAO facades the business layer calls, one property each, each read giving a fresh facade.
    /// </summary>
    static class DAOWorker
    {
        /// <summary>
        /// Each property calls Worker.Get again on every access and stores nothing. Within one
        /// operation, keeping the returned facade in a local avoids repeating the lookup.
        /// </summary>
        internal static RALNONO.DAO.RalnonoActivityLog.RalnonoActivityLogDAO RalnonoActivityLogDAO { get { return Worker.Get<RALNONO.DAO.RalnonoActivityLog.RalnonoActivityLogDAO>(); } }
        internal static RALNONO.DAO.RalnonoActivityType.RalnonoActivityTypeDAO RalnonoActivityTypeDAO { get { return Worker.Get<RALNONO.DAO.RalnonoActivityType.RalnonoActivityTypeDAO>(); } }
        internal static RALNONO.DAO.RalnonoAppOtpType.RalnonoAppOtpTypeDAO RalnonoAppOtpTypeDAO { get { return Worker.Get<RALNONO.DAO.RalnonoAppOtpType.RalnonoAppOtpTypeDAO>(); } }
        internal static RALNONO.DAO.RalnonoApplication.RalnonoApplicationDAO RalnonoApplicationDAO { get { return Worker.Get<RALNONO.DAO.RalnonoApplication.RalnonoApplicationDAO>(); } }
        internal static RALNONO.DAO.RalnonoApplicationRole.RalnonoApplicationRoleDAO RalnonoApplicationRoleDAO { get { return Worker.Get<RALNONO.DAO.RalnonoApplicationRole.RalnonoApplicationRoleDAO>(); } }
        internal static RALNONO.DAO.RalnonoAuthenRequest.RalnonoAuthenRequestDAO RalnonoAuthenRequestDAO { get { return Worker.Get<RALNONO.DAO.RalnonoAuthenRequest.RalnonoAuthenRequestDAO>(); } }
        internal static RALNONO.DAO.RalnonoAuthorSystem.RalnonoAuthorSystemDAO RalnonoAuthorSystemDAO { get { return Worker.Get<RALNONO.DAO.RalnonoAuthorSystem.RalnonoAuthorSystemDAO>(); } }
        internal static RALNONO.DAO.RalnonoControl.RalnonoControlDAO RalnonoControlDAO { get { return Worker.Get<RALNONO.DAO.RalnonoControl.RalnonoControlDAO>(); } }
        internal static RALNONO.DAO.RalnonoControlRole.RalnonoControlRoleDAO RalnonoControlRoleDAO { get { return Worker.Get<RALNONO.DAO.RalnonoControlRole.RalnonoControlRoleDAO>(); } }
        internal static RALNONO.DAO.RalnonoCredentialData.RalnonoCredentialDataDAO RalnonoCredentialDataDAO { get { return Worker.Get<RALNONO.DAO.RalnonoCredentialData.RalnonoCredentialDataDAO>(); } }
        internal static RALNONO.DAO.RalnonoModule.RalnonoModuleDAO RalnonoModuleDAO { get { return Worker.Get<RALNONO.DAO.RalnonoModule.RalnonoModuleDAO>(); } }
        internal static RALNONO.DAO.RalnonoModuleGroup.RalnonoModuleGroupDAO RalnonoModuleGroupDAO { get { return Worker.Get<RALNONO.DAO.RalnonoModuleGroup.RalnonoModuleGroupDAO>(); } }
        internal static RALNONO.DAO.RalnonoModuleRole.RalnonoModuleRoleDAO RalnonoModuleRoleDAO { get { return Worker.Get<RALNONO.DAO.RalnonoModuleRole.RalnonoModuleRoleDAO>(); } }
        /// <summary>
        /// RalnonoOtpDAO and RalnonoOtpTypeDAO are separate facades for separate entities, so
        /// reading OTP rows and OTP type rows takes two different properties.
        /// </summary>
        internal static RALNONO.DAO.RalnonoOtp.RalnonoOtpDAO RalnonoOtpDAO { get { return Worker.Get<RALNONO.DAO.RalnonoOtp.RalnonoOtpDAO>(); } }
        internal static RALNONO.DAO.RalnonoOtpType.RalnonoOtpTypeDAO RalnonoOtpTypeDAO { get { return Worker.Get<RALNONO.DAO.RalnonoOtpType.RalnonoOtpTypeDAO>(); } }
        internal static RALNONO.DAO.RalnonoRole.RalnonoRoleDAO RalnonoRoleDAO { get { return Worker.Get<RALNONO.DAO.RalnonoRole.RalnonoRoleDAO>(); } }
        internal static RALNONO.DAO.RalnonoRoleAuthor.RalnonoRoleAuthorDAO RalnonoRoleAuthorDAO { get { return Worker.Get<RALNONO.DAO.RalnonoRoleAuthor.RalnonoRoleAuthorDAO>(); } }
        internal static RALNONO.DAO.RalnonoRoleBase.RalnonoRoleBaseDAO RalnonoRoleBaseDAO { get { return Worker.Get<RALNONO.DAO.RalnonoRoleBase.RalnonoRoleBaseDAO>(); } }
        internal static RALNONO.DAO.RalnonoRoleUser.RalnonoRoleUserDAO RalnonoRoleUserDAO { get { return Worker.Get<RALNONO.DAO.RalnonoRoleUser.RalnonoRoleUserDAO>(); } }
        /// <summary>
        /// Each line spells out the full namespace path of its DAO, so a DAO moved to another
        /// namespace breaks only its own property.
        /// </summary>
        internal static RALNONO.DAO.RalnonoToken.RalnonoTokenDAO RalnonoTokenDAO { get { return Worker.Get<RALNONO.DAO.RalnonoToken.RalnonoTokenDAO>(); } }
        /// <summary>
        /// This facade catches worker exceptions and returns null or an empty list. Callers must
        /// check the result and param.HasException, because a catch block here never fires for
        /// those failures.
        /// </summary>
        internal static RALNONO.DAO.RalnonoUser.RalnonoUserDAO RalnonoUserDAO { get { return Worker.Get<RALNONO.DAO.RalnonoUser.RalnonoUserDAO>(); } }
    }
}
