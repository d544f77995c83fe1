using System;
using System.IO;
using System.Threading.Tasks;
using DALRINOR.AzureStorage;

// Sets up the documents container of an agency on the storage that AzureStorageDocsHelper's
// setting names (azurite on this machine by default), uploads a file and lists the container.
static class Program
{
    static async Task Main(string[] args)
    {
        string key = args.Length > 0 ? args[0] : "example-county";
        string problems = AzureStorageHelper.ValidateContainerKeyFormat(key);
        if (problems.Length > 0)
        {
            Console.WriteLine(problems);
            return;
        }

        AzureStorageDocsHelper.Initialize(key, 0);
        AzureStorageHelper cloud = AzureStorageDocsHelper.CloudHelper;
        await cloud.CreateContainer(AzureStorageDocsHelper.DocBlobContainerClient);

        string file = Path.Combine(Path.GetTempPath(), "inspection-note.txt");
        File.WriteAllText(file, "Culvert inspected " + DateTime.Now);
        await cloud.UploadFileToContainer(AzureStorageDocsHelper.DocCloudKey, file, new System.Collections.Generic.Dictionary<string, string> { { "author", Environment.UserName } });

        foreach (string name in await cloud.GetBlobList(AzureStorageDocsHelper.DocCloudKey))
            Console.WriteLine($"{name}  {await cloud.GetLastModfiedDateForFile(name):u}");
        foreach (ContainerInfo info in await cloud.RetrieveContainerInfoList())
            Console.WriteLine($"container {info.Key}: {info.ItemCount} file(s), agency {info.Agency}");
    }
}
