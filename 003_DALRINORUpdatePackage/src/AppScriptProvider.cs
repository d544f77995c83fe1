using System.Collections.Generic;

namespace DALRINOR.UpdatePackage
{
	public class AppScriptProvider
	{
		/// <summary>
		/// Represents the Absolute locations for files to move into the Scripts directory.
		/// Must Support <see cref="ICTTBuildScriptManager"/>
		/// </summary>
		public IEnumerable<string> ScriptSources { get; set; }

		/// <summary>
		/// Your Implementation of <see cref="ICTTBuildScriptManager"/>
		/// </summary>
		public ICTTBuildScriptManager ScriptContainerDestination { get; set; }

		/// <summary>
		/// Both values are stored as given; the source paths are expected to be absolute.
		/// </summary>
		public AppScriptProvider(IEnumerable<string> scriptSources, ICTTBuildScriptManager buildScriptManager)
		{
			ScriptSources = scriptSources;
			ScriptContainerDestination = buildScriptManager;
		}
	}
}
