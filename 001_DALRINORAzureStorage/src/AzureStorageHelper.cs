using Azure;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using DALRINOR.Common.Extensions.PCL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace DALRINOR.AzureStorage
{
	public class AzureStorageHelper
	{
		#region Private member variables

		string _ConnectionString;

		Dictionary<string, BlobClient> _BlobClientList; // container blobs
		BindingList<ContainerInfo> _ContainerInfoList;

		#endregion

		/// <summary>
		/// Enforce cloud storage container key naming conventions.
		/// (https://docs.microsoft.com/en-us/rest/api/storageservices/naming-and-referencing-containers--blobs--and-metadata)
		/// </summary>
		/// <param name="key"></param>
		/// <returns>
		/// Empty string: valid
		/// String containing the rules not met.
		/// </returns>
		public static string ValidateContainerKeyFormat(string key)
		{
			// The full rule list is returned whenever any rule fails. It does not say which rule
			// was broken. Example: "ab" fails the length rule and gets the same text as "Ab-c".
			var rules
			  = $"* Key must start with a letter or number.\r\n" +
				$"* Key can contain only letters, numbers or the dash (-) character.\r\n" +
				$"* All letters must be lowercase.\r\n" +
				$"* Key must be from 3 through 63 characters long\r\n" +
				$"* Consecutive dashes are not permitted";

			var matches = true;

			// condition not allowed
			if (key.ToLower() != key || key.Contains("--") || key.Length < 3 || key.Length > 63 || key.StartsWith("-"))
			{
				matches = false;
			}
			else
			{
				// match specific alpha-numeric and dash only
				var r = new Regex("^[a-z0-9-]*$");
				matches = r.Match(key).Success;
			}


			return matches ? string.Empty : rules;
		}

		public AzureStorageHelper(string connectionString)
		{
			if (connectionString == null)
				throw new ArgumentNullException("connectionString", "Parameter 'connectionString' can not be null.");

			_ConnectionString = connectionString;
		}

		/// <summary>
		/// Determines whether the specified BLOB name exists within the container.
		/// </summary>
		/// <param name="containerClient">The client of the container to examine.</param>
		/// <param name="blobName">Name of the BLOB.</param>
		/// <returns><c>true</c> if the specified BLOB name exists in the container; <c>false</c> otherwise.</returns>
		public bool CheckIfBlobExists(BlobContainerClient containerClient, string blobName)
		{
			return containerClient.GetBlobClient(blobName).Exists();
		}

		/// <summary>
		/// Determines whether the specified BLOB name exists within the container.
		/// </summary>
		/// <param name="containerClient">The client of the container to examine.</param>
		/// <param name="blobName">Name of the BLOB.</param>
		/// <returns><c>true</c> if the specified BLOB name exists in the container; <c>false</c> otherwise.</returns>
		public async Task<bool> CheckIfBlobExistsAsync(BlobContainerClient containerClient, string blobName)
		{
			return await containerClient.GetBlobClient(blobName).ExistsAsync();
		} // CheckIfBlobExistsAsync

		/// <summary>
		/// Creates a container.
		/// </summary>
		/// <param name="key">The container key.</param>
		/// <param name="agency">The agency.</param>
		/// <param name="salesforceURL">The salesforce URL.</param>
		/// <returns></returns>
		public async Task CreateContainer(string key, string agency, string salesforceURL)
		{
			BlobServiceClient client = GetBlobClient();
			var container = client.GetBlobContainerClient(key);
			// The container is created before its metadata is written, because SetMetadataAsync
			// needs the container to exist. If the container already exists, CreateAsync fails
			// before any metadata is changed.
			await container.CreateAsync();

			var metadata = new Dictionary<string, string>()
			{
				{ "Agency", agency },
				{ "sf_url", salesforceURL },
			};

			await container.SetMetadataAsync(metadata);

			/*
			 * add the newly created container to the existing list (if it has already been retrieved)
			 */
			var cont = new ContainerInfo(key, 0, agency, salesforceURL);

			// Before the first listing there is no cached list; RetrieveContainerInfoList then
			// lists the service, this container included.
			if (_ContainerInfoList != null) _ContainerInfoList.Add(cont);
		} // CreateContainer

		/// <summary>
		/// Creates a container.
		/// </summary>
		/// <param name="container">The container client.</param>
		/// <returns></returns>
		public async Task CreateContainer(BlobContainerClient container)
		{
			// Despite its name, ContainerKeyIsValidAsync tests whether the container exists, so
			// this creates the container only when it is missing.
			if (!await ContainerKeyIsValidAsync(container))
				await container.CreateAsync();
		} // CreateContainer

		/// <summary>
		/// Creates the container.
		/// </summary>
		/// <param name="info">The container info.</param>
		public void CreateContainer(ContainerInfo info)
		{
			// Run on the thread pool and waited for, so a caller on a UI thread does not block the
			// context the async overload continues on.
			Task.Run(() => CreateContainer(info.Key, info.Agency, info.URL)).Wait();
		} // CreateContainer

		/// <summary>
		/// Creates the container.
		/// </summary>
		/// <param name="key">The container key.</param>
		/// <param name="agency">The agency.</param>
		public void CreateContainer(string key, string agency)
		{
			Task.Run(() => CreateContainer(key, agency, string.Empty)).Wait();
		} // CreateContainer

		/// <summary>
		/// Creates the container.
		/// </summary>
		/// <param name="key">The container key.</param>
		public void CreateContainer(string key)
		{
			Task.Run(() => CreateContainer(key, "DALRINOR", string.Empty)).Wait();
		} // CreateContainer

		/// <summary>
		/// Checks if container key exists.
		/// </summary>
		/// <param name="key">The container key.</param>
		/// <returns></returns>
		public bool ContainerKeyExists(string key)
		{
			var response = GetBlobClient().GetBlobContainerClient(key).ExistsAsync().Result;
			return response;
		}

		/// <summary>
		/// Determines whether [key is valid] [the specified key].
		/// </summary>
		/// <param name="key">The container key.</param>
		/// <returns>
		/// 	<c>true</c> if [container key is valid] [the specified key]; otherwise, <c>false</c>.
		/// </returns>
		public bool ContainerKeyIsValid(string key)
		{
			var response = GetBlobClient().GetBlobContainerClient(key).ExistsAsync().Result;
			return response;
		} // ContainerKeyIsValid

		/// <summary>
		/// Determines whether [container key is valid] [the specified container].
		/// </summary>
		/// <param name="container">The container key.</param>
		/// <returns>
		///   <c>true</c> if [container key is valid] [the specified container]; otherwise, <c>false</c>
		/// </returns>
		public async Task<bool> ContainerKeyIsValidAsync(BlobContainerClient container)
		{
			var response = container.ExistsAsync().Result;
			return response;
		} // ContainerKeyIsValid

		/// <summary>
		/// Deletes the container.
		/// </summary>
		/// <param name="key">The container key.</param>
		public void DeleteContainer(string key)
		{
			BlobContainerClient container = GetBlobClient().GetBlobContainerClient(key);
			if (container.ExistsAsync().Result)
				container.DeleteAsync().Wait();
		}

		// DeleteContainer

		/// <summary>
		/// Deletes the container.
		/// </summary>
		/// <param name="info">The container info.</param>
		public void DeleteContainer(ContainerInfo info)
		{
			DeleteContainer(info.Key);
		}

		/// <summary>
		/// Removes a file from a container.
		/// </summary>
		/// <param name="containerKey">The container key.</param>
		/// <param name="fileName">Name of the file.</param>
		public async Task DeleteFileFromContainer(string containerKey, string fileName)
		{
			BlobContainerClient container = GetBlobClient().GetBlobContainerClient(containerKey);
			var blob = container.GetBlobClient(fileName);
			await blob.DeleteAsync(Azure.Storage.Blobs.Models.DeleteSnapshotsOption.IncludeSnapshots);
		} // DeleteFileFromContainer

		/// <summary>
		/// Removes a file from a container if it exists.
		/// </summary>
		/// <param name="containerKey">The container key.</param>
		/// <param name="fileName">Name of the file.</param>
		public async Task DeleteFileFromContainerIfExists(string containerKey, string fileName)
		{
			BlobContainerClient container = GetBlobClient().GetBlobContainerClient(containerKey);
			var blob = container.GetBlobClient(fileName);
			await blob.DeleteIfExistsAsync(Azure.Storage.Blobs.Models.DeleteSnapshotsOption.IncludeSnapshots);
		} // DeleteFileFromContainerIfExists

		/// <summary>
		/// Downloads a file from a container.
		/// </summary>
		/// <param name="containerKey">The container key.</param>
		/// <param name="fileName">Name of the file.</param>
		/// <param name="destinationPath">The destination path.</param>
		public async Task DownloadFileFromContainer(string containerKey, string fileName, string destinationPath)
		{
			// The cached blob dictionary is reused only when it lists this name in this container.
			// Otherwise, as when it was filled for another container or with an extension filter,
			// the container is listed again before the name check below.
			if (_BlobClientList == null || !_BlobClientList.TryGetValue(fileName, out BlobClient cached) || cached.BlobContainerName != containerKey)
			{
				await GetBlobList(containerKey);
			}

			// Only names found in the cached listing can be downloaded. The same name is also
			// resolved against the destination folder, which stops it from writing outside that
			// folder.
			if (!_BlobClientList.ContainsKey(fileName)) throw new ArgumentException("Invalid file name");

			Trace.WriteLine($"Downloading {fileName}", typeof(AzureStorageHelper).Name);

			// ensure the destination folder structure exists
			if (!Directory.Exists(destinationPath))
			{
				Directory.CreateDirectory(destinationPath);
			}

			var blob = _BlobClientList[fileName];

			var destFile = GetPathInsideFolder(destinationPath, fileName);
			if (destFile == null) throw new ArgumentException("Invalid file name");
			// a name such as "2024/a.txt" also needs its own folder inside the destination
			Directory.CreateDirectory(Path.GetDirectoryName(destFile));
			// The existing file is deleted first because File.OpenWrite does not truncate. A
			// shorter download would otherwise leave the old file's trailing bytes in place.
			if (File.Exists(destFile)) File.Delete(destFile);
			using (var fileStream = File.OpenWrite(destFile))
			{
				await blob.DownloadToAsync(fileStream);
			}
		} // DownloadFileFromContainer

		/// <summary>
		/// Combines a folder and a file name, returning null if the result lies outside the folder.
		/// </summary>
		private static string GetPathInsideFolder(string folder, string fileName)
		{
			var baseFull = Path.GetFullPath(folder);
			// Appending the separator makes the prefix test below match whole folder names only.
			// Without it, "C:\docs" would also accept "C:\docsX\file".
			if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()) && !baseFull.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
				baseFull += Path.DirectorySeparatorChar;

			var fullPath = Path.GetFullPath(Path.Combine(baseFull, fileName));
			// Requires the resolved path to start with the folder plus a trailing separator and to
			// be longer than it. So "..\x", an absolute name, or a sibling such as "C:\docs2" for
			// base "C:\docs" all return null, and so does a name that resolves to the folder
			// itself.
			return fullPath.StartsWith(baseFull, StringComparison.Ordinal) && fullPath.Length > baseFull.Length ? fullPath : null;
		}

		/// <summary>
		/// Downloads a file from a container.
		/// </summary>
		/// <param name="containerClient">The container client.</param>
		/// <param name="fileName">Name of the file.</param>
		/// <param name="destinationPath">The destination path.</param>
		public void DownloadFileFromContainer(BlobContainerClient containerClient, string fileName, string destinationPath)
		{
			var blob = containerClient.GetBlobClient(fileName);

			// This overload never overwrites. If destinationPath already exists, the call returns
			// without downloading anything. Here destinationPath is the full file path, not a
			// folder.
			if (!File.Exists(destinationPath))
			{
				using (var fileStream = File.OpenWrite(destinationPath))
				{
					blob.DownloadTo(fileStream);
				}
			}
		} // DownloadFileFromContainer

		/// <summary>
		/// Downloads files from a container.
		/// </summary>
		/// <param name="containerKey">The container key.</param>
		/// <param name="blobsToDownload">The blob names mapped to their destination paths.</param>
		public async Task<bool> DownloadFilesFromContainer(string containerKey, Dictionary<string, string> blobsToDownload)
		{
			

			BlobServiceClient client = GetBlobClient();
			var container = client.GetBlobContainerClient(containerKey);
			container.GetBlobs();

			// At most 10 downloads run at once. WaitAsync is awaited before each task is queued,
			// so the loop itself pauses until a slot is free, and the finally block returns the
			// slot even when a download throws.
			var semaphore = new SemaphoreSlim(10);
			var tasks = new List<Task>();

			foreach (var entry in blobsToDownload)
			{
				await semaphore.WaitAsync();
				var fileNameHash = entry.Key;
				var targetPath = entry.Value;

				tasks.Add(Task.Run(async () =>
				{
					try
					{
						// Targets that already exist are skipped, not overwritten. Any failure
						// surfaces through Task.WhenAll, so a return value of true means every
						// task completed.
						if (!File.Exists(targetPath))
						{
							var blob = container.GetBlobClient(fileNameHash);

							// FileMode.Create truncates the file, but this branch only runs when
							// the file did not already exist.
							using var fileStream = new FileStream(targetPath, FileMode.Create);
							await blob.DownloadToAsync(fileStream);
						}

					}
					finally
					{
						semaphore.Release();
					}
				}));

			}

			await Task.WhenAll(tasks);
			return true;

		}

		#region Blob client

		/// <summary>
		/// Gets the blob client.
		/// </summary>
		/// <returns></returns>
		private BlobServiceClient GetBlobClient()
		{
			try
			{
				return new BlobServiceClient(this._ConnectionString);
			}
			catch (Exception ex)
			{
				throw new Exception("Exception connecting to cloud storage", ex);
			}
		}
		#endregion // Blob client

		#region Vault blob stuff

		/// <summary>
		/// Returns a generic list of file names in the container.
		/// </summary>
		/// <param name="containerKey"></param>
		/// <returns>
		/// An empty generic list if the container has no blobs.
		/// </returns>
		public async Task<List<string>> GetBlobList(string containerKey, string extension)
		{
			// The extension is normalised to begin with a dot, so "pdf" and ".pdf" match the same
			// blobs. An empty or null extension keeps every blob.
			if (!extension.IsNullOrEmpty() && extension[0] != '.')
				extension = $".{extension}";

			// Every call replaces the shared cache. Download, GetMetadata and
			// GetLastModfiedDateForFile all read whatever this method loaded last.
			_BlobClientList = new Dictionary<string, BlobClient>();

			BlobContainerClient container = GetBlobClient().GetBlobContainerClient(containerKey);
			await foreach (var blob in GetAllBlobs(container))
			{
				if (extension.IsNullOrEmpty() || Path.GetExtension(blob.Name).EqualsIgnoreCase(extension))
				{
					_BlobClientList.Add(blob.Name, blob);
				}
			}

			return _BlobClientList.Keys.ToList();
		}

		async IAsyncEnumerable<BlobClient> GetAllBlobs(BlobContainerClient container)
		{
			var blobs = container.GetBlobsAsync();
			await foreach(var blob in blobs)
            {
				var client = container.GetBlobClient(blob.Name);
				yield return client;
            }

		}

		/// <summary>
		/// Gets the metadata from the specified BLOB.
		/// </summary>
		/// <param name="blobName">Name of the BLOB.</param>
		/// <returns>IDictionary&lt;System.String, System.String&gt;.</returns>
		public async Task<IDictionary<string,string>> GetMetadata(string blobName)
		{
			BlobClient blob = null;
			await Task<bool>.Run(() =>
			{
				// Looks the name up in the cache filled by GetBlobList. If the name is not found,
				// blob stays null.
				return _BlobClientList.TryGetValue(blobName, out blob);
			});
			return blob.GetProperties().Value.Metadata;

		} // GetMetadata

		/// <summary>
		/// Gets the last modified date from the specified BLOB.
		/// </summary>
		/// <param name="blobName">Name of the BLOB.</param>
		/// <returns>DateTimeOffset.</returns>
		public async Task<DateTimeOffset> GetLastModfiedDateForFile(string blobName)
		{
			BlobClient blob = null;
			await Task<bool>.Run(() =>
			{
				// Same cache lookup as in GetMetadata, with the same null result when the name is
				// absent.
				return _BlobClientList.TryGetValue(blobName, out blob);
			});
			return  blob.GetProperties().Value.LastModified;
		}

		/// <summary>
		/// Gets a blob from the specified container.
		/// </summary>
		/// <param name="containerKey">The container key.</param>
		/// <param name="blobName">Name of the blob.</param>
		/// <returns></returns>
		public byte[] GetBlob(string containerKey, string blobName)
		{
			var blobClient = new BlobServiceClient(this._ConnectionString);

			BlobClient blob = blobClient.GetBlobContainerClient(containerKey).GetBlobClient(blobName);
			// An empty array is returned when the blob does not exist.
			byte[] blobFile = new byte[0];

			if (blob.ExistsAsync().Result)
			{
				using (MemoryStream memoryStream = new MemoryStream())
				{
					blob.DownloadTo(memoryStream);

					blobFile = memoryStream.ToArray();
					memoryStream.Dispose();
				}
			}

			return blobFile;
		} // GetBlob

		/// <summary>
		/// Gets the file count from a container.
		/// </summary>
		/// <param name="containerKey">The container key.</param>
		/// <returns></returns>
		public int GetFileCount(string containerKey)
		{
			return GetBlobClient().GetBlobContainerClient(containerKey).GetBlobs().Count();
		}

		/// <summary>
		/// Returns a generic list of file names in the container.
		/// </summary>
		/// <param name="containerKey"></param>
		/// <returns>
		/// An empty generic list if the container has no blobs.
		/// </returns>
		public async Task<List<string>> GetBlobList(string containerKey)
		{
			return await GetBlobList(containerKey, string.Empty);
		} // GetBlobList

		/// <summary>
		/// Retrieves the container list.
		/// </summary>
		/// <returns></returns>
		public async Task<BindingList<ContainerInfo>> RetrieveContainerInfoList()
		{
			// The container list is built once and cached. Later calls return the same
			// BindingList, kept current by CreateContainer and UpdateContainerMetadata.
			if (_ContainerInfoList == null)
			{
				_ContainerInfoList = new BindingList<ContainerInfo>();

				var containers = new BlobServiceClient(_ConnectionString).GetBlobContainersAsync(BlobContainerTraits.Metadata).AsPages();
				await foreach (var container in containers)
				{
					foreach (var cont in container.Values)
					{
						string key = cont.Name;
						string agency = string.Empty;
						string sfURL = string.Empty;

						// The development storage (azurite) leaves the metadata out of the listing for a
						// container that has none.
						foreach (var item in cont.Properties.Metadata ?? new Dictionary<string, string>())
						{
							// Metadata keys are matched without regard to case, so "Agency" as
							// written by CreateContainer is found here as "agency". Missing keys
							// leave the value as an empty string.
							if (item.Key.EqualsIgnoreCase("agency"))
							{
								agency = item.Value;
							}
							else if (item.Key.EqualsIgnoreCase("sf_url"))
							{
								sfURL = item.Value;
							}
						}

						// Each container costs one extra full blob listing to get its file count.
						var fileCount = GetFileCount(key);

						var info = new ContainerInfo(key, fileCount, agency, sfURL);

						_ContainerInfoList.Add(info);
					}
				}
			}

			return _ContainerInfoList;
		} // RetrieveContainerInfoList

		/// <summary>
		/// Updates the container metadata.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="agency">The agency.</param>
		/// <param name="salesforceURL">The salesforce URL.</param>
		public void UpdateContainerMetadata(string key, string agency, string salesforceURL)
		{
			var container = GetBlobClient().GetBlobContainerClient(key);
			var containerInfo = container.GetProperties().Value;

			// Passing ContainerInfo.UNKNOWN, null or an empty value removes the key rather than
			// storing the placeholder.
			if (agency.EqualsIgnoreCase(ContainerInfo.UNKNOWN) || agency.IsNullOrEmpty())
			{
				containerInfo.Metadata.Remove("Agency");
			}
			else
			{
				containerInfo.Metadata["Agency"] = agency;
			}
			if (salesforceURL.EqualsIgnoreCase(ContainerInfo.UNKNOWN) || salesforceURL.IsNullOrEmpty())
			{
				containerInfo.Metadata.Remove("sf_url");
			}
			else
			{
				containerInfo.Metadata["sf_url"] = salesforceURL;
			}

			container.SetMetadata(containerInfo.Metadata);

			// update the container metadata in the existing container list (if it has been retrieved)
			if (_ContainerInfoList != null)
			{
				var info = (from c in _ContainerInfoList
							where c.Key.EqualsIgnoreCase(key)
							select c).FirstOrDefault();

				if (info != null)
				{
					// The cached entry shows UNKNOWN where the stored metadata has no key.
					if (agency.IsNullOrEmpty()) agency = ContainerInfo.UNKNOWN;
					info.Agency = agency;

					if (salesforceURL.IsNullOrEmpty()) salesforceURL = ContainerInfo.UNKNOWN;
					info.URL = salesforceURL;
				}
			}
		} // UpdateContainerMetadata

		/// <summary>
		/// Updates the container metadata.
		/// </summary>
		/// <param name="info">The container info.</param>
		public void UpdateContainerMetadata(ContainerInfo info)
		{
			UpdateContainerMetadata(info.Key, info.Agency, info.URL);
		}// UpdateContainerMetadata

		/// <summary>
		/// Uploads the specified document the specified container.
		/// </summary>
		/// <param name="containerClient">The container client.</param>
		/// <param name="fileNameHash">Name of the file hash.</param>
		/// <param name="blob">The blob.</param>
		/// <param name="blobMetadata">The blob metadata.</param>
		/// <returns><c>true</c> if the blob was uploaded, <c>false</c> otherwise.</returns>
		public async Task<bool> UploadBinaryToContainer(BlobContainerClient containerClient, string fileNameHash, byte[] blob, Dictionary<string, string> blobMetadata)
		{
			try
			{
				var exists = await CheckIfBlobExistsAsync(containerClient, fileNameHash);
				if (!exists)
				{
					var binaryData = new BinaryData(blob);
					if (blobMetadata == null) blobMetadata = new Dictionary<string, string>();

					var blockBlob = containerClient.GetBlobClient(fileNameHash);
					// Metadata is set in a second call after the upload, so an empty dictionary
					// skips that extra round trip. A failure between the two calls leaves the blob
					// stored without metadata.
					await blockBlob.UploadAsync(binaryData, overwrite: true);

					if (blobMetadata.Any())
						await blockBlob.SetMetadataAsync(blobMetadata);
				}

				// Returns true both when the blob was uploaded and when it was skipped because it
				// already existed. It returns false only when an exception was swallowed.
				return true;
			}
			catch (Exception) { }

			return false;
		} // UploadBinaryToContainer

		/// <summary>
		/// Uploads a file to a container.
		/// </summary>
		/// <param name="containerKey">The container key.</param>
		/// <param name="fileToUpload">The file to upload.</param>
		/// <param name="blobMetadata">The blob metadata.</param>
		public async Task UploadFileToContainer(string containerKey, string fileToUpload, Dictionary<string, string> blobMetadata)
		{
			if (blobMetadata == null) blobMetadata = new Dictionary<string, string>();

			BlobContainerClient container = GetBlobClient().GetBlobContainerClient(containerKey);

			Trace.WriteLine("Blob Name: " + Path.GetFileName(fileToUpload), typeof(AzureStorageHelper).Name);
			var blockBlob = container.GetBlobClient(Path.GetFileName(fileToUpload));

			// upload the file
			using (var fileStream = File.OpenRead(fileToUpload))
			{
				await blockBlob.UploadAsync(fileStream, overwrite: true);
			}

			if (blobMetadata.Any())
				await blockBlob.SetMetadataAsync(blobMetadata);

		} // UploadFileToContainer

		/// <summary>
		/// Uploads a file to a container.
		/// </summary>
		/// <param name="containerKey">The container key.</param>
		/// <param name="fileToUpload">The file to upload.</param>
		public async Task UploadFileToContainer(string containerKey, string fileToUpload, string blobPathToFile = "")
		{
			BlobContainerClient container = GetBlobClient().GetBlobContainerClient(containerKey);

			Trace.WriteLine("Blob Name: " + Path.GetFileName(fileToUpload), typeof(AzureStorageHelper).Name);
			// blobPathToFile is prepended as plain text, so it must end with "/" to act as a
			// folder, for example "2023/" + "a.pdf". Unlike the overload above, this upload does
			// not pass overwrite, so an existing blob name makes it fail.
			var blob = container.GetBlobClient(blobPathToFile + Path.GetFileName(fileToUpload));

			// upload the file
			using (var fileStream = File.OpenRead(fileToUpload))
			{
				await blob.UploadAsync(fileStream);
			}

		} // UploadFileToContainer

		#endregion // Vault blob stuff
	}
}
