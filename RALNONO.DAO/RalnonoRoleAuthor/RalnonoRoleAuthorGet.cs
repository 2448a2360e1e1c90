/*
 * Reads role-author rows for a caller-supplied set of filter expressions. Get builds an untracked
 * query and applies each expression from the search object in turn. It sorts and pages only when
 * both an order field and a direction are given, and paging also writes the total match count back
 * into param. GetById combines an ID filter with the same expressions and returns at most one row.
 * Both methods log and swallow exceptions, returning an empty list or null.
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

namespace RALNONO.DAO.RalnonoRoleAuthor
{
    class RalnonoRoleAuthorGet : EntityBase
    {
        public RalnonoRoleAuthorGet()
            : base()
        {

        }

        public List<RALNONO_ROLE_AUTHOR> Get(RalnonoRoleAuthorSO search, CommonParam param)
        {
            // Starts non-null, so callers always get a list, even when param is null or the query
            // fails.
            List<RALNONO_ROLE_AUTHOR> result = new List<RALNONO_ROLE_AUTHOR>();
            try
            {
                bool valid = true;
                valid = valid && IsNotNull(param);
                if (valid)
                {
                    using (var ctx = new AppContext())
                    {
                        var query = ctx.RALNONO_ROLE_AUTHOR.AsNoTracking().AsQueryable();
                        if (search.listRalnonoRoleAuthorExpression != null && search.listRalnonoRoleAuthorExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoRoleAuthorExpression)
                            {
                                // Each expression narrows the query further, so all of them must
                                // hold for a row to be returned.
                                query = query.Where(item);
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(search.OrderField) && !string.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            // Without both Start and Limit, the sorted result is returned whole
                            // and param.Count is left untouched.
                            if (!(param.Start.HasValue && param.Limit.HasValue))
                            {
                                result = query.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                // Counted before paging, so param.Count reflects all matching
                                // rows, not the size of the returned page.
                                param.Count = query.Select(s => s).Count();
                                query = query.OrderByProperty(search.OrderField, search.OrderDirection);
                                // With Start 0, Limit 10 and 7 matches, everything is returned
                                // without Skip/Take. With Start 20 and Limit 10, rows 21 to 30 of
                                // the sorted list come back.
                                if (param.Count <= param.Limit && 0 == param.Start.Value)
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
                            // Without a complete sort spec, Start and Limit are ignored and all
                            // matching rows are returned.
                            result = query.ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                // Clearing drops any partially assigned result, so a failure yields an empty list.
                result.Clear();
            }
            return result;
        }

        public RALNONO_ROLE_AUTHOR GetById(long id, RalnonoRoleAuthorSO search)
        {
            RALNONO_ROLE_AUTHOR result = null;
            try
            {
                bool valid = true;
                valid = valid && this.IsGreaterThanZero(id);
                if (valid)
                {
                    using (var ctx = new AppContext())
                    {
                        // The ID filter comes first, so the extra expressions can only narrow it
                        // further. If they exclude the row, null is returned.
                        var query = ctx.RALNONO_ROLE_AUTHOR.Where(p => p.ID == id).AsQueryable();
                        if (search.listRalnonoRoleAuthorExpression != null && search.listRalnonoRoleAuthorExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoRoleAuthorExpression)
                            {
                                query = query.Where(item);
                            }
                        }
                        // SingleOrDefault throws on more than one match, and that exception ends
                        // in the catch, which returns null.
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
