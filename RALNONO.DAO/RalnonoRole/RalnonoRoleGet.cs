/*
 * Reads RALNONO_ROLE rows from a fresh AppContext on each call, narrowing the query by every
 * expression in the search object's listRalnonoRoleExpression. Get handles optional ordering and
 * paging and writes the total match count back into the CommonParam. GetById and GetByCode fetch
 * at most one row. GetDicByCode builds on Get to key the results by ROLE_CODE. Each method catches
 * exceptions, logs its inputs, and returns an empty collection or null.
 */
using RALNONO.DAO.Base;
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RALNONO.DAO.RalnonoRole
{
    class RalnonoRoleGet : Inventec.Core.EntityBase
    {
        public List<RALNONO_ROLE> Get(RalnonoRoleSO search, CommonParam param)
        {
            List<RALNONO_ROLE> result = new List<RALNONO_ROLE>();
            try
            {

                // Without a param the query never runs and an empty list is returned.
                if (this.IsNotNull(param))
                {

                    using (var context = new AppContext())
                    {
                        var query = context.RALNONO_ROLE.AsQueryable();

                        // Each expression is chained with Where, so a row must satisfy all of
                        // them.
                        if (search.listRalnonoRoleExpression != null && search.listRalnonoRoleExpression.Count > 0)
                        {
                            foreach (var dynamicExpression in search.listRalnonoRoleExpression)
                            {
                                query = query.Where(dynamicExpression);
                            }
                        }

                        if (!String.IsNullOrWhiteSpace(search.OrderField) && !String.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            // Paging needs both Start and Limit. If either is null, every matching
                            // row is returned in the requested order and param.Count is left
                            // untouched.
                            if (param.Start == null || param.Limit == null) result = query.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            else
                            {
                                // The count runs before ordering and paging, so it reports the
                                // full match total. For example, 25 matching rows with Start 0 and
                                // Limit 10 set Count to 25 and return the first 10 ordered rows.
                                param.Count = query.Select(r => r).Count();
                                query = query.OrderByProperty(search.OrderField, search.OrderDirection);
                                // When everything fits on the first page, such as Count 8 with
                                // Limit 10 and Start 0, the Skip/Take step is skipped and all rows
                                // are loaded.
                                if (param.Count <= param.Limit && param.Start == 0) result = query.ToList();
                                else result = query.Skip(param.Start.Value).Take(param.Limit.Value).ToList();
                            }
                        }
                        else
                        {
                            // Without both an order field and a direction, paging is ignored,
                            // param.Count is not set, and rows come back in whatever order the
                            // database gives.
                            result = query.ToList();
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                // Clearing discards any partial result, so callers see an empty list on failure.
                result.Clear();
            }

            return result;
        }

        public RALNONO_ROLE GetById(long id, RalnonoRoleSO search)
        {
            RALNONO_ROLE result = null;
            try
            {


                // IDs of zero or less return null without querying.
                if (this.IsGreaterThanZero(id))
                {

                    using (var context = new AppContext())
                    {
                        var query = context.RALNONO_ROLE.Where(p => p.ID == id);

                        if (search.listRalnonoRoleExpression != null && search.listRalnonoRoleExpression.Count > 0)
                        {
                            foreach (var dynamicExpression in search.listRalnonoRoleExpression)
                            {
                                query = query.Where(dynamicExpression);
                            }
                        }

                        // SingleOrDefault throws if more than one row matches, and the catch below
                        // turns that into a null result.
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

        public RALNONO_ROLE GetByCode(string code, RalnonoRoleSO search)
        {
            RALNONO_ROLE result = null;
            try
            {
                if (this.IsNotNullOrEmpty(code))
                {
                    using (var context = new AppContext())
                    {
                        var query = context.RALNONO_ROLE.Where(p => p.ROLE_CODE == code);

                        if (search.listRalnonoRoleExpression != null && search.listRalnonoRoleExpression.Count > 0)
                        {
                            foreach (var dynamicExpression in search.listRalnonoRoleExpression)
                            {
                                query = query.Where(dynamicExpression);
                            }
                        }

                        // As in GetById, several rows with this code end in a logged error and a
                        // null result.
                        result = query.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);
                LogSystem.Error(ex);
                result = null;
            }

            return result;
        }

        public Dictionary<string, RALNONO_ROLE> GetDicByCode(RalnonoRoleSO search, CommonParam param)
        {
            Dictionary<string, RALNONO_ROLE> result = new Dictionary<string, RALNONO_ROLE>();
            try
            {
                // Ordering and paging from search and param still apply, so when paging is active
                // the dictionary holds only the current page.
                var data = Get(search, param);
                if (data != null)
                {
                    foreach (var item in data)
                    {
                        // When two rows share a ROLE_CODE, the first one returned by Get is kept
                        // and later ones are dropped.
                        if (!result.ContainsKey(item.ROLE_CODE))
                        {
                            result.Add(item.ROLE_CODE, item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                result.Clear();
            }

            return result;
        }
    }
}
