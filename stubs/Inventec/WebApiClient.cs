// Stand-in for the Inventec framework's Inventec.Common.WebApiClient.ApiConsumer: a real HTTP POST
// of a JSON body, with the caller's token code and application code as request headers.
using System;
using System.Net.Http;
using System.Text;
using Inventec.Core;
using Newtonsoft.Json;

namespace Inventec.Common.WebApiClient
{
    public class ApiConsumer
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private readonly string baseUri;
        private readonly string tokenCode;
        private readonly string applicationCode;

        public ApiConsumer(string baseUri, string applicationCode)
            : this(baseUri, null, applicationCode)
        {
        }

        public ApiConsumer(string baseUri, string tokenCode, string applicationCode)
        {
            this.baseUri = baseUri;
            this.tokenCode = tokenCode;
            this.applicationCode = applicationCode;
        }

        /// <summary>
        /// A failed connection or an answer that is not a success throws; param is not changed.
        /// </summary>
        public T Post<T>(string requestUri, CommonParam param, object data)
        {
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, baseUri.TrimEnd('/') + requestUri))
            {
                request.Headers.Add("TokenCode", tokenCode ?? "");
                request.Headers.Add("ApplicationCode", applicationCode ?? "");
                request.Content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
                using (HttpResponseMessage response = client.SendAsync(request).GetAwaiter().GetResult())
                {
                    response.EnsureSuccessStatusCode();
                    return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().GetAwaiter().GetResult());
                }
            }
        }
    }
}
