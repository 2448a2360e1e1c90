/*
 * Holds activity log entities in memory until a consumer drains them: producers add one entity or
 * a batch, and Pop takes everything at once. Each method locks the same static list, so Pop sees a
 * batch added by Push either entirely or not at all. Errors are logged and never thrown.
 */
using RALNONO.EFMODEL.DataModels;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace RALNONO.MANAGER.ActivityProcessor
{
    /// <summary>
    /// Process-wide buffer of activity logs shared through one static list, locked on each use. Push
    /// appends, and Pop hands back everything and empties it.
    /// </summary>
    class ActivityLogCache
    {
        static List<RALNONO_ACTIVITY_LOG> activityLogs = new List<RALNONO_ACTIVITY_LOG>();

        public static bool Push(RALNONO_ACTIVITY_LOG eventLog)
        {
            bool valid = false;
            try
            {
                lock (activityLogs)
                {
                    activityLogs.Add(eventLog);
                }
                valid = true;
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }

            return valid;
        }

        public static bool Push(List<RALNONO_ACTIVITY_LOG> eventLogs)
        {
            bool valid = false;
            try
            {
                lock (activityLogs)
                {
                    // A null list makes AddRange throw; the catch logs it and false comes back
                    // with nothing added.
                    activityLogs.AddRange(eventLogs);
                }
                valid = true;
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
            }

            return valid;
        }

        public static List<RALNONO_ACTIVITY_LOG> Pop()
        {
            List<RALNONO_ACTIVITY_LOG> tmps = new List<RALNONO_ACTIVITY_LOG>();
            try
            {
                lock (activityLogs)
                {
                    // Copy and clear happen under one lock, so the caller owns the returned list
                    // and each entry is returned by at most one Pop.
                    tmps.AddRange(activityLogs);
                    activityLogs.Clear();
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
