// Stand-in for the Inventec framework's Inventec.Core (CommonParam, EntityBase, ApiResultObject):
// only the members that this project calls, written from their call sites.
using System.Collections;
using System.Collections.Generic;
using Inventec.Common.Logging;

namespace Inventec.Core
{
    public class CommonParam
    {
        public CommonParam()
        {
            BugCodes = new List<string>();
            Messages = new List<string>();
        }

        public List<string> BugCodes { get; set; }
        public List<string> Messages { get; set; }
        public bool HasException { get; set; }
        public int? Start { get; set; }
        public int? Limit { get; set; }
        public int? Count { get; set; }
    }

    public class ApiResultObject<T>
    {
        public T Data { get; set; }
        public bool Success { get; set; }
        public CommonParam Param { get; set; }
    }

    public class EntityBase
    {
        public enum LogType
        {
            Debug,
            Info,
            Warn,
            Warning,
            WARN,
            Error,
            ERROR,
            EXCEPTION
        }

        /// <summary>
        /// Text of the inputs of the running call, written with the failure by LogInOut.
        /// </summary>
        public string Input { get; set; }

        protected bool IsNotNull(object data)
        {
            return data != null;
        }

        protected bool IsNotNullOrEmpty(string data)
        {
            return !string.IsNullOrEmpty(data);
        }

        protected bool IsNotNullOrEmpty(ICollection data)
        {
            return data != null && data.Count > 0;
        }

        protected bool IsGreaterThanZero(long data)
        {
            return data > 0;
        }

        protected void Logging(string message, LogType logType)
        {
            switch (logType)
            {
                case LogType.Debug:
                case LogType.Info:
                    LogSystem.Info(message);
                    break;
                case LogType.Warn:
                case LogType.Warning:
                case LogType.WARN:
                    LogSystem.Warn(message);
                    break;
                default:
                    LogSystem.Error(message);
                    break;
            }
        }

        protected void LogInOut()
        {
            LogSystem.Info("Input: " + Input);
        }

        protected void LogInOut(string output)
        {
            LogSystem.Info("Input: " + Input + " Output: " + output);
        }
    }
}
