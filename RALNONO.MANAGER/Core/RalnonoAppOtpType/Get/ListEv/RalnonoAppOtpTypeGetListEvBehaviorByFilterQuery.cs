/*
 * Fetches RALNONO_APP_OTP_TYPE rows by turning the stored filter into a query and passing it, with
 * the shared CommonParam, to the DAO. Any exception is logged and flagged on that param, not
 * thrown.
 */
using RALNONO.MANAGER.Base;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoAppOtpType.Get.ListEv
{
    partial class RalnonoAppOtpTypeGetListEvBehaviorByFilterQuery : BeanObjectBase, IRalnonoAppOtpTypeGetListEv
    {
        internal RalnonoAppOtpTypeGetListEvBehaviorByFilterQuery(Inventec.Core.CommonParam param, RalnonoAppOtpTypeFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through
        /// IRalnonoAppOtpTypeGetListEv.
        /// </summary>
        List<RALNONO.EFMODEL.DataModels.RALNONO_APP_OTP_TYPE> IRalnonoAppOtpTypeGetListEv.Run()
        {
            try
            {
                // The filter becomes a query only when Run is called, not when the object is
                // constructed.
                return DAOWorker.RalnonoAppOtpTypeDAO.Get(this.filterQuery.Query(), this.param);
            }
            catch(Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Callers learn of the failure only from this flag and the null returned below.
                param.HasException = true;
                return null;
            }
        }
    }
}
