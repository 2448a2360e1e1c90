/*
 * Gathers trouble strings from any thread into one static list. GetAndClear copies and empties the
 * list inside the same lock, so each string comes back from at most one call, and later strings
 * start from an empty list.
 */
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.Base
{
    class TroubleCache
    {
        static List<string> troubles = new List<string>();

        /// <summary>
        /// False means the add threw; the exception is logged, not rethrown.
        /// </summary>
        internal static bool Add(string trouble)
        {
            bool valid = false;
            try
            {
                lock (troubles)
                {
                    troubles.Add(trouble);
                }
                valid = true;
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            return valid;
        }

        internal static List<string> GetAndClear()
        {
            List<string> tmps = new List<string>();
            try
            {
                lock (troubles)
                {
                    tmps.AddRange(troubles);
                    troubles.Clear();
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }
            return tmps;
        }
    }
}
