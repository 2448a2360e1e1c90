/*
 * Reads module role rows, and rows of the matching view, through a fresh AppContext per call. Each
 * method starts from the whole set and ANDs in the caller's filter expressions. For lists it
 * optionally sorts and pages before ToList runs the query while the context is still open. Get and
 * GetView share the same sort and paging rules but take filters from different lists on the search
 * object. GetById narrows to the ID before the filters. Every method catches its own errors, logs
 * the inputs and exception, and answers an empty list or null.
 */
using RALNONO.DAO.Base;
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.DAO.RalnonoModuleRole
{
    /// <summary>
    /// Query worker for module role records and their view; each call opens its own context.
    /// </summary>
    class RalnonoModuleRoleGet : EntityBase
    {
        /// <summary>
        /// Filters in the search list are ANDed. Sorting needs OrderField and OrderDirection; paging
        /// also needs Start and Limit, and then param.Count holds the total before paging. Returns
        /// an empty list when param is null or on error.
        /// </summary>
        public List<RALNONO_MODULE_ROLE> Get(RalnonoModuleRoleSO search, CommonParam param)
        {
            List<RALNONO_MODULE_ROLE> result = new List<RALNONO_MODULE_ROLE>();

            try
            {
                // A null param returns the empty list without querying; a null search is not
                // checked and fails below, which ends in the catch.
                if (IsNotNull(param))
                {
                    using (AppContext context = new AppContext())
                    {
                        IQueryable<RALNONO_MODULE_ROLE> query = context.RALNONO_MODULE_ROLE.AsQueryable();

                        // A null or empty filter list leaves the query unfiltered, so every row is
                        // a candidate.
                        if (search.listRalnonoModuleRoleExpression != null && search.listRalnonoModuleRoleExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoModuleRoleExpression)
                            {
                                query = query.Where(item);
                            }
                        }

                        if (!String.IsNullOrWhiteSpace(search.OrderField)
                            && !String.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            // Sorting without both Start and Limit returns every sorted row and
                            // leaves param.Count untouched.
                            if (!param.Start.HasValue || !param.Limit.HasValue)
                            {
                                result = query.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                // Count of the filtered rows before paging; e.g. 25 matches with
                                // Start 20 and Limit 10 set Count to 25, and the Skip and Take
                                // below return the last 5 rows.
                                param.Count = query.Select(r => r.ID).Count();
                                query = query.OrderByProperty(search.OrderField, search.OrderDirection);
                                // Small first pages skip Skip and Take: 8 matches with Start 0 and
                                // Limit 10 return all 8 sorted rows.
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
                            // No sort means no paging either, even when Start and Limit are set,
                            // and param.Count is not written.
                            result = query.ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // param.HasException is not set here; the caller sees only the cleared list.
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                result.Clear();
            }

            return result;
        }

        /// <summary>
        /// Returns null for an id of zero or less, when no row matches the id and the filters, or on
        /// error.
        /// </summary>
        public RALNONO_MODULE_ROLE GetById(long id, RalnonoModuleRoleSO search)
        {
            RALNONO_MODULE_ROLE result = null;

            try
            {
                if (IsGreaterThanZero(id))
                {
                    using (AppContext context = new AppContext())
                    {
                        IQueryable<RALNONO_MODULE_ROLE> query = context.RALNONO_MODULE_ROLE.Where(p => p.ID == id);

                        if (search.listRalnonoModuleRoleExpression != null && search.listRalnonoModuleRoleExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoModuleRoleExpression)
                            {
                                query = query.Where(item);
                            }
                        }

                        // If several rows shared the ID, SingleOrDefault would throw and the catch
                        // would turn that into null.
                        result = query.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);
                LogSystem.Error(ex);
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Filters in the search list are ANDed. Sorting needs OrderField and OrderDirection; paging
        /// also needs Start and Limit, and then param.Count holds the total before paging. Returns
        /// an empty list when param is null or on error.
        /// </summary>
        public List<V_RALNONO_MODULE_ROLE> GetView(RalnonoModuleRoleSO search, CommonParam param)
        {
            List<V_RALNONO_MODULE_ROLE> result = new List<V_RALNONO_MODULE_ROLE>();

            try
            {
                if (IsNotNull(param))
                {
                    using (AppContext context = new AppContext())
                    {
                        IQueryable<V_RALNONO_MODULE_ROLE> query = context.V_RALNONO_MODULE_ROLE.AsQueryable();

                        // The view has its own filter list on the same search object; expressions
                        // put in the table list do not apply here.
                        if (search.listVRalnonoModuleRoleExpression != null && search.listVRalnonoModuleRoleExpression.Count > 0)
                        {
                            foreach (var item in search.listVRalnonoModuleRoleExpression)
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
                                // Same total-before-paging rule as Get; e.g. 3 view rows with
                                // Start 0 and Limit 10 set Count to 3 and take the branch that
                                // returns them unsliced.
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
                            // ToList runs the query inside the using block; returning the deferred
                            // query after the context is disposed would fail when enumerated.
                            result = query.ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                // Clear keeps a list filled before a late error, such as one raised while
                // disposing the context, from being returned.
                result.Clear();
            }

            return result;
        }
    }
}
