/*
 * Declares the observer interfaces passed to IRangeman.LibraryInitialize, one per parameter. Only
 * GetSettingData and GetWatchStatus take a watch identifier, while the tide, route and log calls
 * take none.
 */
using System.Collections.Generic;

namespace SyvoVik.Rangeman.Native
{
    // Define observer interfaces
	public interface EXTRangemanWatchIFObserver
    {
        void OnWatchConnection(bool connect);
        void SendGoogleAnalyticsScreenName(string screenName);
    }

	public interface EXTRangemanTideObserver
    {
        void SendTideData(TideData tideData);
    }

    public interface EXTRangemanLogDataObserver
    {
        /// <summary>
        /// The list element type is fully qualified because this file imports only
        /// System.Collections.Generic.
        /// </summary>
        void GetLogData(List<System.DateTime> dateList);
    }

    public interface EXTRangemanRouteObserver
    {
        void SendRouteData(RouteData routeData);
        void CancelRouteData();
        void ClearRouteData();
    }

    public interface EXTRangemanTideAppDateObserver
    {
        /// <summary>
        /// The parameter is spelled latitide, like the Latitide property of
        /// TideAppDateRequestEventArgs.
        /// </summary>
        void GetTideAppDate(double latitide, double longitude);
    }

    public interface EXTRangemanSettingDataObserver
    {
        void GetSettingData(string watchIdentifier);
    }

	public interface EXTRangemanWatchStatusObserver
	{
		void GetWatchStatus(string watchIdentifier);
	}

	public interface EXTRangemanWatchConnectionObserver
	{
		void KeepConnection();
	}
}
