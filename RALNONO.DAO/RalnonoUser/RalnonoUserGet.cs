/*
 * Reads RALNONO_USER rows, opening a new AppContext for each call and narrowing the query with
 * every expression in the search object's listRalnonoUserExpression. Get adds optional sorting and
 * paging and reports the total match count through param. GetById and GetByCode narrow by ID or
 * LOGINNAME first and return at most one row. GetDicByCode runs Get with the same arguments and
 * indexes the rows by LOGINNAME. The search object is read in every method, so a null search
 * raises inside the try block and yields the empty or null result.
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

namespace RALNONO.DAO.RalnonoUser
{
    /// <summary>
    /// Read-side access to RALNONO_USER; every method catches its own exceptions, logs them and returns
    /// an empty or null result instead of throwing.
    /// </summary>
    class RalnonoUserGet : EntityBase
    {
        public List<RALNONO_USER> Get(RalnonoUserSO search, CommonParam param)
        {
            List<RALNONO_USER> result = new List<RALNONO_USER>();
            try
            {
                bool valid = true;
                // A null param stops the method before any query, and the empty list is returned.
                valid = valid && IsNotNull(param);
                if (valid)
                {
                    using (var context = new AppContext())
                    {
                        var query = context.RALNONO_USER.Where(p => true).AsQueryable();
                        if (search.listRalnonoUserExpression != null && search.listRalnonoUserExpression.Count > 0)
                        {
                            // Each expression adds another Where, so a row must satisfy all of
                            // them.
                            foreach (var searchExp in search.listRalnonoUserExpression)
                            {
                                query = query.Where(searchExp);
                            }
                        }

                        // Sorting, and with it paging, happens only when both OrderField and
                        // OrderDirection are non-blank; otherwise all matches come back unsorted
                        // and param.Count is left unchanged.
                        if (!String.IsNullOrWhiteSpace(search.OrderField) && !String.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            // Without both Start and Limit, the whole sorted result is returned
                            // and param.Count is not set.
                            if (param.Start == null || param.Limit == null)
                            {
                                result = query.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                // param.Count holds the total number of matches before Skip and
                                // Take, so the caller can size its pages.
                                param.Count = query.Select(r => r).Count();
                                query = query.OrderByProperty(search.OrderField, search.OrderDirection);

                                // Example: with 8 matches, Start 0 and Limit 10, the whole list is
                                // read; with Start 20 and Limit 10, rows 21 to 30 of the sorted
                                // set are read.
                                if (param.Count <= param.Limit && (param.Start == 0))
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
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                // On any error the caller gets an empty list, the same as when nothing matches.
                result.Clear();
            }
            return result;
        }

        public RALNONO_USER GetById(long id, RalnonoUserSO search)
        {
            RALNONO_USER result = null;
            try
            {
                bool valid = true;
                // An id of zero or less returns null without opening a context.
                valid = valid && IsGreaterThanZero(id);
                if (valid)
                {
                    using (var context = new AppContext())
                    {
                        var query = context.RALNONO_USER.Where(p => p.ID == id).AsQueryable();
                        if (search.listRalnonoUserExpression != null && search.listRalnonoUserExpression.Count > 0)
                        {
                            foreach (var searchExp in search.listRalnonoUserExpression)
                            {
                                query = query.Where(searchExp);
                            }
                        }

                        // SingleOrDefault gives null when no row passes the filters; more than one
                        // row throws, which the catch block turns into null.
                        result = query.SingleOrDefault();
                    }

                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public RALNONO_USER GetByCode(string code, RalnonoUserSO search)
        {
            RALNONO_USER result = null;
            try
            {
                bool valid = true;
                // A null or empty login name returns null without opening a context.
                valid = valid && IsNotNullOrEmpty(code);
                if (valid)
                {
                    using (var context = new AppContext())
                    {
                        var query = context.RALNONO_USER.Where(p => p.LOGINNAME == code).AsQueryable();
                        if (search.listRalnonoUserExpression != null && search.listRalnonoUserExpression.Count > 0)
                        {
                            foreach (var searchExp in search.listRalnonoUserExpression)
                            {
                                query = query.Where(searchExp);
                            }
                        }

                        // If several rows share this LOGINNAME, SingleOrDefault throws and the
                        // catch block returns null.
                        result = query.SingleOrDefault();
                    }

                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public Dictionary<string, RALNONO_USER> GetDicByCode(RalnonoUserSO search, CommonParam param)
        {
            Dictionary<string, RALNONO_USER> result = new Dictionary<string, RALNONO_USER>();
            try
            {
                // Get's rules carry over: a null param yields an empty dictionary, and sorting and
                // paging limit which rows are indexed.
                var data = Get(search, param);
                if (data != null)
                {
                    foreach (var item in data)
                    {
                        // When login names repeat, the first row in the returned order is kept and
                        // later ones are dropped.
                        if (!result.ContainsKey(item.LOGINNAME))
                        {
                            result.Add(item.LOGINNAME, item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }
    }
}
