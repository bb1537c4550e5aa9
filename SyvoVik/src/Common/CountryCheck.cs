/*
 * Exposes one shared wrapper over the platform's country-code service from Xamarin.Forms
 * DependencyService. It re-raises that service's requests to shared-code subscribers and passes
 * chosen country codes back down.
 */
using System;
using Xamarin.Forms;
using SyvoVik.Common.Native;

namespace SyvoVik.Common
{
    public class CountryCheck
    {
        private readonly ICountryCheck mCountryCheck;

        public static CountryCheck Instance { get; } = new CountryCheck();

        public event EventHandler<OnRequestCountryCodeEventArgs> OnRequestCountryCode = delegate { };
        /// <summary>
        /// A delegate that returns a value yields its last subscriber's result, so the first real
        /// handler added overrides this UNKNOWN default.
        /// </summary>
        public event GetCountryCodeSyncHandler OnGetCountCodeSync = delegate { return CountryCode.UNKNOWN; };
        private CountryCheck()
        {
            mCountryCheck = DependencyService.Get<ICountryCheck>();
            mCountryCheck.OnRequestCountryCode += (object sender, OnRequestCountryCodeEventArgs args) =>
            {
                OnRequestCountryCode(this, args);
            };
            mCountryCheck.OnGetCountCodeSync += (lat, lng) =>
            {
                return OnGetCountCodeSync(lat, lng);
            };
        }

        public void SetCountryCode(CountryCode countryCode)
        {
            mCountryCheck.SetCountryCode(countryCode);
        }

    }
}
