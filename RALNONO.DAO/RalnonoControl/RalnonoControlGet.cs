/*
 * Reads RALNONO_CONTROL rows, with each method opening and disposing its own AppContext. Get
 * builds a query from the caller's expressions and then returns every row, every row sorted, or a
 * sorted, counted page, depending on search and param. GetDicByCode reuses Get and keys the rows
 * by CONTROL_CODE. GetById and GetByCode filter on one column and expect at most one match. Each
 * method catches its own exceptions, logs its inputs, and returns an empty collection or null.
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

namespace RALNONO.DAO.RalnonoControl
{
    /// <summary>
    /// Every query applies all caller-supplied expressions in search.listRalnonoControlExpression with
    /// AND, on top of the method's own filter.
    /// </summary>
    internal class RalnonoControlGet : EntityBase
    {
        public List<RALNONO_CONTROL> Get(RalnonoControlSO search, CommonParam param)
        {
            List<RALNONO_CONTROL> result = new List<RALNONO_CONTROL>();
            try
            {
                bool valid = true;
                // Only param is checked. A null param skips the query and leaves the empty list as
                // the result.
                valid = valid && this.IsNotNull(param);

                if (valid)
                {
                    using (var appContext = new AppContext())
                    {
                        var query = appContext.RALNONO_CONTROL.AsQueryable();

                        // The query stays deferred until ToList or Count runs, so these Where
                        // calls only build it.
                        if (search.listRalnonoControlExpression != null && search.listRalnonoControlExpression.Count > 0)
                        {
                            foreach (var e in search.listRalnonoControlExpression)
                            {
                                query = query.Where(e);
                            }
                        }

                        //Neu co dieu kien sap xep thi se thuc hien sap xep
                        if (!string.IsNullOrWhiteSpace(search.OrderField) && !string.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            //Neu khoong phan trang thi lay tat ca
                            if (param.Start == null || param.Limit == null)
                            {
                                // When Start or Limit is null, every sorted row is returned and
                                // param.Count is left unchanged.
                                result = query.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                //Tinh tong so ban ghi tim duoc
                                param.Count = query.Select(r => r).Count();
                                //Sap xep va phan trang
                                query = query.OrderByProperty(search.OrderField, search.OrderDirection);

                                // Count is taken after the filters but before paging, so it holds
                                // the full total for the caller. Example: Count 8, Start 0, Limit
                                // 10 loads all 8 rows with one ToList. Count 25, Start 10, Limit
                                // 10 skips 10 and takes rows 11 to 20. The ?? fallbacks are not
                                // reached here, because both values were checked as non-null
                                // above.
                                if (param.Count <= param.Limit && param.Start == 0)
                                    result = query.ToList();
                                else
                                    result = query.Skip(param.Start ?? 0).Take(param.Limit ?? 10).ToList();
                            }
                        }
                        else
                        {
                            // Without both OrderField and OrderDirection, paging is ignored: all
                            // filtered rows come back unsorted and param.Count is not set. Skip
                            // and Take are used only after ordering, which LINQ to Entities
                            // requires for Skip.
                            result = query.ToList();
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

        public RALNONO_CONTROL GetById(long id, RalnonoControlSO search)
        {
            RALNONO_CONTROL result = null;
            try
            {
                bool valid = true;
                // An id of zero or less returns null without opening a context.
                valid = valid && this.IsGreaterThanZero(id);
                if (valid)
                {
                    using (var appContext = new AppContext())
                    {
                        var query = appContext.RALNONO_CONTROL.Where(p => p.ID == id);
                        if (search.listRalnonoControlExpression != null && search.listRalnonoControlExpression.Count > 0)
                        {
                            foreach (var e in search.listRalnonoControlExpression)
                            {
                                query = query.Where(e);
                            }
                        }
                        // SingleOrDefault returns null when nothing matches. If more than one row
                        // matches it throws, and the catch turns that into null as well.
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

        public RALNONO_CONTROL GetByCode(string code, RalnonoControlSO search)
        {
            RALNONO_CONTROL result = null;
            try
            {
                bool valid = true;
                // When IsNotNullOrEmpty rejects the code, null is returned without a query.
                valid = valid && this.IsNotNullOrEmpty(code);
                if (valid)
                {
                    using (var appContext = new AppContext())
                    {
                        var query = appContext.RALNONO_CONTROL.Where(p => p.CONTROL_CODE == code);
                        if (search.listRalnonoControlExpression != null && search.listRalnonoControlExpression.Count > 0)
                        {
                            foreach (var e in search.listRalnonoControlExpression)
                            {
                                query = query.Where(e);
                            }
                        }
                        // Two rows sharing a CONTROL_CODE make SingleOrDefault throw, so a
                        // duplicated code also yields null rather than either row.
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

        public Dictionary<string, RALNONO_CONTROL> GetDicByCode(RalnonoControlSO search, CommonParam param)
        {
            Dictionary<string, RALNONO_CONTROL> result = new Dictionary<string, RALNONO_CONTROL>();
            try
            {
                // Get handles its own failures, so a failed query arrives here as an empty list
                // and yields an empty dictionary. Paging and param.Count apply exactly as in Get.
                var listData = Get(search, param);
                if (listData != null)
                {
                    foreach (var item in listData)
                    {
                        // The first row for each code wins and later duplicates are dropped, so
                        // with sorting the row kept follows OrderField. A null CONTROL_CODE throws
                        // in ContainsKey, and the catch then empties the whole dictionary.
                        if (!result.ContainsKey(item.CONTROL_CODE))
                        {
                            result.Add(item.CONTROL_CODE, item);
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
