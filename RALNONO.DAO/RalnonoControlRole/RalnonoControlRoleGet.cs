/*
 * Reads RALNONO_CONTROL_ROLE rows, opening a new AppContext for each call and narrowing the query
 * by each expression in the search object's list. Get adds ordering and paging from CommonParam
 * and writes the total match count back into param, while GetById fetches one row by ID. Errors
 * are logged and swallowed, so a failure returns an empty list or null.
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
        /// A null param returns an empty list without querying. Search itself is not checked, so a
        /// null search fails inside the try and ends in the catch.
        /// </summary>
        public List<RALNONO_CONTROL_ROLE> Get(RalnonoControlRoleSO search, CommonParam param)
        {
            List<RALNONO_CONTROL_ROLE> result = new List<RALNONO_CONTROL_ROLE>();
            try
            {
                bool valid = true;

                valid = valid && IsNotNull(param);
                if (valid)
                {
                    using (AppContext ct = new AppContext())
                    {
                        IQueryable<RALNONO_CONTROL_ROLE> query = ct.RALNONO_CONTROL_ROLE.AsQueryable();

                        if (search.listRalnonoControlRoleExpression != null && search.listRalnonoControlRoleExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoControlRoleExpression)
                            {
                                query = query.Where(item);
                            }
                        }

                        // Ordering and paging apply only when both OrderField and OrderDirection
                        // are non-blank. Otherwise every matching row is returned with no ordering
                        // applied, and param.Count is left unchanged.
                        if (!String.IsNullOrWhiteSpace(search.OrderField) && !String.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            if (!param.Start.HasValue || !param.Limit.HasValue)
                            {
                                result = query.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                // Example: with 45 matches, Start 20 and Limit 20, param.Count
                                // becomes 45 and rows 21 to 40 of the ordered result come back.
                                // With 15 matches, Start 0 and Limit 20, all 15 come back without
                                // Skip and Take.
                                param.Count = query.Select(r => r).Count();
                                query = query.OrderByProperty(search.OrderField, search.OrderDirection);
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
                // Clearing makes a failure return an empty list, the same as no match, so only the
                // logs tell the two apart.
                result.Clear();
            }
            return result;
        }

        public RALNONO_CONTROL_ROLE GetById(long id, RalnonoControlRoleSO search)
        {
            RALNONO_CONTROL_ROLE result = null;
            try
            {
                bool valid = true;

                // When IsGreaterThanZero rejects the id, no context is opened and null is
                // returned.
                valid = valid && IsGreaterThanZero(id);
               
                if (valid)
                {
                    using (AppContext ct = new AppContext())
                    {
                        IQueryable<RALNONO_CONTROL_ROLE> query = ct.RALNONO_CONTROL_ROLE.Where(p => p.ID == id).AsQueryable();

                        if (search.listRalnonoControlRoleExpression != null && search.listRalnonoControlRoleExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoControlRoleExpression)
                            {
                                query = query.Where(item);
                            }
                        }
                        // The result is null when no row has this ID or when the search
                        // expressions filter it out. A second match would make SingleOrDefault
                        // throw, and the catch also turns that into null.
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
