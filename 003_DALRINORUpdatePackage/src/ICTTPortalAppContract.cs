namespace DALRINOR.UpdatePackage
{
	/// <summary>
	/// An application of the portal: it tells whether its service has been set up for an agency.
	/// </summary>
	public interface ICTTPortalApp
	{
		bool HasServiceInitialized(string adoid);
	}
}
