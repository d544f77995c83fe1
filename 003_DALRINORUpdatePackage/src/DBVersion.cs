/*
 * Maps a row of dbo.DBVersion, which stores the database version and the minimum app version as
 * strings, and exposes both as parsed Version values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using DALRINOR.Entity.Storage.Core;

namespace DALRINOR.UpdatePackage
{
	[Table("DBVersion", "dbo", IncludeSettingsTable = false, IncludeCustomFieldsTable = false)]
	public class DBVersion
	{
		private static readonly Version _Default = new Version(0, 0, 0, 0);

		public Version DB
		{
			get
			{
				// TryParse leaves the output null for a malformed string, so DB returns null
				// instead of throwing.
				Version.TryParse(DBVersionString, out Version outVersion);
				return outVersion;
			}
		}

		public Version MinAppVersion
		{
			get
			{
				Version.TryParse(MinAppVersionString, out Version outVersion);
				return outVersion;
			}
		}

		[Column("Status", SqlDbType.TinyInt)]
		public int Status { get; set; }

		/// <summary>
		/// The version string is the key, so changing it means deleting the row and creating a new
		/// one.
		/// </summary>
		[Key]
		[Identity(false)]
		[StringLength(9)]
		[Column("DBVersion", SqlDbType.VarChar)]
		public string DBVersionString { get; set; } = _Default.ToString();

		[StringLength(9)]
		[Column("MinAppVersion", SqlDbType.VarChar)]
		public string MinAppVersionString { get; set; } = _Default.ToString();
	}
}
