/*
 * Reads RALNONO_OTP rows through short-lived AppContext instances: a filtered, optionally sorted
 * and paged list, a single row by ID or by OTP code, and a dictionary keyed by OTP code built on
 * the list query. Each query starts from the table and is narrowed by every expression in the
 * search object's listRalnonoOtpExpression. These are applied as successive Where calls, so they
 * combine as AND. On failure each method logs its inputs and the exception, then returns an empty
 * collection or null instead of throwing.
 */
using RALNONO.DAO.Base;
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RALNONO.DAO.RalnonoOtp
{
    internal class RalnonoOtpGet : EntityBase
    {
        /// <summary>
        /// Only param is checked for null; with a null param the method returns an empty list
        /// without querying.
        /// </summary>
        public List<RALNONO.EFMODEL.DataModels.RALNONO_OTP> Get(RalnonoOtpSO search, CommonParam param)
        {
            List<RALNONO.EFMODEL.DataModels.RALNONO_OTP> result = new List<RALNONO.EFMODEL.DataModels.RALNONO_OTP>();
            try
            {
                //Khối code bắt buộc phải có
                bool valid = true;
                valid = valid && this.IsNotNull(param);
                if (valid)
                {
                    using (var context = new AppContext())
                    {
                        // AsNoTracking loads detached entities, so the context keeps no
                        // change-tracking state for rows that outlive it.
                        var raw = context.RALNONO_OTP.AsNoTracking().AsQueryable();
                        if (search.listRalnonoOtpExpression != null && search.listRalnonoOtpExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoOtpExpression)
                            {
                                raw = raw.Where(item);
                            }
                        }

                        // Sorting and paging happen only when both order field and direction are
                        // non-blank. Otherwise every filtered row comes back with no ordering
                        // applied, and param.Count is left untouched.
                        if (!string.IsNullOrWhiteSpace(search.OrderField) && !string.IsNullOrWhiteSpace(search.OrderDirection))
                        {
                            //Neu co phan trang thi moi can sap xep lai vi ket noi voi database il tham so tra ve la IQueryable
                            if (!param.Start.HasValue || !param.Limit.HasValue)
                            {
                                result = raw.OrderByProperty(search.OrderField, search.OrderDirection).ToList();
                            }
                            else
                            {
                                // The total is counted before Skip and Take so the caller receives
                                // the full filtered count in param.Count for paging.
                                param.Count = raw.Select(r => r).Count();
                                raw = raw.OrderByProperty(search.OrderField, search.OrderDirection);
                                // Paging is skipped when everything fits on the first page. Count
                                // 8, Limit 10, Start 0 returns all 8 rows, while Count 50, Start
                                // 20, Limit 10 skips 20 and returns rows 21 to 30.
                                if (param.Count <= param.Limit && (param.Start == 0))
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
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), Inventec.Core.EntityBase.LogType.EXCEPTION);
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// Returns null when id is not positive, when no row has that ID, or when the search
        /// expressions exclude it; the expressions act as extra conditions on that one row.
        /// </summary>
        public RALNONO.EFMODEL.DataModels.RALNONO_OTP GetById(long id, RalnonoOtpSO search)
        {
            RALNONO.EFMODEL.DataModels.RALNONO_OTP result = null;

            try
            {
                bool valid = true;
                valid = valid && this.IsGreaterThanZero(id);
                if (valid)
                {
                    using (var context = new AppContext())
                    {
                        var raw = context.RALNONO_OTP.AsQueryable().Where(p => p.ID == id);
                        if (search.listRalnonoOtpExpression != null && search.listRalnonoOtpExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoOtpExpression)
                            {
                                raw = raw.Where(item);
                            }
                        }
                        // SingleOrDefault throws if more than one row matches, which the catch
                        // turns into a null result.
                        result = raw.SingleOrDefault();
                    }
                }
            }

            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => id), id) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), Inventec.Core.EntityBase.LogType.EXCEPTION);
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Returns the row whose OTP_CODE equals code, or null for a null or empty code or when
        /// nothing matches.
        /// </summary>
        public RALNONO.EFMODEL.DataModels.RALNONO_OTP GetByCode(string code, RalnonoOtpSO search)
        {
            RALNONO.EFMODEL.DataModels.RALNONO_OTP result = null;

            try
            {
                bool valid = true;
                valid = valid && this.IsNotNullOrEmpty(code);
                if (valid)
                {
                    using (var context = new AppContext())
                    {
                        var raw = context.RALNONO_OTP.AsQueryable().Where(p => p.OTP_CODE == code);
                        if (search.listRalnonoOtpExpression != null && search.listRalnonoOtpExpression.Count > 0)
                        {
                            foreach (var item in search.listRalnonoOtpExpression)
                            {
                                raw = raw.Where(item);
                            }
                        }
                        // If two rows share the code, SingleOrDefault throws, and the method logs
                        // it and returns null, so to the caller duplicate codes look the same as a
                        // missing code.
                        result = raw.SingleOrDefault();
                    }
                }
            }

            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => search), search), Inventec.Core.EntityBase.LogType.EXCEPTION);
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Runs Get with the same search and paging, so param.Count is filled the same way, then
        /// keys each row by OTP_CODE. When codes repeat, the first row in the list's order wins and
        /// later ones are dropped.
        /// </summary>
        public Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_OTP> GetDicByCode(RalnonoOtpSO search, CommonParam param)
        {
            Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_OTP> result = new Dictionary<string, RALNONO.EFMODEL.DataModels.RALNONO_OTP>();
            try
            {
                List<RALNONO.EFMODEL.DataModels.RALNONO_OTP> listData = this.Get(search, param);
                if (listData != null)
                {
                    foreach (var item in listData)
                    {
                        if (!result.ContainsKey(item.OTP_CODE))
                        {
                            result.Add(item.OTP_CODE, item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => search), search) + LogUtil.TraceData(LogUtil.GetMemberName(() => param), param), Inventec.Core.EntityBase.LogType.EXCEPTION);
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }
    }
}
