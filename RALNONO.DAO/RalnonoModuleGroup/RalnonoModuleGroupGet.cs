/*
 * Reads module group rows through a fresh AppContext per call, building an IQueryable from the
 * caller's filter expressions and then sorting and paging it before it runs. Get serves lists and
 * fills param.Count for paged calls. GetById narrows to one ID first and then applies the same
 * filters. Both catch every error themselves, log the inputs and the exception, and answer an
 * empty list or null instead of throwing.
 */
using RALNONO.DAO.Base;
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.DAO.RalnonoModuleGroup
{
    /// <summary>
    /// Query worker for module group records; each call opens its own context.
    /// </summary>
    class RalnonoModuleGroupGet : EntityBase
    {
        /// <summary>
        /// Filters in the search list are ANDed. Sorting needs OrderField and OrderDirection; paging
        /// also needs Start and Limit, and then param.Count holds the total before paging. Returns
        /// an empty list when param is null or on error.
        /// </summary>
        public List<RALNONO_MODULE_GROUP> Get(RalnonoModuleGroupSO search, CommonParam param)
        {
            List<RALNONO_MODULE_GROUP> result = new List<RALNONO_MODULE_GROUP>();

            try
            {
                // A null param skips the query entirely and returns the empty list; a null search
                // is not checked and fails on the next lines, ending in the catch below.
                if (IsNotNull(param))
                {
                    using (AppContext context = new AppContext())
                    {
                        IQueryable<RALNONO_MODULE_GROUP> query = context.RALNONO_MODULE_GROUP.AsQueryable();

                        if (search.listRalnonoModuleGroupExpression != null && search.listRalnonoModuleGroupExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoModuleGroupExpression)
                            {
                                query = query.Where(item);
                            }
                        }

                        if (!String.IsNullOrWhiteSpace(search.OrderField)
                            && !String.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            // Without both paging values the whole sorted set is returned and
                            // param.Count is left as it was.
                            if (!param.Start.HasValue || !param.Limit.HasValue)
                            {
                                result = query.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                // Counted after the filters but before Skip and Take, so callers
                                // get the full match total; e.g. 25 matches with Start 10 and
                                // Limit 10 set Count to 25 and return rows 11 to 20.
                                param.Count = query.Select(r => r.ID).Count();
                                query = query.OrderByProperty(search.OrderField, search.OrderDirection);
                                // When everything fits on the first page, e.g. 8 matches with
                                // Start 0 and Limit 10, the sorted query runs without Skip and
                                // Take.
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
                            // With no sort, Start and Limit are ignored and param.Count is not
                            // set, so every filtered row comes back.
                            result = query.ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Nothing here sets param.HasException; a failure shows up only as this log entry
                // and the cleared list.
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
        public RALNONO_MODULE_GROUP GetById(long id, RalnonoModuleGroupSO search)
        {
            RALNONO_MODULE_GROUP result = null;

            try
            {
                if (IsGreaterThanZero(id))
                {
                    using (AppContext context = new AppContext())
                    {
                        IQueryable<RALNONO_MODULE_GROUP> query = context.RALNONO_MODULE_GROUP.Where(p => p.ID == id);

                        if (search.listRalnonoModuleGroupExpression != null && search.listRalnonoModuleGroupExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoModuleGroupExpression)
                            {
                                query = query.Where(item);
                            }
                        }

                        // Runs before the context is disposed; SingleOrDefault throws if more than
                        // one row shares the ID, which lands in the catch and gives null.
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
