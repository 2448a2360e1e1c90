/*
 * Entity Framework context over the generated Entities model that turns off proxy creation and
 * finds one of its own entity set properties by entity type through reflection.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using Inventec.Common.Logging;
using Inventec.Core;
using System.Reflection;

namespace RALNONO.DAO.Base
{
    class AppContext : RALNONO.EFMODEL.DataModels.Entities
    {

        public AppContext()
        {
            this.Configuration.ProxyCreationEnabled = false;
        }

        /// <summary>
        /// Goi ham nay de lay ra dbset
        /// </summary>
        public DbSet GetDbSet<RAW>() where RAW : class
        {
            DbSet result = null;

            Type type = typeof(RAW);

            var allProperties = typeof(AppContext).GetProperties();

            foreach (var item in allProperties)
            {
                // Only the first generic argument of each property type is compared, so
                // non-generic properties yield null and never match; the first matching property
                // wins, and null is returned when none matches.
                Type DbSetGenericType = (item.PropertyType.GenericTypeArguments == null || item.PropertyType.GenericTypeArguments.Length <= 0) ? null : item.PropertyType.GenericTypeArguments[0];
                if (DbSetGenericType == type)
                {
                    result = (DbSet<RAW>)item.GetValue(this);
                    break;
                }
            }

            return result;
        }
    }

}
