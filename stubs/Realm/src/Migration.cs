// Stand-in for the Realm database package (Realms): see RealmObject.cs.
namespace Realms
{
	public class Migration
	{
		/// <summary>
		/// The database being migrated, holding the stored objects as the current classes read them.
		/// </summary>
		public Realm NewRealm { get; }

		internal Migration(Realm newRealm)
		{
			NewRealm = newRealm;
		}
	}
}
