// Stand-in for the Inventec framework's Inventec.Common.Logging: LogSystem writes real log lines to
// Logs/log.txt under the running program's folder; LogUtil renders values for those lines.
using System;
using System.IO;
using System.Linq.Expressions;
using Newtonsoft.Json;

namespace Inventec.Common.Logging
{
    public static class LogSystem
    {
        private static readonly object locker = new object();

        internal static void Info(string message)
        {
            Write("INFO", message);
        }

        public static void Warn(string message)
        {
            Write("WARN", message);
        }

        public static void Warn(Exception ex)
        {
            Write("WARN", ex.ToString());
        }

        public static void Warn(string message, Exception ex)
        {
            Write("WARN", message + " " + ex);
        }

        public static void Error(string message)
        {
            Write("ERROR", message);
        }

        public static void Error(Exception ex)
        {
            Write("ERROR", ex.ToString());
        }

        public static void Error(string message, Exception ex)
        {
            Write("ERROR", message + " " + ex);
        }

        private static void Write(string level, string message)
        {
            try
            {
                string folder = Path.Combine(AppContext.BaseDirectory, "Logs");
                lock (locker)
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, "log.txt"), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + level + " " + message + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // A log that cannot be written must not break the call being logged.
            }
        }
    }

    public static class LogUtil
    {
        public static string GetMemberName<T>(Expression<Func<T>> expression)
        {
            MemberExpression member = expression.Body as MemberExpression;
            return member != null ? member.Member.Name : expression.Body.ToString();
        }

        public static string TraceData(string name, object data)
        {
            string text;
            try
            {
                text = JsonConvert.SerializeObject(data, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
            }
            catch (Exception ex)
            {
                text = "(" + ex.Message + ")";
            }
            return " " + name + ": " + text + ";";
        }

        public static string TraceDbException(Exception ex)
        {
            string text = "";
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                text += e.GetType().Name + ": " + e.Message + "; ";
            }
            object errors = ex.GetType().GetProperty("EntityValidationErrors")?.GetValue(ex);
            return text + TraceData("EntityValidationErrors", errors);
        }
    }
}
