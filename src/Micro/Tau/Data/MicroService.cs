/*
 * Calls the PDF web service over HTTP GET. EncryptPdf builds a query URL from Settings.ServiceUrl,
 * and GetApiResult fetches the reply and JSON-deserializes it, with both calls sharing one
 * HttpClient.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Micro.Tau.Helpers;
using Newtonsoft.Json;

namespace Micro.Tau.Data
{
    public class MicroService : IMicroService
    {
        private readonly HttpClient _client;

        public MicroService()
        {
            _client = new HttpClient();

        }

        public async Task<string> EncryptPdf(string fileName, string userPassword, string ownerPassword)
        {
            // Null arguments become empty strings before escaping, so every query parameter is
            // always sent; for example, a null ownerPassword yields "ownerPassword=" with no
            // value.
            var uri = new Uri($"{Settings.ServiceUrl}/Micro/EncryptPdf?fileName={Uri.EscapeDataString(fileName ?? string.Empty)}&userPassword={Uri.EscapeDataString(userPassword ?? string.Empty)}&ownerPassword={Uri.EscapeDataString(ownerPassword ?? string.Empty)}");
            return await GetApiResult<string>(uri).ConfigureAwait(false);
        }

        /// <summary>
        /// Yields default(T), which is null for string, both when the status is not successful and
        /// when any exception is thrown, so one null result stands for either case.
        /// </summary>
        private async Task<T> GetApiResult<T>(Uri uri)
        {
            var result = default(T);
            try
            {
                var response = await _client.GetAsync(uri).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    var resultStr = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    result = JsonConvert.DeserializeObject<T>(resultStr);
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
    }
}
