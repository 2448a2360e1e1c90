using System;
using Inventec.Core;
using Inventec.Common.Logging;
using Inventec.Backend.MANAGER;

namespace RALNONO.MANAGER.Core.RalnonoOtp
{
    /// <summary>
    /// Entry point for one-time-password operations. Each method hands data to one delegate, and any
    /// exception is logged and turned into false.
    /// </summary>
    class RalnonoOtpBO : BusinessObjectBase
    {
        #region Contructor
        internal RalnonoOtpBO()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// data must be a RALNONO.SDO.OtpRequiredSDO, or the result is false.
        /// </summary>
        internal bool OtpRequired(object data)
        {
            bool result = false;
            try
            {
                IDelegacy dlg = new RalnonoOtpOtpRequired(this.param, data);
                result = dlg.Execute();
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// data must be a RALNONO.SDO.OtpRequiredOnlySDO, or the result is false.
        /// </summary>
        internal bool OtpRequiredOnly(object data)
        {
            bool result = false;
            try
            {
                IDelegacy dlg = new RalnonoOtpOtpRequiredOnly(this.param, data);
                result = dlg.Execute();
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// data must be a RALNONO.SDO.OtpRequiredOnlyWithMessageSDO, or the result is false.
        /// </summary>
        internal bool OtpRequiredOnlyWithMessage(object data)
        {
            bool result = false;
            try
            {
                IDelegacy dlg = new RalnonoOtpOtpRequiredOnlyWithMessage(this.param, data);
                result = dlg.Execute();
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// data must be a RALNONO.SDO.OtpVerifySDO, or the result is false.
        /// </summary>
        internal bool Verify(object data)
        {
            bool result = false;
            try
            {
                IDelegacy dlg = new RalnonoOtpVerify(this.param, data);
                result = dlg.Execute();
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
