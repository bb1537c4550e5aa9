// Stand-in for the Realm database package (Realms): see RealmObject.cs.
using System;
using System.IO;

namespace Realms
{
	/// <summary>
	/// Where a database is kept and which schema version it is at. A relative path is taken from the
	/// app's personal folder.
	/// </summary>
	public class RealmConfiguration
	{
		public delegate void MigrationCallbackDelegate(Migration migration, ulong oldSchemaVersion);

		public string DatabasePath { get; }

		public ulong SchemaVersion { get; set; }

		/// <summary>
		/// Called by GetInstance when an existing database is at a lower SchemaVersion.
		/// </summary>
		public MigrationCallbackDelegate MigrationCallback { get; set; }

		public RealmConfiguration(string optionalPath = null)
		{
			DatabasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), optionalPath ?? "default.realm");
		}
	}
}
