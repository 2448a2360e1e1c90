/*
 * Reads OTP types that match a filter. Run turns the stored RalnonoOtpTypeFilterQuery into a query
 * object with Query() and passes it with param to the DAO's Get.
 */
using RALNONO.EFMODEL.DataModels;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoOtpType.Get.ListEv
{
    class RalnonoOtpTypeGetListEvBehaviorByFilterQuery : BeanObjectBase, IRalnonoOtpTypeGetListEv
    {
        private RalnonoOtpTypeFilterQuery filterQuery;

        internal RalnonoOtpTypeGetListEvBehaviorByFilterQuery(CommonParam param, RalnonoOtpTypeFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<RALNONO_OTP_TYPE> IRalnonoOtpTypeGetListEv.Run()
        {
            try
            {
                // Query() runs here rather than in the constructor. Filter fields set after the
                // factory call but before Run are therefore still applied.
                return DAOWorker.RalnonoOtpTypeDAO.Get(this.filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                // Null, with HasException set, marks the failure apart from an empty list.
                return null;
            }
        }
    }
}
