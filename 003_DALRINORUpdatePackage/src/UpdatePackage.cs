/*
 * Maps an update package row with an identity ID, a name of at most 50 characters, an applied flag
 * and binary content. Pack zips a directory into the temp folder under the package name, then
 * loads the bytes into a new T; the zip file stays in place.
 */
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.IO;
using DALRINOR.Entity.Storage.Core;
using DALRINOR.UpdatePackage.Properties;

namespace DALRINOR.UpdatePackage
{
	public abstract class UpdatePackage: IUpdateVersionProvider
	{
		[Key]
		[Identity(true)]
		[Column("ID", SqlDbType.Int)]
		public int ID { get; set; }

		[StringLength(50)]
		[Column("PackageName", SqlDbType.VarChar)]
		public string PackageName { get; set; }

		[Column("WasApplied", SqlDbType.Bit)]
		public bool WasApplied { get; set; }

		public static T Pack<T>(string pathToPackage, string packageName)
			where T : IUpdateVersionProvider, new()
		{
			string outPath = Path.Combine(Path.GetTempPath(), packageName + "_package.zip");
			if (File.Exists(outPath))
			{
				// CreateFromDirectory throws if the target already exists, so a leftover zip with
				// the same package name is removed first.
				File.Delete(outPath);
			}
			System.IO.Compression.ZipFile.CreateFromDirectory(pathToPackage, outPath);
			byte[] buffer = File.ReadAllBytes(outPath);

			var updatePackage = new T
			{
				Package = buffer,
				PackageName = packageName,
			};
			return updatePackage;
		}

		[Column("Package", SqlDbType.VarBinary)]
		public byte[] Package { get; set; } = new byte[0];
	}
}
