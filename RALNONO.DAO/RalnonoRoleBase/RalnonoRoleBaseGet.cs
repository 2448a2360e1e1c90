/*
 * Queries RALNONO_ROLE_BASE and its V_RALNONO_ROLE_BASE view through a fresh AppContext per call,
 * narrowing each query by chaining every expression from the RalnonoRoleBaseSO search object as a
 * Where filter. List reads can order and page the result, writing the filtered total back into the
 * CommonParam, while by-ID reads return the single matching row. Each method catches all
 * exceptions, logs its inputs, and returns an empty list or null instead of throwing.
 */
using RALNONO.DAO.Base;
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.DAO.RalnonoRoleBase
{
    /// <summary>
    /// Reads RALNONO_ROLE_BASE rows and their V_RALNONO_ROLE_BASE view rows, applying every expression in
    /// the search object as an AND filter.
    /// </summary>
    class RalnonoRoleBaseGet : EntityBase
    {
        /// <summary>
        /// Returns an empty list when param is null; a null search throws inside the try and also
        /// yields an empty list.
        /// </summary>
        public List<RALNONO_ROLE_BASE> Get(RalnonoRoleBaseSO search, CommonParam param)
        {
            List<RALNONO_ROLE_BASE> result = new List<RALNONO_ROLE_BASE>();
            try
            {
                if (IsNotNull(param))
                {
                    using (var context = new AppContext())
                    {
                        var resultData = context.RALNONO_ROLE_BASE.AsQueryable();
                        // Each Where is composed onto the same queryable, so the expressions
                        // combine as AND and nothing reaches the database until ToList or Count
                        // runs.
                        if (search.listRalnonoRoleBaseExpression != null && search.listRalnonoRoleBaseExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoRoleBaseExpression)
                            {
                                resultData = resultData.Where(item);
                            }
                        }
                        // Paging only happens together with ordering: without both OrderField and
                        // OrderDirection, the whole filtered set is returned and param.Count is
                        // left unchanged.
                        if (!string.IsNullOrWhiteSpace(search.OrderField) && !string.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            // With ordering but a missing Start or Limit, the full ordered set is
                            // returned, again without setting param.Count.
                            if (param.Start == null || param.Limit == null)
                            {
                                result = resultData.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                // The total is counted on the filtered but unpaged query, so
                                // callers can compute page counts from it.
                                param.Count = resultData.Select(r => r).Count();
                                resultData = resultData.OrderByProperty(search.OrderField, search.OrderDirection);
                                // When everything fits in the first page, Skip/Take is bypassed:
                                // Count 8, Limit 10, Start 0 returns all 8 rows, whereas Count 45,
                                // Start 20, Limit 10 returns rows 21 to 30.
                                if (param.Count <= param.Limit.Value && param.Start.Value == 0)
                                {
                                    result = resultData.ToList();
                                }
                                else
                                {
                                    result = resultData.Skip(param.Start.Value).Take(param.Limit.Value).ToList();
                                }
                            }
                        }
                        else
                        {
                            result = resultData.ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) +
                    LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                // On failure callers receive an empty list, with the search and paging inputs
                // logged.
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// Returns null when the IsGreaterThanZero check on id fails, when the search expressions
        /// filter the row out, or on any exception.
        /// </summary>
        public RALNONO_ROLE_BASE GetById(long id, RalnonoRoleBaseSO search)
        {
            RALNONO_ROLE_BASE result = null;
            try
            {
                if (IsGreaterThanZero(id))
                {
                    using (var context = new AppContext())
                    {
                        // The ID filter comes first, and the search expressions can only narrow it
                        // further, so they may hide an existing row.
                        var resultData = context.RALNONO_ROLE_BASE.Where(p => p.ID == id);
                        if (search.listRalnonoRoleBaseExpression != null && search.listRalnonoRoleBaseExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoRoleBaseExpression)
                            {
                                resultData = resultData.Where(item);
                            }
                        }
                        // SingleOrDefault gives null when no row matches and throws when more than
                        // one does, which the catch turns into null.
                        result = resultData.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) +
                    LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), Inventec.Core.EntityBase.LogType.Error);

                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Mirrors Get over the view but filters with listVRalnonoRoleBaseExpression; OrderField,
        /// OrderDirection and the paging rules are shared with the table query.
        /// </summary>
        public List<V_RALNONO_ROLE_BASE> GetView(RalnonoRoleBaseSO search, CommonParam param)
        {
            List<V_RALNONO_ROLE_BASE> result = new List<V_RALNONO_ROLE_BASE>();
            try
            {
                if (IsNotNull(param))
                {
                    using (var context = new AppContext())
                    {
                        var resultData = context.V_RALNONO_ROLE_BASE.AsQueryable();
                        if (search.listVRalnonoRoleBaseExpression != null && search.listVRalnonoRoleBaseExpression.Count > 0)
                        {
                            foreach (var item in search.listVRalnonoRoleBaseExpression)
                            {
                                resultData = resultData.Where(item);
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(search.OrderField) && !string.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            if (param.Start == null || param.Limit == null)
                            {
                                result = resultData.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                // As in Get, param.Count holds the filtered view total before
                                // Skip/Take.
                                param.Count = resultData.Select(r => r).Count();
                                resultData = resultData.OrderByProperty(search.OrderField, search.OrderDirection);
                                if (param.Count <= param.Limit.Value && param.Start.Value == 0)
                                {
                                    result = resultData.ToList();
                                }
                                else
                                {
                                    result = resultData.Skip(param.Start.Value).Take(param.Limit.Value).ToList();
                                }
                            }
                        }
                        else
                        {
                            result = resultData.ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) +
                    LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), Inventec.Core.EntityBase.LogType.Error);
                LogSystem.Error(ex);
                // Empties the result so a failed view query returns an empty list, with search and
                // param logged.
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// Same lookup as GetById but against the view, filtered by the view expression list;
        /// returns null on a failed id check, no match, several matches or any exception.
        /// </summary>
        public V_RALNONO_ROLE_BASE GetViewById(long id, RalnonoRoleBaseSO search)
        {
            V_RALNONO_ROLE_BASE result = null;
            try
            {
                if (IsGreaterThanZero(id))
                {
                    using (var context = new AppContext())
                    {
                        var resultData = context.V_RALNONO_ROLE_BASE.Where(p => p.ID == id);
                        if (search.listVRalnonoRoleBaseExpression != null && search.listVRalnonoRoleBaseExpression.Count > 0)
                        {
                            foreach (var item in search.listVRalnonoRoleBaseExpression)
                            {
                                resultData = resultData.Where(item);
                            }
                        }
                        result = resultData.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) +
                    LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), Inventec.Core.EntityBase.LogType.Error);

                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
