/*
 * Reads RALNONO_AUTHOR_SYSTEM rows, opening a new AppContext for each query. A
 * RalnonoAuthorSystemSO supplies filter expressions that are all applied to the query, plus an
 * optional order field and direction. A CommonParam supplies Start and Limit for paging and
 * receives the total count. GetById and GetByCode narrow to one key before applying the same
 * filters, and GetDicByCode builds on Get. Each method logs a failure and returns an empty or null
 * result instead of throwing.
 */
using RALNONO.DAO.Base;
using RALNONO.DAO.StagingObject;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.DAO.RalnonoAuthorSystem
{
    class RalnonoAuthorSystemGet : Inventec.Core.EntityBase
    {
        /// <summary>
        /// Returns an empty list when param is null. search must not be null: a null search raises
        /// an exception that the catch turns into an empty list.
        /// </summary>
        public List<RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM> Get(RalnonoAuthorSystemSO search, Inventec.Core.CommonParam param)
        {
            List<RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM> result = new List<RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM>();
            try
            {
                bool valid = true;
                valid = valid && IsNotNull(param);
                if (valid)
                {
                    using (var context = new AppContext())
                    {
                        // Rows are read without change tracking. Each added expression narrows the
                        // result further, so a row must satisfy every filter to be returned.
                        var query = context.RALNONO_AUTHOR_SYSTEM.AsNoTracking().AsQueryable();

                        if (search.listRalnonoAuthorSystemExpression != null && search.listRalnonoAuthorSystemExpression.Count > 0)
                        {
                            foreach (var expression in search.listRalnonoAuthorSystemExpression)
                            {
                                query = query.Where(expression);
                            }
                        }

                        // Ordering and paging apply only when both OrderField and OrderDirection
                        // are set. Otherwise the whole filtered set is returned unordered and
                        // param.Count is left unchanged.
                        if (!String.IsNullOrWhiteSpace(search.OrderField) && !String.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            // With no Start or Limit, the whole ordered set is returned and
                            // param.Count is not set.
                            if (param.Start == null || param.Limit == null)
                            {
                                result = query.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                // The total is counted before Skip/Take, so param.Count reports
                                // every matching row, not only the current page.
                                param.Count = query.Select(r => r).Count();
                                query = query.OrderByProperty(search.OrderField, search.OrderDirection);
                                // A first page that already holds every row skips Skip/Take.
                                // Example: Count 25, Start 20, Limit 10 goes to the else branch,
                                // skips 20 rows and returns the last 5.
                                if (param.Count <= (int)param.Limit && param.Start == 0)
                                {
                                    result = query.ToList();
                                }
                                else
                                {
                                    result = query.Skip((int)param.Start).Take((int)param.Limit).ToList();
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
                LogSystem.Error(ex);
                // Empties the result so that a failure always yields an empty list.
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// Returns null when id is not above zero, when no row matches, or when an error occurs.
        /// The search filters can also turn an existing row into null; a null search ends in the
        /// catch and returns null.
        /// </summary>
        public RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM GetById(long id, RalnonoAuthorSystemSO search)
        {
            RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM result = null;
            try
            {
                bool valid = true;
                valid = valid && IsGreaterThanZero(id);
                if (valid)
                {
                    using (var context = new AppContext())
                    {
                        var query = context.RALNONO_AUTHOR_SYSTEM.AsQueryable().Where(p => p.ID == id);
                        if (search.listRalnonoAuthorSystemExpression != null && search.listRalnonoAuthorSystemExpression.Count > 0)
                        {
                            foreach (var expression in search.listRalnonoAuthorSystemExpression)
                            {
                                query = query.Where(expression);
                            }
                        }
                        // SingleOrDefault throws if more than one row matches; the catch then logs
                        // the failure and returns null.
                        result = query.SingleOrDefault();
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

        /// <summary>
        /// code must be non-null and non-empty. If several rows share the code, SingleOrDefault
        /// throws and the catch returns null.
        /// </summary>
        public RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM GetByCode(string code, RalnonoAuthorSystemSO search)
        {
            RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM result = null;
            try
            {
                bool valid = true;
                valid = valid && this.IsNotNullOrEmpty(code);
                if (valid)
                {
                    using (var context = new AppContext())
                    {
                        var query = context.RALNONO_AUTHOR_SYSTEM.AsQueryable().Where(p => p.AUTHOR_SYSTEM_CODE == code);
                        if (search.listRalnonoAuthorSystemExpression != null && search.listRalnonoAuthorSystemExpression.Count > 0)
                        {
                            foreach (var expression in search.listRalnonoAuthorSystemExpression)
                            {
                                query = query.Where(expression);
                            }
                        }
                        result = query.SingleOrDefault();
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

        /// <summary>
        /// Keys rows by AUTHOR_SYSTEM_CODE using Get, so the same filters, ordering and paging
        /// apply and param.Count is set in the same way.
        /// </summary>
        public Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM> GetDicByCode(RalnonoAuthorSystemSO search, Inventec.Core.CommonParam param)
        {
            Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM> result = new Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM>();
            try
            {
                List<RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM> listData = this.Get(search, param);
                if (listData != null)
                {
                    foreach (RALNONO.EFMODEL.DataModels.RALNONO_AUTHOR_SYSTEM data in listData)
                    {
                        // The first row for each code is kept. When ordering is set, that order
                        // decides which duplicate survives. A null code makes the dictionary
                        // throw, and the catch then returns an empty dictionary.
                        if (!result.ContainsKey(data.AUTHOR_SYSTEM_CODE))
                        {
                            result.Add(data.AUTHOR_SYSTEM_CODE, data);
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
