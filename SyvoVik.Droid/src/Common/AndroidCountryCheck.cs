using System;
using Com.Dordario.Obvalix2.Ext.Common.Xamarin;
using SyvoVik.Common.Native;

[assembly: Xamarin.Forms.Dependency(typeof(SyvoVik.Droid.Common.AndroidCountryCheck))]

namespace SyvoVik.Droid.Common
{
    /// <summary>
    /// Android side of ICountryCheck: answers the extension libraries' country code requests. An
    /// asynchronous request is passed on through OnRequestCountryCode and answered by
    /// SetCountryCode; a synchronous one is answered by OnGetCountCodeSync at once.
    /// </summary>
    public class AndroidCountryCheck : Java.Lang.Object, ICountryCheck, IEXTRequestCountryCodeObserver
    {
        public event EventHandler<OnRequestCountryCodeEventArgs> OnRequestCountryCode = (e, arg) => { };
        public event GetCountryCodeSyncHandler OnGetCountCodeSync = (lat, lng) => CountryCode.UNKNOWN;

        /// <summary>
        /// The listener of the request being answered; the latest request wins.
        /// </summary>
        private IEXTCountryCodeListener mListener;

        public void SetCountryCode(CountryCode countryCode)
        {
            mListener?.SetCountryCode(ConvertNativeCountryCode(countryCode));
        }

        public string CountryCodeSync => ConvertNativeCountryCode(OnGetCountCodeSync(null, null));

        public string GetCountryCodeSync(double latitude, double longitude)
        {
            return ConvertNativeCountryCode(OnGetCountCodeSync(latitude, longitude));
        }

        public void GetCountryCode(IEXTCountryCodeListener listener)
        {
            mListener = listener;
            OnRequestCountryCode(this, new OnRequestCountryCodeEventArgs());
        }

        public void GetCountryCode(double latitude, double longitude, IEXTCountryCodeListener listener)
        {
            mListener = listener;
            OnRequestCountryCode(this, new OnRequestCountryCodeEventArgs() { Lat = latitude, Lng = longitude });
        }

        /// <summary>
        /// Only the three listed regions are told apart; the others are OTH.
        /// </summary>
        private static string ConvertNativeCountryCode(CountryCode countryCode)
        {
            switch (countryCode)
            {
                case CountryCode.CN:
                    return EXTRequestCountryCodeObserver.CodeCn;
                case CountryCode.TW:
                    return EXTRequestCountryCodeObserver.CodeTw;
                case CountryCode.KR:
                    return EXTRequestCountryCodeObserver.CodeKr;
                case CountryCode.UNKNOWN:
                    return EXTRequestCountryCodeObserver.CodeUnknown;
                default:
                    return EXTRequestCountryCodeObserver.CodeOther;
            }
        }
    }
}
