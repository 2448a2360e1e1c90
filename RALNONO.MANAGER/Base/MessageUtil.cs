/*
 * Looks up the text for a message enum, fills its placeholders from any extra strings, and adds
 * the result to the param's Messages. A missing text adds nothing, and a format error is caught
 * and logged.
 */
using Inventec.Core;
using RALNONO.LibraryMessage;
using Inventec.Common.Logging;

namespace RALNONO.MANAGER.Base
{
    public class MessageUtil
    {
        public static void SetMessage(CommonParam param, Message.Enum en, params string[] extraMessage)
        {
            try
            {
                string message = GetMessage(en);
                if (extraMessage != null && extraMessage.Length > 0)
                    message = string.Format(message, extraMessage);
                AddMessage(param, message);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
            }
        }

        public static string GetMessage(Message.Enum en)
        {
            Message message = DatabaseMessage.Get(null, en);
            return message != null ? message.message : null;
        }

        private static void AddMessage(CommonParam param, string message)
        {
            if (message != null)
            {
                // The same text is kept only once, however many times SetMessage is called with
                // it.
                if (!param.Messages.Contains(message))
                {
                    param.Messages.Add(message);
                }
            }
        }
    }
}
