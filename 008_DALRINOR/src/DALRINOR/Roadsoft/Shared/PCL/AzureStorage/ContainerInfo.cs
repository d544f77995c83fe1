using DALRINOR.Common.Extensions.PCL;

namespace DALRINOR.Roadsoft.Shared.PCL.AzureStorage 
{
    public class ContainerInfo
    {
        /// <summary>
        /// Set to a URL if the container has a web page (like an HTML page with report data) that can view the container's contents
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// The name of the agency associated with the container
        /// </summary>
        public string Agency { get; set; }

        /// <summary>
        /// The key for this container
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Whether this container existed or was created by the publish
        /// </summary>
        public bool IsNew { get;  internal set; }

        /// <summary>
        /// The number of items in this container
        /// </summary>
        public int ItemCount { get; private set; }

        /// <summary>
        /// A name given when the URL and Agency aren't known.
        /// </summary>
        public static readonly string UNKNOWN = "{unknown}";

        /// <summary>
        /// IsNew stays false here, so these containers count as already existing.
        /// </summary>
        public ContainerInfo(string key, int itemCount, string agency, string url)
        {
            Key = key;
            ItemCount = itemCount;

            // The UNKNOWN fallback applies only here; values set later through the property
            // setters skip it.
            if(agency.IsNullOrEmpty())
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

        /// <summary>
        /// Only this constructor marks the container as new. ItemCount stays 0, and Key, Agency and
        /// URL stay null rather than UNKNOWN.
        /// </summary>
        public ContainerInfo()
        {
            IsNew = true;
        }
    }
}
