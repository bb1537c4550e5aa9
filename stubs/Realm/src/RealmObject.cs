// Stand-in for the Realm database package (Realms), which is not served here: the members the app
// calls, storing and querying objects for real, in memory and in one JSON file per database path.
namespace Realms
{
	/// <summary>
	/// Base of every stored class. The public properties with a getter and a setter are stored, and
	/// so are IList properties of other stored classes (as links); [Ignored] ones are not.
	/// </summary>
	public abstract class RealmObject
	{
	}
}
