using System.Security.Cryptography.X509Certificates;
using Azure.Storage.Blobs;
using DALRINOR.Common.Extensions.PCL;
namespace DALRINOR.AzureStorage
{
    public static class AzureStorageDocsHelper
    {
        public const string AZURE_STORAGE_CONNECTION_STRING =
            "DefaultEndpointsProtocol=https;AccountName=examplestorage;AccountKey=<STORAGE_ACCOUNT_KEY>";

        /// <summary>
        /// The connection string in use: the app setting "AzureStorageConnectionString", else the
        /// environment variable AZURE_STORAGE_CONNECTION_STRING, else the development storage
        /// (azurite) on this machine.
        /// </summary>
        public static string ConnectionString =>
            System.Configuration.ConfigurationManager.AppSettings["AzureStorageConnectionString"]
            ?? System.Environment.GetEnvironmentVariable("AZURE_STORAGE_CONNECTION_STRING")
            ?? "UseDevelopmentStorage=true";

        public static AzureStorageHelper CloudHelper { get; private set; }
        public static string DocCloudKey { get; private set; }
        public static BlobServiceClient DocBlobServiceClient { get; private set; }
        public static BlobContainerClient DocBlobContainerClient { get; private set; }

        /// <summary>
        /// jurisdictionCode is not read; the container name comes from containerKey alone.
        /// </summary>
        public static void Initialize(string containerKey, int jurisdictionCode)
        {

            // An empty key leaves every static property unchanged, so earlier clients, or null,
            // remain in place.
            if (containerKey.IsNullOrEmpty()) return;

            CloudHelper = new AzureStorageHelper(ConnectionString);
            // this puts docs or inventory docs for a given county into its own container
            DocCloudKey = containerKey + "-docs";


            var cstr = ConnectionString;


            DocBlobServiceClient = new BlobServiceClient(cstr);

            // Retrieve a reference to a container.
            DocBlobContainerClient = DocBlobServiceClient.GetBlobContainerClient(DocCloudKey);
        }


    }
}
