/*
 * Turns the filter's property values into a RalnonoRoleUserSO that holds LINQ predicates over
 * V_RALNONO_ROLE_USER plus an order field and direction. Query adds one predicate for each filter
 * property that carries a value and copies them into the result. If anything throws while
 * building, the result is reset to a single condition that matches no row.
 */
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RALNONO.DAO.StagingObject;
using RALNONO.MANAGER.Base;
using Inventec.Common.Logging;
using RALNONO.Filter;

namespace RALNONO.MANAGER.Core.RalnonoRoleUser.Get
{
    /// <summary>
    /// Cac tham so loc du lieu
    /// </summary>
    public class RalnonoRoleUserViewFilterQuery : RalnonoRoleUserViewFilter
    {
        /// <summary>
        /// Holds one predicate per filter property that is set; Query copies the whole list into
        /// the result object.
        /// </summary>
        protected List<Expression<Func<V_RALNONO_ROLE_USER, bool>>> listExpression;
        protected OrderProcessorBase OrderProcess;

        /// <summary>
        /// Both members are created here so Query can add to them without null checks.
        /// </summary>
        public RalnonoRoleUserViewFilterQuery()
            : base()
        {
            this.listExpression = new List<Expression<Func<V_RALNONO_ROLE_USER, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Chuyen doi tu Filter object sang SQL object
        /// </summary>
        /// <returns></returns>
        internal RalnonoRoleUserSO Query()
        {
            // Created before the try so the catch block can rewrite its conditions and it can
            // still be returned.
            RalnonoRoleUserSO result = new RalnonoRoleUserSO();
            try
            {
                //Them cac query cau truc vao day (co them member o query field)
                if (this.ID.HasValue) //khong null thi them
                {
                    // The lambdas capture this, so each property is read when the expression is
                    // evaluated, not when it is added.
                    this.listExpression.Add(o => o.ID == this.ID);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE);
                }
                if (this.CREATE_TIME_FROM.HasValue)
                {
                    // The FROM and TO bounds are both inclusive, so setting both to the same value
                    // keeps only rows with exactly that time.
                    this.listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM);
                }

                if (this.CREATE_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO);
                }

                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM);
                }

                if (this.MODIFY_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO);
                }

                // An empty string is treated like null and adds no condition.
                if(!String.IsNullOrEmpty(this.CREATOR))
                {
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if(!String.IsNullOrEmpty(this.MODIFIER))
                {
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }
                if(!String.IsNullOrEmpty(this.GROUP_CODE))
                {
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }

                // An empty list adds no condition, so it does not filter every row out.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    this.listExpression.Add(o => IDs.Contains(o.ID));
                }

                // A null USER_ID or ROLE_ID means no condition on that column.
                if (this.USER_ID != null)
                {
                    this.listExpression.Add(o => o.USER_ID == this.USER_ID);
                }
                if (this.ROLE_ID != null)
                {
                    this.listExpression.Add(o => o.ROLE_ID == this.ROLE_ID);
                }
                if (!String.IsNullOrEmpty(this.LOGINNAME))
                {
                    this.listExpression.Add(o => o.LOGINNAME == this.LOGINNAME);
                }
                if (!String.IsNullOrEmpty(this.ROLE_CODE))
                {
                    this.listExpression.Add(o => o.ROLE_CODE == this.ROLE_CODE);
                }
                if(!String.IsNullOrEmpty(this.KEY_WORD))
                {
                    // The keyword is normalized once before capture, so "  Admin " becomes "admin"
                    // and is matched as a substring of the lowercased login name, user name, role
                    // code or role name; a match in any one of them keeps the row.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    this.listExpression.Add(o =>
                        o.LOGINNAME.ToLower().Contains(this.KEY_WORD) ||
                        o.USERNAME.ToLower().Contains(this.KEY_WORD) ||
                        o.ROLE_CODE.ToLower().Contains(this.KEY_WORD) ||
                        o.ROLE_NAME.ToLower().Contains(this.KEY_WORD));
                }

                // The accumulated conditions are copied into the object that is passed on to the
                // data layer.
                result.listVRalnonoRoleUserExpression.AddRange(this.listExpression);

                // The order field is resolved against V_RALNONO_ROLE_USER, the type the conditions
                // apply to.
                result.OrderField = this.OrderProcess.GetOrderField<V_RALNONO_ROLE_USER>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Conditions built before the failure are dropped, so a failed build yields no
                // rows instead of a partly filtered result.
                result.listVRalnonoRoleUserExpression.Clear();
                result.listVRalnonoRoleUserExpression.Add(o => o.ID == FilterBase.NEGATIVE_ID); //Tao dieu kien luon luon sai trong exception
            }
            return result;
        }
    }
}
