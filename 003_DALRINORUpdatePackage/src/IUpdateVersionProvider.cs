/*
 * Describes a stored update package: its ID, packed content, name and applied flag.
 */
namespace DALRINOR.UpdatePackage
{
	public interface IUpdateVersionProvider
	{
		int ID { get; set; }

		byte[] Package { get; set; }

		string PackageName { get; set; }

		bool WasApplied { get; set; }
	}
}
