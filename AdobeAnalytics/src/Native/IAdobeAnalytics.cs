/*
 * Declares the tracking calls a native implementation must provide, from state and action events
 * to privacy settings.
 */
using System.Collections.Generic;

namespace AdobeAnalytics.Native
{
	public interface IAdobeAnalytics
	{
		void TrackState(string state, Dictionary<string, string> customContext);

		void TrackAction(string action, Dictionary<string, string> customContext);

		void CollectLifecycleData();

		void TrackLocation();

		void ActionApplicationAuthority();

		void SetPrivacyState(PrivacyStatus status);
	}
}
