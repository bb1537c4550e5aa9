/*
 * Declares the country codes and the platform contract for requesting and setting them.
 */
using System;

namespace SyvoVik.Common.Native
{
    /// <summary>
    /// Implicit values follow declaration order, so CN is 0 and an unset CountryCode field is CN,
    /// not UNKNOWN.
    /// </summary>
    public enum CountryCode
    {
        CN,
        TW,
        KR,
        OTHER,
        UNKNOWN,
        AU,
        US,
        JP
    };

    public interface ICountryCheck
    {
        event EventHandler<OnRequestCountryCodeEventArgs> OnRequestCountryCode;
        event GetCountryCodeSyncHandler OnGetCountCodeSync;
        void SetCountryCode(CountryCode countryCode);
    }

    public delegate CountryCode GetCountryCodeSyncHandler(double? latitude, double? longitude);
}
