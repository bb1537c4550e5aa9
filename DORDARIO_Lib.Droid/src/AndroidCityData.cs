namespace DORDARIO_Lib.Droid
{
	/// <summary>
	/// The city list as the Android side reads it: the library's one city table.
	/// </summary>
	public class AndroidCityData
	{
		public City GetCity(uint cityNo)
		{
			return CityData.Instance.GetCity(cityNo);
		}
	}
}
