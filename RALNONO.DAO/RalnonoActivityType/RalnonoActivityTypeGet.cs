/*
 * Reads RALNONO_ACTIVITY_TYPE rows, each method opening its own AppContext and narrowing the table
 * with every expression in the search object's listRalnonoActivityTypeExpression. The expressions
 * are applied as successive Where calls, so all of them must hold. Get returns one ordered page
 * and writes the unpaged total into param.Count. GetById and GetByCode add a key filter and expect
 * at most one row. GetDicByCode builds on Get and inherits its filters, ordering and paging.
 * Failures are logged with the inputs and answered with an empty list, an empty dictionary or
 * null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using RALNONO.DAO.StagingObject;
using RALNONO.DAO.Base;
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Linq;

namespace RALNONO.DAO.RalnonoActivityType
{
    class RalnonoActivityTypeGet : EntityBase
    {
        public List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> Get(RALNONO.DAO.StagingObject.RalnonoActivityTypeSO search, CommonParam param)
        {
            List<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> result = new List<RALNONO_ACTIVITY_TYPE>();
            try
            {
                bool valid = true;
                // A null param yields an empty list without querying. A null search throws when
                // its expression list is read, and the catch below turns that into an empty list.
                valid = valid && IsNotNull(param);
                if (valid)
                {                    
                    using (var context = new AppContext())
                    {
                        IQueryable<RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> query = context.RALNONO_ACTIVITY_TYPE.AsQueryable();
                        if (search.listRalnonoActivityTypeExpression != null && search.listRalnonoActivityTypeExpression.Count > 0)
                        {
                            foreach(var item in search.listRalnonoActivityTypeExpression)
                            {
                                query = query.Where(item);
                            }
                        }
                        // Paging defaults: no Start means skip 0 and no Limit means take
                        // int.MaxValue. Start 20 with Limit 10 returns the 21st to 30th rows of
                        // the ordered result, and a param with neither returns all matches.
                        int skip = param.Start ?? 0;
                        int take = param.Limit ?? int.MaxValue;
                        // Ordering by search.OrderField and OrderDirection is applied before Skip
                        // and Take, so the page is cut from the ordered sequence.
                        result = ReflectionQueryable.OrderByProperty(query, search.OrderField, search.OrderDirection).Skip(skip).Take(take).ToList();
                        // Count runs a second query on the filtered but unpaged source, so it
                        // reports the total number of matches, for example 57 when only 10 were
                        // returned, which a caller needs to work out page numbers.
                        param.Count = query.Select(r => r).Count();
                     }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        public RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE GetById(long id, RALNONO.DAO.StagingObject.RalnonoActivityTypeSO search)
        {
            RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE result = null;
            try
            {
                bool valid = true;
                // An id of zero or less returns null without opening a context.
                valid = valid && IsGreaterThanZero(id);
                if (valid)
                {
                    using (var context = new AppContext())
                    {
                        // The ID filter and the search expressions are ANDed, so a row that exists
                        // but fails any search expression yields null.
                        var query = context.RALNONO_ACTIVITY_TYPE.AsQueryable().Where(p => p.ID == id);
                        if (search.listRalnonoActivityTypeExpression != null && search.listRalnonoActivityTypeExpression.Count > 0)
                        {
                            foreach(var item in search.listRalnonoActivityTypeExpression)
                            {
                                query = query.Where(item);
                            }
                        }
                        // SingleOrDefault returns null on no match and throws when more than one
                        // row matches; the catch turns that case into null too.
                        result = query.SingleOrDefault();
                     }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE GetByCode(string code, RALNONO.DAO.StagingObject.RalnonoActivityTypeSO search)
        {
            RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE result = null;
            try
            {
                bool valid = true;
                valid = valid && IsNotNullOrEmpty(code);
                if (valid)
                {
                    using (var context = new AppContext())
                    {
                        var query = context.RALNONO_ACTIVITY_TYPE.AsQueryable().Where(p=>p.ACTIVITY_TYPE_CODE == code);
                        if (search.listRalnonoActivityTypeExpression != null && search.listRalnonoActivityTypeExpression.Count > 0)
                        {
                            foreach(var item in search.listRalnonoActivityTypeExpression)
                            {
                                query = query.Where(item);
                            }
                        }
                        // If two rows share a code, SingleOrDefault throws and the caller gets
                        // null, the same as for a missing code. A null or empty code returns null
                        // before any query.
                        result = query.SingleOrDefault();
                     }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> GetDicByCode(RALNONO.DAO.StagingObject.RalnonoActivityTypeSO search, CommonParam param)
        {
            Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_ACTIVITY_TYPE> result = new Dictionary<string, RALNONO_ACTIVITY_TYPE>();
            try
            {
                // Uses Get, so only the requested page is turned into a map, and param.Count is
                // set as a side effect.
                var raws = Get(search, param);
                if (raws != null)
                {
                    foreach(var raw in raws)
                    {
                        // On duplicate codes the first row in Get's order wins and later ones are
                        // dropped. A row with a null code makes ContainsKey throw
                        // ArgumentNullException, and the catch then empties the whole result.
                        if (!result.ContainsKey(raw.ACTIVITY_TYPE_CODE))
                        {
                            result.Add(raw.ACTIVITY_TYPE_CODE, raw);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }
     }
}
