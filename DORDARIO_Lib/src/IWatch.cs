namespace DORDARIO_Lib
{
	/// <summary>
	/// A watch: the one connected now or one registered before.
	/// </summary>
	public interface IWatch
	{
		string Identifier { get; }

		WatchConstants.WatchModel WatchModel { get; }

		string ModelName { get; }
	}
}
