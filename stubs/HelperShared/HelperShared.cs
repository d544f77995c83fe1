// Stand-in for the HelperShared helper library (its exception and JSON extensions), which is not
// served: only the members LanraVia calls. JSON goes through Newtonsoft.Json. Not the real library.
using System;
using Newtonsoft.Json;

namespace HelperShared
{
    public static class HelperSharedExtensions
    {
        /// <summary>The message of the exception and of each inner exception, one a line.</summary>
        public static string CreateExeptionMessage(this Exception ex)
        {
            string msg = ex.Message;
            for (var inner = ex.InnerException; inner != null; inner = inner.InnerException)
                msg += Environment.NewLine + inner.Message;
            return msg;
        }

        public static T DeserialiseJsonString<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
