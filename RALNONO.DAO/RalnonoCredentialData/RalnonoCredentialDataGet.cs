/*
 * Reads credential data rows from the database, opening a new AppContext for each call and
 * narrowing each query with the caller's filter expressions from the search object. Get builds the
 * filtered query, then may sort and page it using the CommonParam, and in that case writes the
 * total match count back into param.Count. GetById and GetByCode put one fixed predicate before
 * the caller's filters and expect at most one row. GetDicByCode reuses Get and indexes the rows it
 * returns by DATA_KEY.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using RALNONO.DAO.StagingObject;
using Inventec.Common.Logging;
using System.Linq.Expressions;
using Inventec.Core;

namespace RALNONO.DAO.RalnonoCredentialData
{
    /// <summary>
    /// Read methods for RALNONO_CREDENTIAL_DATA. On any exception they log and return an empty
    /// collection or null instead of throwing.
    /// </summary>
    class RalnonoCredentialDataGet : EntityBase
    {
        public List<RALNONO_CREDENTIAL_DATA> Get(RalnonoCredentialDataSO search,CommonParam param)
        {
            List<RALNONO_CREDENTIAL_DATA> result = new List<RALNONO_CREDENTIAL_DATA>();
            try
            {
                // When this check fails, no query runs and the empty list is returned.
                if (this.IsNotNull(param))
                {
                    // Each query is run with ToList inside this using block, because LINQ is
                    // deferred and the rows must be read before the context is disposed.
                    using (var dbContext = new AppContext())
                    {
                        // Each expression in listRalnonoCredentialDataExpression is applied as another
                        // Where, so every filter must hold.
                        var raw = dbContext.RALNONO_CREDENTIAL_DATA.AsQueryable();
                        //Where
                        if (search.listRalnonoCredentialDataExpression != null && search.listRalnonoCredentialDataExpression.Count > 0)
                        {
                            foreach (Expression<Func<RALNONO_CREDENTIAL_DATA, bool>> expression in search.listRalnonoCredentialDataExpression)
                            {
                                raw = raw.Where(expression);
                            }
                        }

                        // Sorting and paging happen only when both order field and direction are
                        // non-blank. Otherwise the filtered rows come back unsorted, Start and
                        // Limit are ignored, and param.Count is left unchanged.
                        if (!String.IsNullOrWhiteSpace(search.OrderField) && !String.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            // Without both Start and Limit, the whole sorted result is returned
                            // and param.Count is not set.
                            if (!param.Start.HasValue || !param.Limit.HasValue)
                            {
                                result = raw.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                // The total count of filtered rows is taken before Skip/Take, so
                                // it reflects all matches and not just the returned page.
                                param.Count = raw.Select(r => r).Count();
                                raw = raw.OrderByProperty(search.OrderField, search.OrderDirection);
                                // This handles the case where everything fits on the first page.
                                // For example, Count 8, Limit 10, Start 0 returns all 8 rows with
                                // no Skip/Take. Start 20, Limit 10 instead skips 20 rows and takes
                                // up to 10.
                                if (param.Count <= param.Limit && param.Start.Value == 0)
                                {
                                    result = raw.ToList();
                                }
                                else
                                {
                                    result = raw.Skip(param.Start.Value).Take(param.Limit.Value).ToList();
                                }
                            }
                        }
                        else
                        {
                            result = raw.ToList();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.ERROR);
                Inventec.Common.Logging.LogSystem.Error(ex);
                // A failure returns the same empty list as a search with no matches, so callers
                // cannot tell the two apart.
                result.Clear();
            }
            return result;
        }

        public RALNONO_CREDENTIAL_DATA GetById(long id, RalnonoCredentialDataSO search)
        {

            RALNONO_CREDENTIAL_DATA result = null;

            try
            {
                // An id that fails this check returns null without touching the database.
                if (this.IsGreaterThanZero(id))
                {
                    using (var dbContext = new AppContext())
                    {
                        // The ID predicate is applied first and the caller's filters after it. A
                        // row with this ID that fails any filter yields null.
                        var raw = dbContext.RALNONO_CREDENTIAL_DATA.Where(p => p.ID == id).AsQueryable();
                        if (search.listRalnonoCredentialDataExpression != null && search.listRalnonoCredentialDataExpression.Count > 0)
                        {
                            foreach (Expression<Func<RALNONO_CREDENTIAL_DATA, bool>> expression in search.listRalnonoCredentialDataExpression)
                            {
                                raw = raw.Where(expression);
                            }
                        }
                        // SingleOrDefault throws if more than one row matches. The catch below
                        // turns that into a null result.
                        result = raw.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.ERROR);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public RALNONO_CREDENTIAL_DATA GetByCode(string code, RalnonoCredentialDataSO search)
        {
            RALNONO_CREDENTIAL_DATA result = null;

            try
            {
                if (this.IsNotNullOrEmpty(code))
                {
                    using (var dbContext = new AppContext())
                    {
                        // Matches DATA_KEY exactly, then chains the caller's filters the same way
                        // as GetById.
                        var raw = dbContext.RALNONO_CREDENTIAL_DATA.AsQueryable().Where(p => p.DATA_KEY == code);
                        if (search.listRalnonoCredentialDataExpression != null && search.listRalnonoCredentialDataExpression.Count > 0)
                        {
                            foreach (Expression<Func<RALNONO_CREDENTIAL_DATA, bool>> expression in search.listRalnonoCredentialDataExpression)
                            {
                                raw = raw.Where(expression);
                            }
                        }
                        // If two rows still share this DATA_KEY after filtering, SingleOrDefault
                        // throws and the catch returns null.
                        result = raw.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), LogType.ERROR);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public Dictionary<string, RALNONO_CREDENTIAL_DATA> GetDicByCode(RalnonoCredentialDataSO search,CommonParam param)
        {
            Dictionary<string, RALNONO_CREDENTIAL_DATA> result = new Dictionary<string, RALNONO_CREDENTIAL_DATA>();
            try
            {
                // Get's sorting, paging and param.Count behaviour carry over, so a paged param
                // gives a dictionary holding only that page.
                List<RALNONO_CREDENTIAL_DATA> search_result = this.Get(search, param );

                if (search_result != null)
                {
                    foreach (RALNONO_CREDENTIAL_DATA data in search_result)
                    {
                        // Only the first row seen for each DATA_KEY is kept, so under sorting the
                        // earliest in sort order wins and later duplicates are dropped. A null
                        // DATA_KEY makes the dictionary throw ArgumentNullException, which the
                        // catch turns into an empty result.
                        if (!result.ContainsKey(data.DATA_KEY))
                        {
                            result.Add(data.DATA_KEY, data);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), LogType.ERROR);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }
    }
}
