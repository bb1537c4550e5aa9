// Stand-in for the Realm database package (Realms): see RealmObject.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Realms
{
	/// <summary>
	/// The objects of one database path, one table a class, and their JSON file: the schema version
	/// and, per class, its objects' stored properties, with links kept as indexes into the linked
	/// class's table.
	/// </summary>
	internal class RealmFile
	{
		private readonly string mPath;

		private readonly Dictionary<Type, IList> mTables = new Dictionary<Type, IList>();

		public ulong? SchemaVersion { get; set; }

		public IEnumerable<Type> Types => mTables.Keys;

		public RealmFile(string path)
		{
			mPath = path;
			if (File.Exists(path)) {
				Load(JsonNode.Parse(File.ReadAllText(path)).AsObject());
			}
		}

		public IList Table(Type type)
		{
			IList table;
			if (!mTables.TryGetValue(type, out table)) {
				table = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
				mTables[type] = table;
			}
			return table;
		}

		public void Add(RealmObject obj)
		{
			IList table = Table(obj.GetType());
			if (table.Contains(obj)) {
				return;
			}
			table.Add(obj);
			foreach (PropertyInfo property in StoredProperties(obj.GetType())) {
				Type linked = LinkedType(property);
				if (linked != null) {
					foreach (RealmObject item in LinkList(obj, property, linked)) {
						Add(item);
					}
				}
			}
		}

		public void Save()
		{
			var tables = new JsonObject();
			// A link's table may be made while the tables are written.
			foreach (KeyValuePair<Type, IList> table in mTables.ToList()) {
				var rows = new JsonArray();
				foreach (object obj in table.Value) {
					var row = new JsonObject();
					foreach (PropertyInfo property in StoredProperties(table.Key)) {
						Type linked = LinkedType(property);
						if (linked != null) {
							IList linkedTable = Table(linked);
							row[property.Name] = new JsonArray(LinkList(obj, property, linked).Cast<object>().Select(o => (JsonNode)linkedTable.IndexOf(o)).ToArray());
						} else {
							row[property.Name] = JsonSerializer.SerializeToNode(property.GetValue(obj), property.PropertyType);
						}
					}
					rows.Add(row);
				}
				tables[table.Key.AssemblyQualifiedName] = rows;
			}
			var root = new JsonObject { ["SchemaVersion"] = SchemaVersion, ["Tables"] = tables };
			Directory.CreateDirectory(Path.GetDirectoryName(mPath));
			File.WriteAllText(mPath, root.ToJsonString());
		}

		private void Load(JsonObject root)
		{
			SchemaVersion = root["SchemaVersion"]?.GetValue<ulong>();
			var rows = new Dictionary<Type, JsonArray>();
			// All objects are made first, so that links can point at any table.
			foreach (KeyValuePair<string, JsonNode> table in root["Tables"].AsObject()) {
				Type type = Type.GetType(table.Key);
				if (type == null) {
					continue;
				}
				rows[type] = table.Value.AsArray();
				IList list = Table(type);
				foreach (JsonNode row in rows[type]) {
					list.Add(Activator.CreateInstance(type, true));
				}
			}
			foreach (KeyValuePair<Type, JsonArray> table in rows) {
				IList list = Table(table.Key);
				for (int i = 0; i < list.Count; i++) {
					JsonObject row = table.Value[i].AsObject();
					foreach (PropertyInfo property in StoredProperties(table.Key)) {
						JsonNode value;
						if (!row.TryGetPropertyValue(property.Name, out value)) {
							continue;
						}
						Type linked = LinkedType(property);
						if (linked != null) {
							IList links = LinkList(list[i], property, linked);
							IList linkedTable = Table(linked);
							foreach (JsonNode index in value.AsArray()) {
								int n = index.GetValue<int>();
								if (0 <= n && n < linkedTable.Count) {
									links.Add(linkedTable[n]);
								}
							}
						} else {
							property.SetValue(list[i], value?.Deserialize(property.PropertyType));
						}
					}
				}
			}
		}

		private static IEnumerable<PropertyInfo> StoredProperties(Type type)
		{
			return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => p.GetIndexParameters().Length == 0 && p.GetCustomAttribute<IgnoredAttribute>() == null)
				.Where(p => p.CanWrite || LinkedType(p) != null);
		}

		/// <summary>
		/// T when property is an IList&lt;T&gt; of a stored class, else null.
		/// </summary>
		private static Type LinkedType(PropertyInfo property)
		{
			Type type = property.PropertyType;
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IList<>) && typeof(RealmObject).IsAssignableFrom(type.GetGenericArguments()[0])) {
				return type.GetGenericArguments()[0];
			}
			return null;
		}

		/// <summary>
		/// The list of property on obj; a list the class leaves null (a get-only property) is made
		/// here, as a stored object's lists always exist.
		/// </summary>
		private static IList LinkList(object obj, PropertyInfo property, Type linked)
		{
			var list = (IList)property.GetValue(obj);
			if (list == null) {
				list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(linked));
				if (property.CanWrite) {
					property.SetValue(obj, list);
				} else {
					obj.GetType().GetField("<" + property.Name + ">k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(obj, list);
				}
			}
			return list;
		}
	}
}
