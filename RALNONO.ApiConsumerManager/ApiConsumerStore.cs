using Inventec.Common.WebApiClient;

namespace RALNONO.ApiConsumerManager
{
    public class ApiConsumerStore
    {
        static ApiConsumer sdaConsumer;


        /// <summary>
        /// Created lazily on first read and then reused for the process lifetime; it carries no
        /// user token, so it must not be used for calls needing the current user's identity. The
        /// null check is unsynchronized, so concurrent first reads may each build one.
        /// </summary>
        public static ApiConsumer SdaConsumer
        {
            get
            {
                if (sdaConsumer == null)
                {
                    sdaConsumer = new ApiConsumer(LibraryConfig.WebConfig.URI_API_SDA, "RALNONO");
                }

                return sdaConsumer;
            }
        }

        /// <summary>
        /// một cách khởi tạo lại api mới ý nghĩa của phương thức này là tạo ra appconsumer mới và token mới
        /// </summary>
        public static ApiConsumer RalnonoConsumer
        {
            get
            {
                // Read on every access so each new consumer carries the current user's token
                // rather than a cached one.
                string tokenCode = Inventec.Token.ResourceSystem.ResourceTokenManager.GetTokenCode();
                return new ApiConsumer(LibraryConfig.WebConfig.URI_API_RALNONO, tokenCode,  "RALNONO");
            }
        }

        /// <summary>
        /// một cách khởi tạo lại api mới ý nghĩa của phương thức này là tạo ra appconsumer mới và token mới
        /// </summary>
        public static ApiConsumer SmsConsumer
        {
            get
            {
                string tokenCode = Inventec.Token.ResourceSystem.ResourceTokenManager.GetTokenCode();
                return new ApiConsumer(LibraryConfig.WebConfig.URI_API_SMS, tokenCode, "RALNONO");
            }
        }
    }
}
