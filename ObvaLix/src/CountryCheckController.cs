/*
 * Bridges country-code lookup between two libraries: the SyvoVik.Common country check raises
 * requests, and the DORDARIO_Lib location manager answers them. Asynchronous requests go out
 * through GetCountryCodeAsync and come back through OnGetCountryCodeCompleted, which converts the
 * code and pushes it into SetCountryCode. Synchronous requests are answered directly by
 * OnGetCountCodeSync. Both paths share one conversion that maps the library's codes onto SyvoVik's
 * enum.
 */
using System;

using Xamarin.Essentials;
using Xamarin.Forms;

using SyvoVik.Common;
using SyvoVik.Common.Native;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;

namespace ObvaLix
{
    public class CountryCheckController
    {
        private DORDARIO_Lib.LocationManager mDordarioLibIF = LocationManager.Instance;
        private SyvoVik.Common.CountryCheck mGSExtLibIF = SyvoVik.Common.CountryCheck.Instance;

        public static CountryCheckController Instance { get; } = new CountryCheckController();

        /// <summary>
        /// The constructor is private, so these subscriptions are made only through Instance.
        /// Without them, neither the library's requests nor the lookup results would reach this
        /// class.
        /// </summary>
        private CountryCheckController()
        {
            mDordarioLibIF.OnGetCountryCodeCompleted += new EventHandler<OnGetCountryCodeCompletedEventArgs>(OnGetCountryCodeCompleted);
            mGSExtLibIF.OnRequestCountryCode += new EventHandler<OnRequestCountryCodeEventArgs>(OnRequestCountryCode);
            mGSExtLibIF.OnGetCountCodeSync += new GetCountryCodeSyncHandler(OnGetCountCodeSync);
        }

        private void OnGetCountryCodeCompleted(object sender, OnGetCountryCodeCompletedEventArgs args)
        {
            var countryCode = ConvertFromDordarioCountryCode(args.CountryCode);
            
            mGSExtLibIF.SetCountryCode(countryCode);
        }

        private void OnRequestCountryCode(object sender, OnRequestCountryCodeEventArgs args)
        {
            // Coordinates are used only when both are present. If either one is null, the lookup
            // falls back to the parameterless overload.
            if (args.Lat != null && args.Lng != null)
            {
                double latitude = (double)args.Lat;
                double longitude = (double)args.Lng;
                mDordarioLibIF.GetCountryCodeAsync(latitude, longitude);
            }
            else
            {
                mDordarioLibIF.GetCountryCodeAsync();
            }
        }

        private SyvoVik.Common.Native.CountryCode OnGetCountCodeSync(double? latitude, double? longitude)
        {
            // Unknown is only the initial value; both branches below overwrite it with the
            // library's answer.
            DORDARIO_Lib.CountryCode casioCountryCode = DORDARIO_Lib.CountryCode.Unknown;

            if (latitude != null && longitude != null)
            {
                double lat = (double)latitude;
                double lng = (double)longitude;
                casioCountryCode = mDordarioLibIF.GetCountryCode(lat, lng);
            }
            else
            {
                casioCountryCode = mDordarioLibIF.GetCountryCode();
            }

            return ConvertFromDordarioCountryCode(casioCountryCode);
        }


        /// <summary>
        /// Only AU, CN, US and JP pass through unchanged. Any other value, including the library's
        /// Unknown, becomes UNKNOWN, so callers must handle UNKNOWN for every code outside those
        /// four.
        /// </summary>
        private SyvoVik.Common.Native.CountryCode ConvertFromDordarioCountryCode(DORDARIO_Lib.CountryCode casioCountryCode)
        {
            switch (casioCountryCode)
            {
                case DORDARIO_Lib.CountryCode.AU:
                    return SyvoVik.Common.Native.CountryCode.AU;
                case DORDARIO_Lib.CountryCode.CN:
                    return SyvoVik.Common.Native.CountryCode.CN;
                case DORDARIO_Lib.CountryCode.US:
                    return SyvoVik.Common.Native.CountryCode.US;
                case DORDARIO_Lib.CountryCode.JP:
                    return SyvoVik.Common.Native.CountryCode.JP;
                default:
                    return SyvoVik.Common.Native.CountryCode.UNKNOWN;

            }
        }
    }
}
