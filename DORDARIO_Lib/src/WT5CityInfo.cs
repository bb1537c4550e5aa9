namespace DORDARIO_Lib
{
	/// <summary>
	/// The five world time cities of a watch.
	/// </summary>
	public class WT5CityInfo
	{
		public City WTCity1 { get; set; }

		public City WTCity2 { get; set; }

		public City WTCity3 { get; set; }

		public City WTCity4 { get; set; }

		public City WTCity5 { get; set; }
	}
}
