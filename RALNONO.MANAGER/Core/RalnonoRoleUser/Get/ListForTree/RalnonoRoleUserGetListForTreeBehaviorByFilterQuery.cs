/*
 * Builds a flat list of role entries for a tree display, with at most one assigned user per role.
 * Roles are first loaded by keyword, and one entry is created for each role found. The role-user
 * view is then queried with the stored filter. For each role entry, the first view row with the
 * same ROLE_ID supplies the user fields. On any exception the error is logged, HasException is set
 * on the shared param, and null is returned.
 */
using RALNONO.SDO;
using RALNONO.Filter;
using RALNONO.MANAGER.Base;
using RALNONO.MANAGER.Core.RalnonoRole.Get;
using Inventec.Core;
using Inventec.Common.Logging;
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Core.RalnonoRoleUser.Get.ListForTree
{
    partial class RalnonoRoleUserGetListForTreeBehaviorByFilterQuery : BeanObjectBase, IRalnonoRoleUserGetListForTree
    {
        internal RalnonoRoleUserGetListForTreeBehaviorByFilterQuery(CommonParam param, RalnonoRoleUserViewFilterQuery filter)
            : base(param)
        {
            // Run reuses this filter twice: its KEY_WORD drives the role query and the whole
            // filter drives the role-user view query.
            this.filterQuery = filter;
        }

        List<RalnonoRoleUserSDO> IRalnonoRoleUserGetListForTree.Run()
        {
            try
            {
                List<RalnonoRoleUserSDO> result = new List<RalnonoRoleUserSDO>();

                RalnonoRoleFilterQuery roleFilter = new RalnonoRoleFilterQuery();
                // Only the keyword is copied, so which roles appear depends on the keyword alone,
                // not on the filter's other settings.
                roleFilter.KEY_WORD = this.filterQuery.KEY_WORD;

                List<RALNONO_ROLE> listRole = DAOWorker.RalnonoRoleDAO.Get(roleFilter.Query(), param);

                if (listRole!=null && listRole.Count>0)
                {
                    foreach (var role in listRole)
                    {
                        RalnonoRoleUserSDO sdo = new RalnonoRoleUserSDO();
                        sdo.ROLE_ID = role.ID;
                        sdo.ROLE_CODE = role.ROLE_CODE;
                        sdo.ROLE_NAME = role.ROLE_NAME;
                        result.Add(sdo);
                    }
                }

                List<V_RALNONO_ROLE_USER> listUserForRoleId = DAOWorker.RalnonoRoleUserDAO.GetView(this.filterQuery.Query(), param);
                if (listUserForRoleId != null && listUserForRoleId.Count > 0)
                {
                    foreach (var item in result)
                    {
                        // Find returns the first matching row, so if role 5 has two users only the
                        // first listed is attached. Roles with no match keep their user fields
                        // unset.
                        V_RALNONO_ROLE_USER user = listUserForRoleId.Find(o => o.ROLE_ID == item.ROLE_ID);
                        if (user != null)
                        {
                            item.USER_ID = user.USER_ID;
                            item.USERNAME = user.USERNAME;
                            item.LOGINNAME = user.LOGINNAME;
                        }
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Failure yields null rather than an empty list, so callers must tell the two
                // apart.
                param.HasException = true;
            }
            return null;
        }
    }
}
