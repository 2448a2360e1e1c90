/*
 * Reads RALNONO_APPLICATION rows using a RalnonoApplicationSO, whose list of expressions is
 * applied as successive Where filters, so every condition must hold. Get also sorts and pages
 * using the SO order fields and the CommonParam start and limit. GetById and GetByCode first
 * narrow to one key and then apply the same filters. GetDicByCode builds on Get to key the results
 * by APPLICATION_CODE. Each method opens its own AppContext and, on an exception, logs its inputs
 * and returns an empty list, an empty dictionary or null.
 */
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RALNONO.DAO.Base;

namespace RALNONO.DAO.RalnonoApplication
{
    class RalnonoApplicationGet : EntityBase
    {
        public List<RALNONO_APPLICATION> Get(RalnonoApplicationSO search, CommonParam param)
        {
            List<RALNONO_APPLICATION> result = new List<RALNONO_APPLICATION>();
            try
            {
                bool valid = true;
                // Only param is checked; a null search is dereferenced below, and the resulting
                // exception is caught and turned into an empty list.
                valid = valid && IsNotNull(param);
                if (valid)
                {
                    using (AppContext context = new AppContext())
                    {
                        var query = context.RALNONO_APPLICATION.AsQueryable();
                        // Each expression adds another Where, so they combine as AND; a null or
                        // empty list leaves the query unfiltered.
                        if (search.listRalnonoApplicationExpression != null && search.listRalnonoApplicationExpression.Count > 0)
                        {
                            foreach (var expression in search.listRalnonoApplicationExpression)
                            {
                                query = query.Where(expression);
                            }
                        }
                        // Ordering and paging happen only when both OrderField and OrderDirection
                        // are non-blank; otherwise the whole filtered set is returned in database
                        // order and param.Count is left untouched.
                        if (!String.IsNullOrWhiteSpace(search.OrderField) && !String.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            // Without both Start and Limit, the sorted set is returned in full and
                            // no total count is computed.
                            if (param.Start == null || param.Limit == null)
                                result = ReflectionQueryable.OrderByProperty<RALNONO_APPLICATION>(query, search.OrderField, search.OrderDirection).ToList();
                            else
                            {
                                // The count is taken before ordering and paging, so it is the
                                // total number of filtered rows rather than the size of the page.
                                param.Count = query.Select(r => r).Count();
                                query = ReflectionQueryable.OrderByProperty<RALNONO_APPLICATION>(query, search.OrderField, search.OrderDirection);
                                // Skip/Take is used when there is more than one page or the start
                                // is past zero. For example, Count 25, Limit 10, Start 0 returns
                                // rows 1 to 10, while Count 8, Limit 10, Start 0 returns all 8
                                // rows directly.
                                if (param.Count > param.Limit || param.Start != 0)
                                {
                                    result = query.Skip(param.Start.Value).Take(param.Limit.Value).ToList();
                                }
                                else
                                {
                                    result = query.ToList();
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
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                // On failure the caller gets an empty list, which looks the same as a search with
                // no matches.
                result.Clear();
            }
            return result;
        }

        public RALNONO_APPLICATION GetById(long id, RalnonoApplicationSO search)
        {
            RALNONO_APPLICATION result = null;
            try
            {
                bool valid = true;
                // When this check fails, no query runs and null is returned.
                valid = valid && IsGreaterThanZero(id);
                if (valid)
                {
                    using (AppContext ctx = new AppContext())
                    {
                        // The ID filter comes first and the SO expressions are added after it, so
                        // a row that exists but fails any expression also yields null.
                        var query = ctx.RALNONO_APPLICATION.Where(p => p.ID == id).AsQueryable();
                        if (search.listRalnonoApplicationExpression != null && search.listRalnonoApplicationExpression.Count > 0)
                        {
                            foreach (var expression in search.listRalnonoApplicationExpression)
                            {
                                query = query.Where(expression);
                            }
                        }
                        // SingleOrDefault throws if more than one row matches; the catch then logs
                        // the error and returns null.
                        result = query.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(
                    LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) +
                    LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
        public RALNONO_APPLICATION GetByCode(string code, RalnonoApplicationSO search)
        {
            RALNONO_APPLICATION result = null;
            try
            {
                bool valid = true;
                valid = valid && IsNotNullOrEmpty(code);
                if (valid)
                {
                    using (AppContext ctx = new AppContext())
                    {
                        // Matching on APPLICATION_CODE is an exact equality, combined with the
                        // same SO filters as GetById.
                        var query = ctx.RALNONO_APPLICATION.AsQueryable().Where(p => p.APPLICATION_CODE == code);
                        if (search.listRalnonoApplicationExpression != null && search.listRalnonoApplicationExpression.Count > 0)
                        {
                            foreach (var expression in search.listRalnonoApplicationExpression)
                            {
                                query = query.Where(expression);
                            }
                        }
                        // If several rows share the code after filtering, SingleOrDefault throws
                        // and the catch returns null rather than picking one of them.
                        result = query.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(
                            LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) +
                            LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
        public Dictionary<string, RALNONO_APPLICATION> GetDicByCode(RalnonoApplicationSO search, CommonParam param)
        {
            Dictionary<string, RALNONO_APPLICATION> result = new Dictionary<string, RALNONO_APPLICATION>();
            try
            {
                // This reuses Get's ordering and paging, so when Start and Limit are set, only
                // that page ends up in the dictionary.
                List<RALNONO_APPLICATION> listData = this.Get(search, param);
                if (listData != null)
                {
                    foreach (var item in listData)
                    {
                        // With duplicate codes, the first row in Get's order wins and later rows
                        // are dropped. A null APPLICATION_CODE makes ContainsKey throw, so the
                        // catch returns an empty dictionary.
                        if (!result.ContainsKey(item.APPLICATION_CODE))
                        {
                            result.Add(item.APPLICATION_CODE, item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(
                    LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) +
                    LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }
    }
}
