/*
 * Reads role user rows and rows of the matching view through a fresh AppContext per call. Both
 * methods build an IQueryable from the caller's filter expressions, ANDed in order, then
 * optionally sort and page it, and run it with ToList before the context is disposed. They differ
 * only in the table queried and in which filter list of the search object they read. Errors are
 * caught here, logged with the inputs, and returned as an empty list.
 */
using RALNONO.DAO.Base;
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.DAO.RalnonoRoleUser
{
    /// <summary>
    /// Query worker for role user records and their view; each call opens its own context.
    /// </summary>
    class RalnonoRoleUserGet : EntityBase
    {
        /// <summary>
        /// Filters in the search list are ANDed. Sorting needs OrderField and OrderDirection; paging
        /// also needs Start and Limit, and then param.Count holds the total before paging. Returns
        /// an empty list when param is null or on error.
        /// </summary>
        public List<RALNONO_ROLE_USER> Get(RalnonoRoleUserSO search, CommonParam param)
        {
            List<RALNONO_ROLE_USER> result = new List<RALNONO_ROLE_USER>();

            try
            {
                // A null param returns the empty list without a query; a null search is not
                // checked and fails below, ending in the catch.
                if (IsNotNull(param))
                {
                    using (AppContext context = new AppContext())
                    {
                        IQueryable<RALNONO_ROLE_USER> query = context.RALNONO_ROLE_USER.AsQueryable();

                        if (search.listRalnonoRoleUserExpression != null && search.listRalnonoRoleUserExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoRoleUserExpression)
                            {
                                query = query.Where(item);
                            }
                        }

                        if (!String.IsNullOrWhiteSpace(search.OrderField)
                            && !String.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            // Sorting without both paging values returns all sorted rows and
                            // leaves param.Count as it was.
                            if (!param.Start.HasValue || !param.Limit.HasValue)
                            {
                                result = query.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                // Counted after filtering but before paging, so it holds the full
                                // total; e.g. 30 matches with Start 0 and Limit 10 set Count to 30
                                // and return rows 1 to 10.
                                param.Count = query.Select(r => r.ID).Count();
                                query = query.OrderByProperty(search.OrderField, search.OrderDirection);
                                // Count and Limit are both set in this branch; when all matches
                                // fit on page one the query runs without Skip and Take.
                                if (param.Count <= param.Limit && param.Start.Value == 0)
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
                            // No sort means no paging even when Start and Limit are set, and
                            // param.Count is not written.
                            result = query.ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                // param.HasException is not set here; callers see only the cleared list and the
                // log entry.
                result.Clear();
            }

            return result;
        }

        /// <summary>
        /// Filters in the search list are ANDed. Sorting needs OrderField and OrderDirection; paging
        /// also needs Start and Limit, and then param.Count holds the total before paging. Returns
        /// an empty list when param is null or on error.
        /// </summary>
        public List<V_RALNONO_ROLE_USER> GetView(RalnonoRoleUserSO search, CommonParam param)
        {
            List<V_RALNONO_ROLE_USER> result = new List<V_RALNONO_ROLE_USER>();

            try
            {
                if (IsNotNull(param))
                {
                    using (AppContext context = new AppContext())
                    {
                        IQueryable<V_RALNONO_ROLE_USER> query = context.V_RALNONO_ROLE_USER.AsQueryable();

                        // Reads the view's own filter list; expressions added to the table list
                        // have no effect on this query.
                        if (search.listVRalnonoRoleUserExpression != null && search.listVRalnonoRoleUserExpression.Count > 0)
                        {
                            foreach (var item in search.listVRalnonoRoleUserExpression)
                            {
                                query = query.Where(item);
                            }
                        }

                        if (!String.IsNullOrWhiteSpace(search.OrderField)
                            && !String.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            if (!param.Start.HasValue || !param.Limit.HasValue)
                            {
                                result = query.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                // Same total-before-paging rule as Get; e.g. 5 view rows with
                                // Start 0 and Limit 10 set Count to 5 and return all five
                                // unsliced.
                                param.Count = query.Select(r => r.ID).Count();
                                query = query.OrderByProperty(search.OrderField, search.OrderDirection);
                                if (param.Count <= param.Limit && param.Start.Value == 0)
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
                            // Runs inside the using block, since a deferred query returned after
                            // the context is disposed could not be enumerated.
                            result = query.ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                // Clear drops rows already loaded if the error came late, such as while disposing
                // the context.
                result.Clear();
            }

            return result;
        }
    }
}
