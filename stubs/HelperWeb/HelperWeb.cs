// Stand-in for the HelperWeb download helper library, which is not served: only the download
// call LanraVia makes, over HttpClient. Not the real library.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace HelperWeb
{
    public class HelperWeb
    {
        public enum eWhat
        {
            text,
            binary
        }

        public class DownloadResult
        {
            public bool IsOk { get; set; }
            public string ResultAsString { get; set; }
            public Exception Error { get; set; }
        }

        static readonly HttpClient _client = new HttpClient();

        /// <summary>GETs the url; IsOk when the server answered with a success status.</summary>
        public static async Task<DownloadResult> DownloadAsyncResult(string url, eWhat what)
        {
            var result = new DownloadResult();
            try
            {
                using (var response = await _client.GetAsync(url))
                {
                    result.IsOk = response.IsSuccessStatusCode;
                    if (what == eWhat.text)
                        result.ResultAsString = await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception ex)
            {
                result.IsOk = false;
                result.Error = ex;
            }
            return result;
        }
    }
}
