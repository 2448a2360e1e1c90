using System;
using System.Reflection;

namespace RALNONO.MANAGER.Base
{
    /// <summary>
    /// Turns the sort a filter asks for into one the DAO can apply: a property of T, else
    /// MODIFY_TIME; ASC or DESC, else DESC (newest first).
    /// </summary>
    public class OrderProcessorBase
    {
        internal const string DEFAULT_ORDER_FIELD = "MODIFY_TIME";
        internal const string ASC = "ASC";
        internal const string DESC = "DESC";

        public string GetOrderField<T>(string orderField)
        {
            if (!String.IsNullOrWhiteSpace(orderField))
            {
                PropertyInfo property = typeof(T).GetProperty(orderField.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null)
                {
                    return property.Name;
                }
            }
            return DEFAULT_ORDER_FIELD;
        }

        public string GetOrderDirection(string orderDirection)
        {
            return ASC.Equals((orderDirection ?? "").Trim(), StringComparison.OrdinalIgnoreCase) ? ASC : DESC;
        }
    }
}
