/*
 * Reads application-role records from the RALNONO_APPLICATION_ROLE set and from its
 * V_RALNONO_APPLICATION_ROLE view, either as filtered lists or as a single row by ID. Each method
 * opens its own AppContext and narrows the query with the caller's expression list from the
 * staging object. The list methods can also sort by a named property and page through a
 * CommonParam, writing the total match count back into param.Count. Exceptions are logged instead
 * of thrown, so the list methods return an empty list and the by-ID methods return null.
 */
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.DAO.RalnonoApplicationRole
{
    internal class RalnonoApplicationRoleGet : Inventec.Core.EntityBase
    {
        public List<RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION_ROLE> Get(RALNONO.DAO.StagingObject.RalnonoApplicationRoleSO search, Inventec.Core.CommonParam param)
        {
            List<RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION_ROLE> result = new List<RALNONO_APPLICATION_ROLE>();
            try
            {
                // A null param returns the empty list without querying, because the paging branch
                // below reads param.
                if (IsNotNull(param))
                {
                    using (RALNONO.DAO.Base.AppContext context = new RALNONO.DAO.Base.AppContext())
                    {
                        var query = context.RALNONO_APPLICATION_ROLE.AsQueryable();
                        // Each expression adds another Where, so the filters combine with AND. The
                        // query only runs at Count or ToList.
                        if (search.listRalnonoApplicationRoleExpression != null && search.listRalnonoApplicationRoleExpression.Count > 0)
                        {
                            foreach (System.Linq.Expressions.Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION_ROLE, bool>> expression in search.listRalnonoApplicationRoleExpression)
                            {
                                query = query.Where(expression);
                            }
                        }

                        // Sorting needs both field and direction. Without them, every filtered row
                        // is returned unsorted, Start and Limit are ignored, and param.Count is
                        // left as it was.
                        if (!String.IsNullOrWhiteSpace(search.OrderField) && !String.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            // Sorted but unpaged, all matching rows are returned and param.Count
                            // is not set.
                            if (param.Start == null || param.Limit == null)
                            {
                                result = RALNONO.DAO.Base.ReflectionQueryable.OrderByProperty(query, search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                // The count covers every filtered row before paging, so the caller
                                // learns the full total even when only one page comes back.
                                param.Count = query.Select(r => r).Count();
                                query = RALNONO.DAO.Base.ReflectionQueryable.OrderByProperty(query, search.OrderField, search.OrderDirection);

                                // Paging happens only on an ordered query, because LINQ to
                                // Entities needs OrderBy before Skip. For example, with Count 8,
                                // Limit 10 and Start 0 all 8 rows come back directly. With Count
                                // 25, Start 10 and Limit 10 the query returns rows 11 to 20.
                                if (param.Count <= param.Limit.Value && param.Start.Value == 0)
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
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), Inventec.Core.EntityBase.LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Clearing here makes a failed query look the same to the caller as one with no
                // matches.
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// Returns the row with this ID only if it also passes every extra expression in search,
        /// otherwise null.
        /// </summary>
        public RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION_ROLE GetById(long id, RALNONO.DAO.StagingObject.RalnonoApplicationRoleSO search)
        {
            RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION_ROLE result = null;
            try
            {
                // When IsGreaterThanZero rejects the id, null is returned without opening a
                // context.
                if (IsGreaterThanZero(id))
                {
                    using (RALNONO.DAO.Base.AppContext context = new RALNONO.DAO.Base.AppContext())
                    {
                        var query = context.RALNONO_APPLICATION_ROLE.AsQueryable();
                        query = query.Where(p => p.ID == id);
                        if (search.listRalnonoApplicationRoleExpression != null && search.listRalnonoApplicationRoleExpression.Count > 0)
                        {
                            foreach (System.Linq.Expressions.Expression<Func<RALNONO.EFMODEL.DataModels.RALNONO_APPLICATION_ROLE, bool>> expression in search.listRalnonoApplicationRoleExpression)
                            {
                                query = query.Where(expression);
                            }
                        }
                        // SingleOrDefault returns null for no match and throws for more than one.
                        // That exception is caught below and also yields null.
                        result = query.SingleOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), Inventec.Core.EntityBase.LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Works like Get but on the view set, using only listVRalnonoApplicationRoleExpression.
        /// The table-level expression list is not applied here. Sorting, paging and param.Count
        /// behave the same way as in Get.
        /// </summary>
        public List<RALNONO.EFMODEL.DataModels.V_RALNONO_APPLICATION_ROLE> GetView(RALNONO.DAO.StagingObject.RalnonoApplicationRoleSO search, Inventec.Core.CommonParam param)
        {
            List<RALNONO.EFMODEL.DataModels.V_RALNONO_APPLICATION_ROLE> result = new List<V_RALNONO_APPLICATION_ROLE>();
            try
            {
                if (IsNotNull(param))
                {
                    using (RALNONO.DAO.Base.AppContext context = new RALNONO.DAO.Base.AppContext())
                    {
                        var query = context.V_RALNONO_APPLICATION_ROLE.AsQueryable();
                        if (search.listVRalnonoApplicationRoleExpression != null && search.listVRalnonoApplicationRoleExpression.Count > 0)
                        {
                            foreach (System.Linq.Expressions.Expression<Func<RALNONO.EFMODEL.DataModels.V_RALNONO_APPLICATION_ROLE, bool>> expression in search.listVRalnonoApplicationRoleExpression)
                            {
                                query = query.Where(expression);
                            }
                        }

                        if (!String.IsNullOrWhiteSpace(search.OrderField) && !String.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            if (param.Start == null || param.Limit == null)
                            {
                                result = RALNONO.DAO.Base.ReflectionQueryable.OrderByProperty(query, search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                param.Count = query.Select(r => r).Count();
                                query = RALNONO.DAO.Base.ReflectionQueryable.OrderByProperty(query, search.OrderField, search.OrderDirection);

                                // For example, Count 5, Limit 20 and Start 0 returns the whole
                                // ordered list. Any Start above 0 goes through Skip and Take.
                                if (param.Count <= param.Limit.Value && param.Start.Value == 0)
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
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), Inventec.Core.EntityBase.LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Errors yield an empty list, with search and param written to the log.
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// Works like GetById on the view set, filtering by ID first and then by the view
        /// expressions. No match, a rejected id or an exception gives null, and more than one match
        /// throws inside the try and also gives null.
        /// </summary>
        public RALNONO.EFMODEL.DataModels.V_RALNONO_APPLICATION_ROLE GetViewById(long id, RALNONO.DAO.StagingObject.RalnonoApplicationRoleSO search)
        {
            RALNONO.EFMODEL.DataModels.V_RALNONO_APPLICATION_ROLE result = null;
            try
            {
                if (IsGreaterThanZero(id))
                {
                    using (RALNONO.DAO.Base.AppContext context = new RALNONO.DAO.Base.AppContext())
                    {
                        var query = context.V_RALNONO_APPLICATION_ROLE.AsQueryable();
                        query = query.Where(p => p.ID == id);
                        if (search.listVRalnonoApplicationRoleExpression != null && search.listVRalnonoApplicationRoleExpression.Count > 0)
                        {
                            foreach (System.Linq.Expressions.Expression<Func<RALNONO.EFMODEL.DataModels.V_RALNONO_APPLICATION_ROLE, bool>> expression in search.listVRalnonoApplicationRoleExpression)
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
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), Inventec.Core.EntityBase.LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
