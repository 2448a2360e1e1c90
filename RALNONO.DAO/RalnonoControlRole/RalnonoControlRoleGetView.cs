/*
 * Runs the same reads against the V_RALNONO_CONTROL_ROLE view, filtered by
 * listVRalnonoControlRoleExpression. That list is separate from the one used for
 * RALNONO_CONTROL_ROLE, so expressions must go into the list that matches the method called.
 * GetView can order and page with CommonParam, GetViewById returns a single row by ID, and both
 * return an empty list or null after logging any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using RALNONO.DAO.StagingObject;
using Inventec.Core;
using RALNONO.DAO.Base;

namespace RALNONO.DAO.RalnonoControlRole
{
    partial class RalnonoControlRoleGet : EntityBase
    {
        /// <summary>
        /// Requires a non-null param. If OrderField and OrderDirection are set but Start or Limit
        /// is missing, the whole filtered view comes back ordered and param.Count is not set.
        /// </summary>
        public List<V_RALNONO_CONTROL_ROLE> GetView(RalnonoControlRoleSO search, CommonParam param)
        {
            List<V_RALNONO_CONTROL_ROLE> result = new List<V_RALNONO_CONTROL_ROLE>();
            try
            {
                bool valid = true;

                valid = valid && IsNotNull(param);
                if (valid)
                {
                    using (AppContext ct = new AppContext())
                    {
                        IQueryable<V_RALNONO_CONTROL_ROLE> query = ct.V_RALNONO_CONTROL_ROLE.AsQueryable();

                        if (search.listVRalnonoControlRoleExpression != null && search.listVRalnonoControlRoleExpression.Count > 0)
                        {
                            foreach (var item in search.listVRalnonoControlRoleExpression)
                            {
                                // Each expression adds its own Where, so a row must satisfy all of
                                // them.
                                query = query.Where(item);
                            }
                        }

                        if (!String.IsNullOrWhiteSpace(search.OrderField) && !String.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            if (!param.Start.HasValue || !param.Limit.HasValue)
                            {
                                result = query.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                // Count runs on the filtered query before ordering, so param.Count
                                // holds the total across all pages, not the page size.
                                param.Count = query.Select(r => r).Count();
                                query = query.OrderByProperty(search.OrderField, search.OrderDirection);
                                // Example: Count 8, Start 0 and Limit 10 returns all 8 rows in one
                                // query. Count 8 with Start 5 still goes through Skip(5).Take(10)
                                // and returns 3 rows.
                                if (param.Count <= param.Limit && param.Start == 0)
                                {
                                    result = query.ToList();
                                }
                                else
                                {
                                    result = query.Skip(param.Start.Value).Take(param.Limit.Value).ToList();
                                }
                            }
                        }
                        else
                        {
                            result = query.ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                // The catch logs search and param through Logging and the exception through
                // LogSystem, then hands back an empty list.
                result.Clear();
            }
            return result;
        }

        public V_RALNONO_CONTROL_ROLE GetViewById(long id, RalnonoControlRoleSO search)
        {
            V_RALNONO_CONTROL_ROLE result = null;
            try
            {
                bool valid = true;

                // When IsGreaterThanZero rejects the id, null is returned without opening a
                // context.
                valid = valid && IsGreaterThanZero(id);
               
                if (valid)
                {
                    using (AppContext ct = new AppContext())
                    {
                        IQueryable<V_RALNONO_CONTROL_ROLE> query = ct.V_RALNONO_CONTROL_ROLE.Where(p => p.ID == id).AsQueryable();

                        if (search.listVRalnonoControlRoleExpression != null && search.listVRalnonoControlRoleExpression.Count > 0)
                        {
                            foreach (var item in search.listVRalnonoControlRoleExpression)
                            {
                                query = query.Where(item);
                            }
                        }
                        // A search expression that excludes the row makes this null even when the
                        // ID exists. More than one match throws, and the catch returns null.
                        result = query.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
