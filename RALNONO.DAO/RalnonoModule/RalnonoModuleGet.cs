/*
 * Reads rows of the RALNONO_MODULE table and the V_RALNONO_MODULE view. Each call opens its own
 * AppContext, builds an IQueryable, narrows it with every expression in the search object's list,
 * and materialises the result before the context is disposed. The list methods share sort and
 * paging rules: OrderField and OrderDirection from RalnonoModuleSO, Start and Limit from
 * CommonParam, and they write the total match count back into param.Count when paging. Errors are
 * logged with the traced inputs and turned into an empty list or null instead of being thrown.
 */
using RALNONO.DAO.Base;
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.DAO.RalnonoModule
{
    class RalnonoModuleGet : EntityBase
    {
        /// <summary>
        /// Returns the matching rows, or an empty list when IsNotNull(param) fails or any step
        /// throws.
        /// </summary>
        public List<RALNONO_MODULE> Get(RalnonoModuleSO search, CommonParam param)
        {
            List<RALNONO_MODULE> result = new List<RALNONO_MODULE>();

            try
            {
                if (IsNotNull(param))
                {
                    using (AppContext context = new AppContext())
                    {
                        IQueryable<RALNONO_MODULE> query = context.RALNONO_MODULE.AsQueryable();

                        // The filters are chained, so a row must satisfy all of them; a null or
                        // empty list leaves the whole table in the query.
                        if (search.listRalnonoModuleExpression != null && search.listRalnonoModuleExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoModuleExpression)
                            {
                                query = query.Where(item);
                            }
                        }

                        // Sorting and paging apply only when both order values are non-blank.
                        // Otherwise the else branch returns every filtered row unsorted and leaves
                        // param.Count unchanged.
                        if (!String.IsNullOrWhiteSpace(search.OrderField)
                            && !String.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            // If either Start or Limit is missing, the rows are sorted but every
                            // row is returned.
                            if (!param.Start.HasValue || !param.Limit.HasValue)
                            {
                                result = query.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                // The total is counted on the filtered query before Skip/Take, so
                                // callers get the full match count rather than the page size.
                                param.Count = query.Select(r => r.ID).Count();
                                query = query.OrderByProperty(search.OrderField, search.OrderDirection);
                                // Example: Count 8, Limit 10, Start 0 returns all 8 rows without
                                // Skip/Take. Count 25, Start 10, Limit 10 returns rows 11 to 20 in
                                // sort order.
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
                            result = query.ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                // The list may already hold rows when the exception occurs, so it is emptied to
                // return nothing rather than partial data.
                result.Clear();
            }

            return result;
        }

        /// <summary>
        /// Looks up one row by ID and adds the search expressions as further conditions, so a row
        /// that fails any of them yields null.
        /// </summary>
        public RALNONO_MODULE GetById(long id, RalnonoModuleSO search)
        {
            RALNONO_MODULE result = null;

            try
            {
                // An id that fails this guard skips the database and returns null.
                if (IsGreaterThanZero(id))
                {
                    using (AppContext context = new AppContext())
                    {
                        IQueryable<RALNONO_MODULE> query = context.RALNONO_MODULE.Where(p => p.ID == id);

                        if (search.listRalnonoModuleExpression != null && search.listRalnonoModuleExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoModuleExpression)
                            {
                                query = query.Where(item);
                            }
                        }

                        // SingleOrDefault gives null when nothing matches; it throws if more than
                        // one row matches, and the catch turns that into null.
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
        /// Same filtering, sorting and paging rules as Get, applied to the view; the view filters
        /// come from listVRalnonoModuleExpression.
        /// </summary>
        public List<V_RALNONO_MODULE> GetView(RalnonoModuleSO search, CommonParam param)
        {
            List<V_RALNONO_MODULE> result = new List<V_RALNONO_MODULE>();

            try
            {
                if (IsNotNull(param))
                {
                    using (AppContext context = new AppContext())
                    {
                        IQueryable<V_RALNONO_MODULE> query = context.V_RALNONO_MODULE.AsQueryable();

                        if (search.listVRalnonoModuleExpression != null && search.listVRalnonoModuleExpression.Count > 0)
                        {
                            foreach (var item in search.listVRalnonoModuleExpression)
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
                                // As in Get, param.Count holds the filtered total before the page
                                // is cut.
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
                            result = query.ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                // Cleared so a failure returns an empty list, not a partly filled one.
                result.Clear();
            }

            return result;
        }

        /// <summary>
        /// The same lookup as GetById, run against the view and filtered by
        /// listVRalnonoModuleExpression.
        /// </summary>
        public V_RALNONO_MODULE GetViewById(long id, RalnonoModuleSO search)
        {
            V_RALNONO_MODULE result = null;

            try
            {
                if (IsGreaterThanZero(id))
                {
                    using (AppContext context = new AppContext())
                    {
                        IQueryable<V_RALNONO_MODULE> query = context.V_RALNONO_MODULE.Where(p => p.ID == id);

                        if (search.listVRalnonoModuleExpression != null && search.listVRalnonoModuleExpression.Count > 0)
                        {
                            foreach (var item in search.listVRalnonoModuleExpression)
                            {
                                query = query.Where(item);
                            }
                        }

                        // As in GetById, no match or an exception both end as null.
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
    }
}
