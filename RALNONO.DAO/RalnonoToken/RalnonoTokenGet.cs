/*
 * Reads RALNONO_TOKEN rows through a fresh AppContext per call, narrowing each query with the
 * caller's expression list from RalnonoTokenSO. Get adds optional ordering and paging driven by
 * CommonParam, while GetById and GetByCode expect at most one match. GetDicByCode builds on Get to
 * key its rows by TOKEN_CODE. Every method logs its inputs and the exception on failure and
 * returns an empty or null result instead of throwing.
 */
using RALNONO.DAO.Base;
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.DAO.RalnonoToken
{
    class RalnonoTokenGet : EntityBase
    {
        /// <summary>
        /// Filters in search.listRalnonoTokenExpression are ANDed together. A null param returns an
        /// empty list without touching the database. On any error the list is cleared, so callers
        /// see an empty result rather than an exception.
        /// </summary>
        public List<RALNONO_TOKEN> Get(RalnonoTokenSO search, CommonParam param)
        {
            // Created up front so the catch block can clear it; every path returns a list, never
            // null.
            List<RALNONO_TOKEN> result = new List<RALNONO_TOKEN>();
            try
            {
                if (IsNotNull(param))
                {
                    using (AppContext context = new AppContext())
                    {
                        // The query is deferred: filters and ordering are composed onto it and
                        // only run at ToList or Count. A null search throws here and ends up as an
                        // empty list via the catch.
                        IQueryable<RALNONO_TOKEN> raw = from r in context.RALNONO_TOKEN select r;
                        if (search.listRalnonoTokenExpression != null && search.listRalnonoTokenExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoTokenExpression)
                            {
                                raw = raw.Where(item);
                            }
                        }

                        // Paging happens only together with ordering; without both OrderField and
                        // OrderDirection every matching row is returned and param.Count is left
                        // unchanged.
                        if (!String.IsNullOrWhiteSpace(search.OrderField) && !String.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            if (param.Start == null || param.Limit == null)
                            {
                                result = raw.OrderByProperty<RALNONO_TOKEN>(search.OrderField, search.OrderDirection).ToList<RALNONO_TOKEN>();
                            }
                            else
                            {
                                // Total match count before paging, handed back to the caller
                                // through param.
                                param.Count = raw.Select(r => r).Count();
                                raw = raw.OrderByProperty<RALNONO_TOKEN>(search.OrderField, search.OrderDirection);
                                // Example: Count 8, Start 0, Limit 10 returns all 8 rows directly;
                                // Count 25, Start 20, Limit 10 skips 20 and takes the remaining 5.
                                if (param.Count <= param.Limit && param.Start == 0)
                                {
                                    result = raw.ToList<RALNONO_TOKEN>();
                                }
                                else
                                {
                                    result = raw.Skip(param.Start ?? 0).Take(param.Limit ?? 0).ToList<RALNONO_TOKEN>();
                                }
                            }
                        }
                        else
                        {
                            result = raw.ToList<RALNONO_TOKEN>();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);

                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }


        /// <summary>
        /// Returns null without querying when id fails IsGreaterThanZero; a row that exists but
        /// fails one of the extra filters also yields null.
        /// </summary>
        public RALNONO_TOKEN GetById(long id, RalnonoTokenSO search)
        {
            RALNONO_TOKEN result = null;

            try
            {
                if (IsGreaterThanZero(id))
                {
                    using (AppContext context = new AppContext())
                    {
                        IQueryable<RALNONO_TOKEN> raw = from r in context.RALNONO_TOKEN where r.ID == id select r;

                        if (search.listRalnonoTokenExpression != null && search.listRalnonoTokenExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoTokenExpression)
                            {
                                raw = raw.Where(item);
                            }
                        }
                        // SingleOrDefault gives null for no match and throws for more than one;
                        // that throw is caught below and also becomes null.
                        result = raw.SingleOrDefault();

                    }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);

                LogSystem.Error(ex);
                result = null;
            }

            return result;
        }


        public RALNONO_TOKEN GetByCode(string code, RalnonoTokenSO search)
        {
            RALNONO_TOKEN result = null;
            try
            {
                if (IsNotNullOrEmpty(code))
                {
                    using (AppContext context = new AppContext())
                    {
                        var raw = from p in context.RALNONO_TOKEN where p.TOKEN_CODE == code select p;
                        if (search.listRalnonoTokenExpression != null && search.listRalnonoTokenExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoTokenExpression)
                            {
                                raw = raw.Where(item);
                            }
                        }
                        // If the filters leave two tokens with this code, SingleOrDefault throws
                        // and the catch returns null, so duplicates look like a missing code.
                        result = raw.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.Error);

                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public Dictionary<string, RALNONO_TOKEN> GetDicByCode(RalnonoTokenSO search, CommonParam param)
        {
            Dictionary<string, RALNONO_TOKEN> result = new Dictionary<string, RALNONO_TOKEN>();
            try
            {
                // Reuses Get, so the same filters, ordering and paging apply, and an error inside
                // Get already arrives here as an empty list.
                var data = this.Get(search, param);
                if (data != null)
                {
                    foreach (RALNONO_TOKEN item in data)
                    {
                        // The first row wins for a repeated TOKEN_CODE, following Get's ordering.
                        // A null TOKEN_CODE makes the dictionary throw, and the catch empties the
                        // whole result.
                        if (!result.ContainsKey(item.TOKEN_CODE))
                        {
                            result.Add(item.TOKEN_CODE, item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.Error);
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }
    }
}
