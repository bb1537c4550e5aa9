using System;
using BraroVex;
using DORDARIO_Lib;

namespace ObvaLix
{
    /// <summary>
    /// The time of a city, taken from the phone's clock and the city's time zone and summer time
    /// (the phone's local time when there is no city).
    /// </summary>
    public class RawTimeProvider : IDordarioTimeProvider
    {
        readonly City mCity;

        public RawTimeProvider(City aCity)
        {
            mCity = aCity;
        }

        public DateTime GetTime()
        {
            return (mCity != null) ? mCity.CityTimeInfo.DateTime : DateTime.Now;
        }
    }
}
