/*
 * These xUnit tests run AzureStorageHelper and AzureStorageDocsHelper against the Azurite emulator
 * fixture that the "azurite" collection shares. Each test makes its own container key with
 * Azurite.NewKey and its own helper with NewHelper, so no test sees another's containers. Many
 * checks read back through a second, freshly made helper, so they show what the service stored
 * rather than what the writing helper remembers. TempFile gives each local file its own folder, so
 * the same file name can be uploaded more than once with different content. ContainerWithFiles
 * seeds one container that the download, listing and delete tests then use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Azure;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Specialized;
using DALRINOR.AzureStorage;
using Xunit;

namespace Tests.AzureStorage
{
    /// <summary>
    /// The collection attribute makes xUnit pass in the shared Azurite fixture and keeps these
    /// tests from running in parallel with others in the same collection.
    /// </summary>
    [Collection("azurite")]
    public class AzureStorageHelperTests
    {
        readonly Azurite _Azurite;

        public AzureStorageHelperTests(Azurite azurite) { _Azurite = azurite; }

        /// <summary>
        /// Each call writes into a new GUID-named folder, so two calls with the same name, such as
        /// "a.pdf" for two containers, never overwrite each other before the upload; the folders
        /// are left behind.
        /// </summary>
        static string TempFile(string name, string text)
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void ContainerKeyFormatIsValidated()
        {
            // A valid key gives an empty string. Every invalid key returns the same full rule
            // text, so the test compares each case to the first message: 2 characters, an
            // uppercase letter, a double hyphen, a leading hyphen, an underscore, and 64
            // characters, one over the 63 limit.
            Assert.Equal(string.Empty, AzureStorageHelper.ValidateContainerKeyFormat("county-12"));
            var rules = AzureStorageHelper.ValidateContainerKeyFormat("ab");
            Assert.Contains("3 through 63", rules);
            Assert.Equal(rules, AzureStorageHelper.ValidateContainerKeyFormat("County"));
            Assert.Equal(rules, AzureStorageHelper.ValidateContainerKeyFormat("a--b"));
            Assert.Equal(rules, AzureStorageHelper.ValidateContainerKeyFormat("-abc"));
            Assert.Equal(rules, AzureStorageHelper.ValidateContainerKeyFormat("ab_c"));
            Assert.Equal(rules, AzureStorageHelper.ValidateContainerKeyFormat(new string('a', 64)));
        }

        [Fact]
        public async Task CreatedContainersAreListedWithMetadataAndFileCounts()
        {
            var key = Azurite.NewKey();
            var helper = _Azurite.NewHelper();
            // The agency and URL are stored as container metadata, and the listing below reads
            // them back as Agency and URL.
            await helper.CreateContainer(key, "Lake County", "https://sf.example/1");
            Assert.True(helper.ContainerKeyExists(key));
            await helper.UploadFileToContainer(key, TempFile("a.txt", "a"));

            // A second create of the same key fails before touching the metadata.
            await Assert.ThrowsAsync<RequestFailedException>(() => helper.CreateContainer(key, "Other", ""));

            // After a single upload ItemCount is 1, and a container that came from a listing has
            // IsNew set to false.
            var listed = (await _Azurite.NewHelper().RetrieveContainerInfoList()).Single(c => c.Key == key);
            Assert.Equal("Lake County", listed.Agency);
            Assert.Equal("https://sf.example/1", listed.URL);
            Assert.Equal(1, listed.ItemCount);
            Assert.False(listed.IsNew);

            // A create before any listing does not stand in for it: the creating helper lists the service.
            Assert.Equal(1, (await helper.RetrieveContainerInfoList()).Single(c => c.Key == key).ItemCount);

            // The synchronous overloads return once the container and its metadata are written, and pass a failure on.
            // A caller on a UI thread, whose context the async work would post back to, does not hang.
            var syncKey = Azurite.NewKey();
            // The thread installs a WinForms synchronization context before it calls the
            // synchronous overload. If that overload blocked while its async work waited to post
            // back to this context, the thread would never end and Join would return false after
            // 30 seconds.
            var ui = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
                helper.CreateContainer(syncKey, "Sync agency");
            }) { IsBackground = true };
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromSeconds(30)));
            Assert.Equal("Sync agency", (await _Azurite.NewHelper().RetrieveContainerInfoList()).Single(c => c.Key == syncKey).Agency);
            // The synchronous overload surfaces the service error wrapped in an
            // AggregateException, so the test checks the InnerException.
            Assert.IsType<RequestFailedException>(Assert.Throws<AggregateException>(() => helper.CreateContainer(syncKey)).InnerException);
        }

        [Fact]
        public async Task DeletedContainerIsGone()
        {
            var key = Azurite.NewKey();
            var helper = _Azurite.NewHelper();
            await helper.CreateContainer(key, "Agency", "");
            // DeleteContainer accepts either a ContainerInfo or a plain key; both forms are used
            // here.
            helper.DeleteContainer(new ContainerInfo { Key = key });
            Assert.False(helper.ContainerKeyExists(key));
            helper.DeleteContainer(key); // a missing container is left alone

            // A delete the service refuses, here for a leased container, is passed on.
            await helper.CreateContainer(key, "Agency", "");
            // The 15-second lease has to still be held when DeleteContainer runs, or the service
            // would accept the delete.
            new BlobContainerClient(AzureStorageDocsHelper.ConnectionString, key).GetBlobLeaseClient().Acquire(TimeSpan.FromSeconds(15));
            Assert.IsType<RequestFailedException>(Assert.Throws<AggregateException>(() => helper.DeleteContainer(key)).InnerException);
        }

        [Fact]
        public async Task ContainerMetadataIsUpdatedThroughTheListedContainer()
        {
            var key = Azurite.NewKey();
            await _Azurite.NewHelper().CreateContainer(key, "Old agency", "https://sf.example/old");

            var helper = _Azurite.NewHelper();
            // The ContainerInfo comes from a listing and is edited in place, then handed back
            // whole to UpdateContainerMetadata.
            var info = (await helper.RetrieveContainerInfoList()).Single(c => c.Key == key);
            info.Agency = "New agency";
            info.URL = ContainerInfo.UNKNOWN;
            helper.UpdateContainerMetadata(info);
            // The object still holds UNKNOWN after the update, and the stored listing returns
            // UNKNOWN as well.
            Assert.Equal(ContainerInfo.UNKNOWN, info.URL);

            var stored = (await _Azurite.NewHelper().RetrieveContainerInfoList()).Single(c => c.Key == key);
            Assert.Equal("New agency", stored.Agency);
            Assert.Equal(ContainerInfo.UNKNOWN, stored.URL);
        }

        [Fact]
        public async Task ContainerMetadataIsUpdatedWithoutListingFirst()
        {
            var key = Azurite.NewKey();
            await _Azurite.NewHelper().CreateContainer(key, "Old agency", "");
            // The key-based overload is called on a new helper that has never listed, so it does
            // not depend on an earlier listing.
            _Azurite.NewHelper().UpdateContainerMetadata(key, "New agency", "https://sf.example/new");
            var stored = (await _Azurite.NewHelper().RetrieveContainerInfoList()).Single(c => c.Key == key);
            Assert.Equal("New agency", stored.Agency);
            Assert.Equal("https://sf.example/new", stored.URL);
        }

        [Fact]
        public async Task FilesAndBytesAreUploaded()
        {
            var key = Azurite.NewKey();
            var helper = _Azurite.NewHelper();
            await helper.CreateContainer(key, "DALRINOR", "");
            // Initialize points DocBlobContainerClient at the container named key plus "-docs",
            // and the overload that takes a client creates that container.
            AzureStorageDocsHelper.Initialize(key, 0);
            await helper.CreateContainer(AzureStorageDocsHelper.DocBlobContainerClient);

            var file = TempFile("report.pdf", "first");
            await helper.UploadFileToContainer(key, file, new Dictionary<string, string> { { "kind", "report" } });
            File.WriteAllText(file, "second");
            // Uploading again with null metadata replaces the earlier content: GetBlob returns
            // "second", not "first".
            await helper.UploadFileToContainer(key, file, (Dictionary<string, string>)null);
            Assert.Equal("second", Encoding.UTF8.GetString(helper.GetBlob(key, "report.pdf")));

            // This overload takes a prefix, so the blob is stored as "2023/report.pdf" next to the
            // unprefixed "report.pdf".
            await helper.UploadFileToContainer(key, file, "2023/");
            Assert.True(helper.CheckIfBlobExists(new BlobContainerClient(AzureStorageDocsHelper.ConnectionString, key), "2023/report.pdf"));
            // This overload does not overwrite.
            await Assert.ThrowsAsync<RequestFailedException>(() => helper.UploadFileToContainer(key, file, "2023/"));

            var docs = AzureStorageDocsHelper.DocBlobContainerClient;
            // Both calls return true, yet the second one does not replace the content: GetBlob
            // still returns 1, 2, 3 rather than 9.
            Assert.True(await helper.UploadBinaryToContainer(docs, "hash1", new byte[] { 1, 2, 3 }, null));
            Assert.True(await helper.UploadBinaryToContainer(docs, "hash1", new byte[] { 9 }, null));
            Assert.Equal(new byte[] { 1, 2, 3 }, helper.GetBlob(docs.Name, "hash1"));
            // A missing blob gives an empty array rather than an exception.
            Assert.Empty(helper.GetBlob(docs.Name, "missing"));
        }
    
        /// <summary>
        /// Seeds three blobs: "a.pdf" with author=ann metadata, "b.PDF" with an uppercase
        /// extension, and "c.txt" with no metadata. It returns the helper that uploaded them
        /// together with the key.
        /// </summary>
        async Task<(AzureStorageHelper helper, string key)> ContainerWithFiles()
        {
            var key = Azurite.NewKey();
            var helper = _Azurite.NewHelper();
            await helper.CreateContainer(key, "DALRINOR", "");
            await helper.UploadFileToContainer(key, TempFile("a.pdf", "alpha"), new Dictionary<string, string> { { "author", "ann" } });
            await helper.UploadFileToContainer(key, TempFile("b.PDF", "bravo"));
            await helper.UploadFileToContainer(key, TempFile("c.txt", "charlie"));
            return (helper, key);
        }

        [Fact]
        public async Task OneFileIsDownloadedIntoAFolder()
        {
            var (helper, key) = await ContainerWithFiles();
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "docs");
            Directory.CreateDirectory(folder);
            // The old file is longer than "alpha", so reading back exactly "alpha" shows that the
            // download replaces the file rather than writing over its start.
            File.WriteAllText(Path.Combine(folder, "a.pdf"), "a much longer old content");

            await helper.DownloadFileFromContainer(key, "a.pdf", folder);
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(folder, "a.pdf")));

            // Only listed names are downloaded.
            await Assert.ThrowsAsync<ArgumentException>(() => helper.DownloadFileFromContainer(key, "../a.pdf", folder));

            // A filtered listing, or one of another container, loaded before does not decide what is downloaded.
            await helper.GetBlobList(key, "pdf");
            await helper.DownloadFileFromContainer(key, "c.txt", folder);
            Assert.Equal("charlie", File.ReadAllText(Path.Combine(folder, "c.txt")));
            var other = Azurite.NewKey();
            await helper.CreateContainer(other, "DALRINOR", "");
            await helper.UploadFileToContainer(other, TempFile("a.pdf", "other alpha"));
            // The other container also holds an "a.pdf", and its content is what lands in the
            // folder.
            await helper.DownloadFileFromContainer(other, "a.pdf", folder);
            Assert.Equal("other alpha", File.ReadAllText(Path.Combine(folder, "a.pdf")));

            var target = Path.Combine(folder, "c-copy.txt");
            // This overload takes a container client and a full target file path instead of a
            // folder.
            helper.DownloadFileFromContainer(new BlobContainerClient(AzureStorageDocsHelper.ConnectionString, key), "c.txt", target);
            Assert.Equal("charlie", File.ReadAllText(target));
        }

        [Fact]
        public async Task PrefixedFileIsDownloadedIntoAFolder()
        {
            var (helper, key) = await ContainerWithFiles();
            await helper.UploadFileToContainer(key, TempFile("culvert-17.txt", "culvert"), "2024/");
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The folder does not exist yet; the "2024/" prefix becomes a subfolder, giving
            // folder/2024/culvert-17.txt.
            await helper.DownloadFileFromContainer(key, "2024/culvert-17.txt", folder);
            Assert.Equal("culvert", File.ReadAllText(Path.Combine(folder, "2024", "culvert-17.txt")));
        }

        [Fact]
        public async Task ManyFilesAreDownloadedAndExistingTargetsKept()
        {
            var (helper, key) = await ContainerWithFiles();
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "c.txt"), "kept");
            // This maps each blob name to the path it should be written to.
            var wanted = new[] { "a.pdf", "b.PDF", "c.txt" }.ToDictionary(n => n, n => Path.Combine(folder, n));

            // The call returns true and skips c.txt, whose target already exists, while a.pdf and
            // b.PDF are written.
            Assert.True(await helper.DownloadFilesFromContainer(key, wanted));
            Assert.Equal("alpha", File.ReadAllText(wanted["a.pdf"]));
            Assert.Equal("bravo", File.ReadAllText(wanted["b.PDF"]));
            Assert.Equal("kept", File.ReadAllText(wanted["c.txt"]));
        }

        [Fact]
        public async Task BlobsAreListedAndInspected()
        {
            var (helper, key) = await ContainerWithFiles();
            var before = DateTimeOffset.UtcNow.AddMinutes(-5);

            // The "pdf" filter matches both "a.pdf" and "b.PDF", so case is ignored. The result is
            // sorted before comparing because the order of the list is not checked.
            Assert.Equal(new[] { "a.pdf", "b.PDF" }, (await helper.GetBlobList(key, "pdf")).OrderBy(n => n));
            Assert.Equal(3, (await helper.GetBlobList(key)).Count);
            // GetMetadata and GetLastModfiedDateForFile take only a blob name; here they follow
            // GetBlobList(key) on the same helper.
            Assert.Equal("ann", (await helper.GetMetadata("a.pdf"))["author"]);
            Assert.Empty(await helper.GetMetadata("c.txt"));
            // The five-minute margin each way allows for clock difference between the test machine
            // and the emulator.
            Assert.InRange(await helper.GetLastModfiedDateForFile("b.PDF"), before, DateTimeOffset.UtcNow.AddMinutes(5));
            Assert.Equal(3, helper.GetFileCount(key));

            var container = new BlobContainerClient(AzureStorageDocsHelper.ConnectionString, key);
            Assert.True(helper.CheckIfBlobExists(container, "c.txt"));
            Assert.False(await helper.CheckIfBlobExistsAsync(container, "d.txt"));
        }

        [Fact]
        public async Task FileIsDeletedFromContainer()
        {
            var (helper, key) = await ContainerWithFiles();
            await helper.DeleteFileFromContainer(key, "c.txt");
            Assert.Equal(2, helper.GetFileCount(key));
            // Deleting a missing blob throws here, while the IfExists variant below passes over
            // "c.txt" and still deletes "a.pdf", which leaves 1 file.
            await Assert.ThrowsAsync<RequestFailedException>(() => helper.DeleteFileFromContainer(key, "c.txt"));
            await helper.DeleteFileFromContainerIfExists(key, "c.txt");
            await helper.DeleteFileFromContainerIfExists(key, "a.pdf");
            Assert.Equal(1, helper.GetFileCount(key));
        }

        [Fact]
        public async Task InitializeSetsUpTheDocumentsContainer()
        {
            var key = Azurite.NewKey();
            // Initialize derives every docs name from the key: "k" becomes "k-docs" for
            // DocCloudKey and for the container client.
            AzureStorageDocsHelper.Initialize(key, 7);
            Assert.Equal(key + "-docs", AzureStorageDocsHelper.DocCloudKey);
            Assert.Equal(key + "-docs", AzureStorageDocsHelper.DocBlobContainerClient.Name);
            // The service client points at the local emulator host.
            Assert.Equal("127.0.0.1", AzureStorageDocsHelper.DocBlobServiceClient.Uri.Host);

            var cloud = AzureStorageDocsHelper.CloudHelper;
            await cloud.CreateContainer(AzureStorageDocsHelper.DocBlobContainerClient);
            // A second create of the existing docs container does not throw, unlike the key-based
            // create in the first container test.
            await cloud.CreateContainer(AzureStorageDocsHelper.DocBlobContainerClient);
            Assert.True(cloud.ContainerKeyExists(key + "-docs"));

            // A later Initialize call keeps the same CloudHelper instance instead of making a new
            // one.
            AzureStorageDocsHelper.Initialize("", 7);
            Assert.Same(cloud, AzureStorageDocsHelper.CloudHelper);
        }
    }
}
