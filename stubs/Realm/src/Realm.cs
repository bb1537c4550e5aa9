// Stand-in for the Realm database package (Realms): see RealmObject.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Realms
{
	/// <summary>
	/// One open database. Every instance of the same path shares the same objects, so what one writes
	/// the others read; each Write saves the database to its file.
	/// </summary>
	public class Realm : IDisposable
	{
		private static readonly Dictionary<string, RealmFile> mFiles = new Dictionary<string, RealmFile>();

		private readonly RealmFile mFile;

		private Realm(RealmFile file)
		{
			mFile = file;
		}

		public static Realm GetInstance(RealmConfiguration config)
		{
			lock (mFiles) {
				RealmFile file;
				if (!mFiles.TryGetValue(config.DatabasePath, out file)) {
					file = new RealmFile(config.DatabasePath);
					mFiles[config.DatabasePath] = file;
				}
				var realm = new Realm(file);
				// A new database starts at the configured version; an older one is migrated first.
				if (file.SchemaVersion == null || file.SchemaVersion > config.SchemaVersion) {
					file.SchemaVersion = config.SchemaVersion;
				} else if (file.SchemaVersion < config.SchemaVersion) {
					ulong oldVersion = file.SchemaVersion.Value;
					file.SchemaVersion = config.SchemaVersion;
					config.MigrationCallback?.Invoke(new Migration(realm), oldVersion);
					file.Save();
				}
				return realm;
			}
		}

		public static void DeleteRealm(RealmConfiguration config)
		{
			lock (mFiles) {
				mFiles.Remove(config.DatabasePath);
				File.Delete(config.DatabasePath);
			}
		}

		/// <summary>
		/// Runs the changes of action and saves the database.
		/// </summary>
		public void Write(Action action)
		{
			action();
			mFile.Save();
		}

		/// <summary>
		/// Stores obj, and the objects in its lists, unless they are stored already; returns obj.
		/// </summary>
		public T Add<T>(T obj, bool update = false) where T : RealmObject
		{
			mFile.Add(obj);
			return obj;
		}

		/// <summary>
		/// The stored objects of type T; a query reads them anew each time it is run.
		/// </summary>
		public IQueryable<T> All<T>() where T : RealmObject
		{
			return ((List<T>)mFile.Table(typeof(T))).AsQueryable();
		}

		public void Remove(RealmObject obj)
		{
			mFile.Table(obj.GetType()).Remove(obj);
		}

		public void RemoveRange<T>(IQueryable<T> range) where T : RealmObject
		{
			IList table = mFile.Table(typeof(T));
			foreach (T obj in range.ToList()) {
				table.Remove(obj);
			}
		}

		/// <summary>
		/// Removes every stored object of the class named className.
		/// </summary>
		public void RemoveAll(string className)
		{
			foreach (Type type in mFile.Types.Where(t => t.Name == className).ToList()) {
				mFile.Table(type).Clear();
			}
		}

		public void Dispose()
		{
		}
	}
}
