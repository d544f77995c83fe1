/*
 * Describes one update step: UpdateType says whether UpdateText is inline SQL or a script file
 * name, and Order ranks it among steps of the same kind.
 */
namespace DALRINOR.UpdatePackage
{
	public class DBUpdate
	{
		public DBUpdate(TextLocation commandType, string commandText)
		{
			UpdateType = commandType;
			UpdateText = commandText;
		}

		public enum TextLocation
		{
			[System.Obsolete("This creates a lot of unstructured seemingly disorganized code, use Files for database updates for use inline sql.")]
			Text = 0,
			File,
		}

		public TextLocation UpdateType { get; }

		public string UpdateText { get; }

		public int Order { get; set; }
	}
}
