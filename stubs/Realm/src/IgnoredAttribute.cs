// Stand-in for the Realm database package (Realms): see RealmObject.cs.
using System;

namespace Realms
{
	/// <summary>
	/// Marks a property of a RealmObject that is not stored.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class IgnoredAttribute : Attribute
	{
	}
}
