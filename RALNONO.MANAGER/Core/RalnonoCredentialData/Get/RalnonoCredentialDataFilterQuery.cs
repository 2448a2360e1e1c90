/*
 * Turns the optional values of a credential data filter into a staging object that holds predicate
 * expressions plus an order field and direction. Query checks each filter property and appends one
 * predicate for each supplied value to the shared listExpression. It then copies that list into
 * the result and resolves ordering through OrderProcess. If anything throws, the error is logged
 * and the result carries only a predicate on NEGATIVE_ID.
 */
using RALNONO.DAO.Base;
using RALNONO.DAO.StagingObject;
using RALNONO.EFMODEL.DataModels;
using RALNONO.Filter;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RALNONO.MANAGER.Core.RalnonoCredentialData.Get
{
	public class RalnonoCredentialDataFilterQuery : RalnonoCredentialDataFilter
	{
		/// <summary>
		/// Predicates collected by Query; the constructor creates it empty, and Query appends to it
		/// without clearing it first.
		/// </summary>
		protected List<Expression<Func<RALNONO_CREDENTIAL_DATA, bool>>> listExpression;
		protected RALNONO.MANAGER.Base.OrderProcessorBase OrderProcess;

		public RalnonoCredentialDataFilterQuery()
		{
			this.listExpression = new List<Expression<Func<RALNONO_CREDENTIAL_DATA, bool>>>();
			this.OrderProcess = new RALNONO.MANAGER.Base.OrderProcessorBase();
		}

		internal RalnonoCredentialDataSO Query()
		{
			RalnonoCredentialDataSO result = new RalnonoCredentialDataSO();
			try
			{
				// A predicate is added only when its value is present; null values, null or empty
				// strings and null or empty lists add nothing, so an all-empty filter yields no
				// predicates.
				if (this.ID.HasValue)
				{
					this.listExpression.Add(o => o.ID == this.ID.Value);
				}
				if (this.IS_ACTIVE.HasValue)
				{
					this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
				}
				if (this.CREATE_TIME_FROM.HasValue)
				{
					// CREATE_TIME is nullable and is read through Value inside the expression.
					this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
				}
				if (this.CREATE_TIME_TO.HasValue)
				{
					this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
				}
				if (this.MODIFY_TIME_FROM.HasValue)
				{
					this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
				}
				if (this.MODIFY_TIME_TO.HasValue)
				{
					this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
				}
				if (!string.IsNullOrEmpty(this.CREATOR))
				{
					this.listExpression.Add(o => o.CREATOR == this.CREATOR);
				}
				if (!string.IsNullOrEmpty(this.MODIFIER))
				{
					this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
				}

				if (!string.IsNullOrEmpty(this.GROUP_CODE))
				{
					this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
				}
				if (this.IDs != null && this.IDs.Count > 0)
				{
					// The lambda captures this, so the filter's list is read when the expression
					// is evaluated, not when it is added.
					this.listExpression.Add(o => this.IDs.Contains(o.ID));
				}

				if (!string.IsNullOrEmpty(this.TOKEN_CODE))
				{
					this.listExpression.Add(o => o.TOKEN_CODE == this.TOKEN_CODE);
				}

				if (!string.IsNullOrEmpty(this.RESOURCE_SYSTEM_CODE))
				{
					this.listExpression.Add(o => o.RESOURCE_SYSTEM_CODE == this.RESOURCE_SYSTEM_CODE);
				}

				if (!string.IsNullOrEmpty(this.DATA_KEY))
				{
					this.listExpression.Add(o => o.DATA_KEY == this.DATA_KEY);
				}

				if (this.TOKEN_CODEs != null && this.TOKEN_CODEs.Count > 0)
				{
					this.listExpression.Add(o => this.TOKEN_CODEs.Contains(o.TOKEN_CODE));
				}

				if (this.NOT_IN_TOKEN_CODEs != null && this.NOT_IN_TOKEN_CODEs.Count > 0)
				{
					// Negated membership test, keeping only rows whose TOKEN_CODE is not in the
					// list.
					this.listExpression.Add(o => !this.NOT_IN_TOKEN_CODEs.Contains(o.TOKEN_CODE));
				}

				result.listRalnonoCredentialDataExpression.AddRange(this.listExpression);
				// The raw ORDER_FIELD and ORDER_DIRECTION strings are converted by OrderProcess
				// rather than copied as they are.
				result.OrderField = OrderProcess.GetOrderField<RALNONO_CREDENTIAL_DATA>(this.ORDER_FIELD);
				result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
			}
			catch (Exception ex)
			{
				LogSystem.Error(ex);
				// Clearing first discards any predicates added before the failure, so no partial
				// filter is returned.
				result.listRalnonoCredentialDataExpression.Clear();
				result.listRalnonoCredentialDataExpression.Add(o => o.ID == NEGATIVE_ID);
			}

			return result;
		}
	}
}
