/*
 * Base for portal apps that expose update data access and a per-identifier service initialization
 * check.
 */
namespace DALRINOR.UpdatePackage
{
	public abstract class DALRINORPortalApp : ICTTPortalApp
	{
		public abstract IDALApplicationUpdateProvider AppDAL { get; }

		public abstract bool HasServiceInitialized(string adoid);
	}
}
