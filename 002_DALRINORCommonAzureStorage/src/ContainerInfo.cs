/*
 * Describes one storage container by key, item count, agency and URL. The full constructor stores
 * the UNKNOWN marker in place of an agency or URL that fails the IsNullOrEmpty check, while the
 * parameterless constructor only flags the instance as new.
 */
using DALRINOR.Common.Extensions.PCL;

namespace DALRINOR.Common.AzureStorage
{
    public class ContainerInfo
    {
        public static readonly string UNKNOWN = "{unknown}";
        public string Agency { get; set; }
        public bool IsNew { get; internal set; }
        /// <summary>
        /// Its private setter means the count can only be set through the four-argument
        /// constructor.
        /// </summary>
        public int ItemCount { get; private set; }
        public string Key { get; set; }
        public string URL { get; set; }

        public ContainerInfo(string key, int itemCount, string agency, string url)
        {
            Key = key;
            ItemCount = itemCount;
            if (agency.IsNullOrEmpty())
            {
                agency = UNKNOWN;
            }
            Agency = agency;
            if (url.IsNullOrEmpty())
            {
                url = UNKNOWN;
            }
            URL = url;
        }

        public ContainerInfo()
        {
            // IsNew is left false by the four-argument constructor, so only this constructor sets
            // it here.
            IsNew = true;
        }
    }
}
