/*
 * Bridges the shared app code and a bound Android watch library in both directions. Calls made
 * through IQXGV1 are logged, their .NET values are converted to the library's Java-side types, and
 * the result goes to the WatchIFReceptor.Instance singleton. LibraryInitialize registers a
 * NativeEXTQXGVWatchIFObserver with that library. Each callback it receives is converted back
 * where needed and delivered first to the caller's EXTQXGVWatchIFObserver, then to this class's
 * public events. The static virtual watch identifier set there drives
 * ConvertNativeWatchIdentifier. Dates cross through UTC calendars, with DateTime.MinValue and a
 * null Java date standing for each other.
 */
using Android.Util;

using Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin;

using SyvoVik.Common.Native;
using SyvoVik.GarreZo.Native;

using System;
using System.Collections.Generic;
using System.Globalization;

using JavaObject = Java.Lang.Object;
using JavaDate   = Java.Util.Date;
using JavaUtil   = Java.Util;

using NativeDate = System.DateTime;

using Application    = Android.Content.Context;
using Forms          = Xamarin.Forms.Forms;
using FormsInterface = Xamarin.Forms.Internals;

using IEXTQxgv1WatchIFObserver = Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver;
using RMData                   = Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData;
using WTData                   = Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTData;
using WTInfoData               = Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData;
using CityData                 = Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.CityData;

using RMData_S                 = SyvoVik.GarreZo.Native.RMData;
using WTData_S                 = SyvoVik.GarreZo.Native.WTData;
using CityData_S               = SyvoVik.GarreZo.Native.CityData;
using WTInfo_S                 = SyvoVik.GarreZo.Native.WTInfo;

[assembly: Xamarin.Forms.Dependency(typeof(SyvoVik.Droid.GShock.AndroidQXGV1))]

namespace SyvoVik.Droid.GShock {

/// <summary>
/// The assembly-level Dependency attribute registers this class with the Xamarin.Forms
/// DependencyService, so shared code obtains it from there. Preserve(AllMembers) stops the linker
/// from removing members that nothing in the Android project calls directly.
/// </summary>
[FormsInterface.Preserve(AllMembers = true)]
public class AndroidQXGV1 : IQXGV1{

#region Native Observer

    /// <summary>
    /// Each event starts with an empty handler, so the lambdas in LibraryInitialize can raise it
    /// without a null check even when nobody has subscribed. Handlers added later run after this
    /// no-op.
    /// </summary>
    public event EventHandler<OnHomeMenuOnTPResultsEventArgs>        OnHomeMenuOnTPResults        = (e, args) => { };
    public event EventHandler<OnIsDisplayedResultEventArgs>          OnIsDisplayedResult          = (e, args) => { };
    public event EventHandler<OnRequestKeepAliveEventArgs>           OnRequestKeepAlive           = (e, args) => { };
    public event EventHandler<OnUnknownDataResultsEventArgs>         OnUnknownDataResults         = (e, args) => { };
    public event EventHandler<OnRequestWatchStatusEventArgs>         OnRequestWatchStatus         = (e, args) => { };
    public event EventHandler<OnRequestReminderSettingListEventArgs> OnRequestReminderSettingList = (e, args) => { };
    public event EventHandler<OnRequestWorldTimeCityListEventArgs>   OnRequestWorldTimeCityList   = (e, args) => { };
    public event EventHandler<OnRequestWorldTimeInfoEventArgs>       OnRequestWorldTimeInfo       = (e, args) => { };
    public event EventHandler<OnSendGoogleAnalyticsScreenNameEventArgs>
                                                                     OnSendGoogleAnalyticsScreenName = (e, args) => { };
    /// <summary>
    /// The reminder and world-time setting events carry the already-converted RMData_S and
    /// WTData_S, never the library's own objects.
    /// </summary>
    public event EventHandler<OnSendReminderSettingEventArgs>        OnSendReminderSetting        = (e, args) => { };
    public event EventHandler<OnSendWorldTimeSettingEventArgs>       OnSendWorldTimeSetting       = (e, args) => { };
    public event EventHandler<OnRequestHomeTimeInfoEventArgs>        OnRequestHomeTimeInfo        = (e, args) => { };
    public event EventHandler<OnSendHomeTimeDSTSettingEventArgs>     OnSendHomeTimeDSTSetting     = (e, args) => { };

    /// <summary>
    /// Holds one delegate per library callback, filled in LibraryInitialize with lambdas that raise
    /// the matching public event. Because this is a struct, the observer keeps its own copy, so
    /// changing a group after the observer is built does not reach that observer.
    /// </summary>
    struct EventActionGroup {
        public Action<int, NativeDate, double, double>          onHomeMenuOnTPResults;
        public Action<bool>                                     isDisplayAction;
        public Action<bool, int>                                unknownDataResults;
        public Action                                           requestKeepAlive;
        public Action<string>                                   requestWatchStatus;
        public Action                                           requestReminderSettingList;
        public Action                                           requestWorldTimeCityList;
        /// <summary>
        /// The nullable coordinates and city number let both native RequestWorldTimeInfo overloads
        /// share this delegate. The coordinate form passes a null city number, and the city-number
        /// form passes null lat and lng; dstSetting is always present.
        /// </summary>
        public Action<double?, double?, int?, int>              requestWorldTimeInfo;
        public Action<string>                                   sendGoogleAnalyticsScreenName;
        public Action<RMData_S>                                 sendReminderSetting;
        public Action<WTData_S>                                 sendWorldTimeSetting;
        /// <summary>
        /// Null means the native parameterless RequestHomeTimeInfo was called; otherwise it carries
        /// the dstSetting value.
        /// </summary>
        public Action<int?>                                     requestHomeTimeInfo;
        public Action<int>                                      sendHomeTimeDSTSetting;
    }

    /// <summary>
    /// Subclassing Java.Lang.Object is what lets this C# object be handed to the Java library as an
    /// implementation of its observer interface. One is created per LibraryInitialize call, and it
    /// receives the library's callbacks.
    /// </summary>
    [FormsInterface.Preserve(AllMembers = true)]
    private class NativeEXTQXGVWatchIFObserver
                : JavaObject
                , IEXTQxgv1WatchIFObserver
    {
        /// <summary>
        /// Optional: every callback uses a null-conditional call on it, so a null observer leaves
        /// the events as the only receivers.
        /// </summary>
        private readonly EXTQXGVWatchIFObserver mObserver;
        private readonly EventActionGroup       mActionGroup;

        public NativeEXTQXGVWatchIFObserver(EXTQXGVWatchIFObserver observer, EventActionGroup actionGroup) {
            mObserver = observer;
            mActionGroup = actionGroup;
        }

        /// <summary>
        /// The Java date is turned into a UTC DateTime before either receiver sees it; a null date
        /// arrives as DateTime.MinValue.
        /// </summary>
        public void OnHomeMenuOnTPResults(int unknownCount, JavaDate date, double lat, double lng) {
            Log("OnHomeMenuOnTPResults()");
            Log("  Receive From Native:");
            Log("    unknownCount=" + unknownCount);
            Log("    date=" + date);
            Log("    lat=" + lat);
            Log("    lng=" + lng);

            NativeDate dateTime = ConvertDateToDateTime(date);

            Log("  Send To Observer:");
            Log("    unknownCount=" + unknownCount);
            Log("    date->datetime =" + dateTime.ToString(CultureInfo.InvariantCulture));
            Log("    lat=" + lat);
            Log("    lng=" + lng);
            // The observer is called before the action group, so observer code runs ahead of any
            // event subscriber. An exception thrown there keeps the event from being raised for
            // this callback.
            mObserver?.OnHomeMenuOnTPResults(unknownCount, dateTime, lat, lng);
            mActionGroup.onHomeMenuOnTPResults?.Invoke(unknownCount, dateTime, lat, lng);
        }

        /// <summary>
        /// The flag is forwarded unchanged; the event exposes it as IsDisplayed.
        /// </summary>
        public void OnIsDisplayResults(bool isDisplay) {
            Log("OnIsDisplayResults()");
            Log("  Receive From Native:");
            Log("    isDisplay=" + isDisplay);
            mObserver?.OnIsDisplayResults(isDisplay);
            mActionGroup.isDisplayAction?.Invoke(isDisplay);
        }

        /// <summary>
        /// Result and fix count go through unchanged; the event exposes them as Result and
        /// FixCount.
        /// </summary>
        public void OnUnknownDataResults(bool result, int fixCount) {
            Log("OnUnknownDataResults()");
            Log("  Receive From Native:");
            Log("    result=" + result);
            Log("    fixCount=" + fixCount);
            mObserver?.OnUnknownDataResults(result, fixCount);
            mActionGroup.unknownDataResults?.Invoke(result, fixCount);
        }

        /// <summary>
        /// Both RequestHomeTimeInfo overloads feed the same delegate. Null here is how subscribers
        /// tell this parameterless form apart from the one below.
        /// </summary>
        public void RequestHomeTimeInfo() {
            Log("RequestHomeTimeInfo()");
            mObserver?.RequestHomeTimeInfo();
            mActionGroup.requestHomeTimeInfo?.Invoke(null);
        }

        public void RequestHomeTimeInfo(int dstSetting) {
            Log("RequestHomeTimeInfo()");
            Log("  Receive From Native:");
            Log("    dstSetting=" + dstSetting);
            mObserver?.RequestHomeTimeInfo(dstSetting);
            mActionGroup.requestHomeTimeInfo?.Invoke(dstSetting);
        }

        public void RequestKeepAlive() {
            Log("RequestKeepAlive()");
            mObserver?.RequestKeepAlive();
            mActionGroup.requestKeepAlive?.Invoke();
        }

        public void RequestReminderSettingList() {
            Log("RequestWatchStatus()");
            mObserver?.RequestReminderSettingList();
            mActionGroup.requestReminderSettingList();
        }

        /// <summary>
        /// The identifier is passed on as received. The virtual-identifier substitution applies
        /// only to calls going into the library, never to callbacks coming out.
        /// </summary>
        public void RequestWatchStatus(string deviceIdentifier) {
            Log("RequestWatchStatus()");
            Log("  param:");
            Log("    deviceIdentifier:" + deviceIdentifier);

            mObserver?.RequestWatchStatus(deviceIdentifier);
            mActionGroup.requestWatchStatus(deviceIdentifier);
        }

        public void RequestWorldTimeCityList() {
            Log("RequestWorldTimeCityList()");
            mObserver?.RequestWorldTimeCityList();
            mActionGroup.requestWorldTimeCityList();
        }

        /// <summary>
        /// In the coordinate overload, lat and lng become non-null values of the shared delegate
        /// while the city number is null.
        /// </summary>
        public void RequestWorldTimeInfo(double lat, double lng, int dstSetting) {
            Log("RequestWorldTimeInfo()");
            Log("  Receive From Native:");
            Log("    lat=" + lat);
            Log("    lng=" + lng);
            Log("    dstSetting=" + dstSetting);
            mObserver?.RequestWorldTimeInfo(lat, lng, dstSetting);
            mActionGroup.requestWorldTimeInfo?.Invoke(lat, lng, null, dstSetting);
        }

        /// <summary>
        /// In the city-number overload, lat and lng are sent as null, so subscribers check CityNo
        /// to know which form arrived.
        /// </summary>
        public void RequestWorldTimeInfo(int cityNo, int dstSetting) {
            Log("RequestWorldTimeInfo()");
            Log("  Receive From Native:");
            Log("    cityNo=" + cityNo);
            Log("    dstSetting=" + dstSetting);
            mObserver?.RequestWorldTimeInfo(cityNo, dstSetting);
            mActionGroup.requestWorldTimeInfo?.Invoke(null, null, cityNo, dstSetting);
        }

        /// <summary>
        /// The screen name string is forwarded as received, null included.
        /// </summary>
        public void SendGoogleAnalyticsScreenName(string screenName) {
            Log("SendGoogleAnalyticsScreenName()");
            Log("  Receive From Native:");
            Log("    screenName=" + screenName);
            mObserver?.SendGoogleAnalyticsScreenName(screenName);
            mActionGroup.sendGoogleAnalyticsScreenName?.Invoke(screenName);
        }

        /// <summary>
        /// The DST value is forwarded as the plain int the library supplies; it is neither checked
        /// nor mapped here.
        /// </summary>
        public void SendHomeTimeDSTSetting(int dstSetting) {
            Log("SendHomeTimeDSTSetting()");
            Log("  Receive From Native:");
            Log("    dstSetting=" + dstSetting);
            mObserver?.SendHomeTimeDSTSetting(dstSetting);
            mActionGroup.sendHomeTimeDSTSetting?.Invoke(dstSetting);
        }

        /// <summary>
        /// Converts the library's reminder object into an RMData_S field by field before either
        /// receiver sees it. When rMData is null, the new RMData_S goes out holding only whatever
        /// defaults RMData_S has.
        /// </summary>
        public void SendReminderSetting(RMData rMData) {
            Log("SendReminderSetting()");
            Log("  Receive From Native:");
            Log("    rMData=" + rMData);
            if (rMData != null) {
                Log("      DData="               + rMData.DDate);
                Log("      DRepeat="             + rMData.DRepeat);
                Log("      NotificationSetting=" + rMData.NotificationSetting);
                Log("      RmId="                + rMData.RmId);
                Log("      TEnd="                + rMData.TEnd);
                Log("      Title="               + rMData.Title);
                Log("      TStart="              + rMData.TStart);
                Log("      WDays="               + rMData.WDays);
                Log("      Status="              + rMData.Status);
            }

            RMData_S rSMData = new RMData_S();
            if (rMData != null) {
                // Each of the three Java dates goes through ConvertDateToDateTime, so a null
                // DDate, TEnd or TStart becomes DateTime.MinValue rather than failing.
                rSMData.dDate               = ConvertDateToDateTime(rMData.DDate);
                rSMData.dRepeat             = rMData.DRepeat;
                rSMData.notificationSetting = rMData.NotificationSetting;
                rSMData.rmId                = rMData.RmId;
                rSMData.tEnd                = ConvertDateToDateTime(rMData.TEnd);
                if (rMData.Title != null) {
                    // Copying through a List gives the RMData_S its own byte array, detached from
                    // the Java-side collection; a null Title leaves title unset.
                    List<byte> titleList    = new List<byte>(rMData.Title);
                    rSMData.title           = titleList.ToArray();

                }
                rSMData.tStart              = ConvertDateToDateTime(rMData.TStart);
                // A null WDays still produces an empty array, so wDays is never null once rMData
                // is present.
                List<int> wDaysList         = new List<int>();
                if (rMData.WDays != null) {
                    foreach (int wDays in rMData.WDays) {
                        wDaysList.Add(wDays);
                    }
                }
                rSMData.wDays               = wDaysList.ToArray();
                rSMData.status              = rMData.Status;
            }

            // The logged values come from the converted object, so the log shows what both
            // receivers are given.
            Log("  Send To Observer:");
            Log("    RMData=" + rSMData);
            Log("      dData="               + rSMData.dDate.ToString(CultureInfo.InvariantCulture));
            Log("      dRepeat="             + rSMData.dRepeat);
            Log("      notificationSetting=" + rSMData.notificationSetting);
            Log("      rmId="                + rSMData.rmId);
            Log("      tEnd="                + rSMData.tEnd.ToString(CultureInfo.InvariantCulture));
            if (rSMData.title != null) {
                foreach (var titleItem in rSMData.title) {
                    Log("      title(byte)=" + titleItem);
                }
            }
            Log("      tStart="              + rSMData.tStart.ToString(CultureInfo.InvariantCulture));
            Log("      wDays="               + rSMData.wDays);
            Log("      status="              + rSMData.status);
            mObserver?.SendReminderSetting(rSMData);
            mActionGroup.sendReminderSetting?.Invoke(rSMData);
        }

        /// <summary>
        /// Same shape as SendReminderSetting: WTData is copied into a WTData_S field by field
        /// before delivery to the observer and the event.
        /// </summary>
        public void SendWorldTimeSetting(WTData wtData) {
            Log("SendWorldTimeSetting()");
            Log("  Receive From Native:");
            Log("    wtData=" + wtData);

            if (wtData != null) {
                Log("      CityNo="     + wtData.CityNo);
                Log("      DstSetting=" + wtData.DstSetting);
                Log("      Lat="        + wtData.Lat);
                Log("      Lng="        + wtData.Lng);
                Log("      Name="       + wtData.Name);
                Log("      WtId="       + wtData.WtId);
            }

            // This default value is what goes out unchanged when wtData is null.
            WTData_S wsWTData = default(WTData_S);
            if (wtData != null) {
                wsWTData.cityNo     = wtData.CityNo;
                wsWTData.dstSetting = wtData.DstSetting;
                wsWTData.lat        = wtData.Lat;
                wsWTData.lng        = wtData.Lng;
                if (wtData.Name != null) {
                    // Copies the name bytes into a new array; a null Name leaves name at its
                    // default.
                    List<byte> nameList = new List<byte>(wtData.Name);
                    wsWTData.name = nameList.ToArray();
                }
                wsWTData.wtId          = wtData.WtId;
            }
            Log("  Send To Observer:");
            Log("    WTData=" + wsWTData);
            Log("      cityNo="     + wsWTData.cityNo);
            Log("      dstSetting=" + wsWTData.dstSetting);
            Log("      lat="        + wsWTData.lat);
            Log("      lng="        + wsWTData.lng);
            Log("      name="       + wsWTData.name);
            Log("      wtId="       + wsWTData.wtId);
            mObserver?.SendWorldTimeSetting(wsWTData);
            mActionGroup.sendWorldTimeSetting?.Invoke(wsWTData);
        }
    }

#endregion

    /// <summary>
    /// Static, so it is shared by every instance and the last LibraryInitialize call wins. It is
    /// null until that call, and until then ConvertNativeWatchIdentifier passes every identifier
    /// through.
    /// </summary>
    private static string sVirtualWatchIdentifier;

    /// <summary>
    /// Writes at debug level under the tag AndroidQXGV1. It is static so the static converters at
    /// the end can log too.
    /// </summary>
    private static void Log(string message) {
        Android.Util.Log.Debug("AndroidQXGV1", message);
    }

    /// <summary>
    /// Stores the virtual identifier and builds the delegate group that raises this instance's
    /// events. It then wraps that group, together with the caller's observer, in a
    /// NativeEXTQXGVWatchIFObserver and registers the wrapper with the library. Callbacks reach
    /// this class's events only through the wrapper created here.
    /// </summary>
    public void LibraryInitialize(EXTQXGVWatchIFObserver watchObserver, string virtualWatchIdentifier) {
        sVirtualWatchIdentifier = virtualWatchIdentifier;
        // Each lambda captures this, so events are raised with this instance as sender even though
        // the library calls a separate wrapper object.
        EventActionGroup actionGroup = new EventActionGroup()
        {
            onHomeMenuOnTPResults = (unknownCount, date, lat, lng) => {
                OnHomeMenuOnTPResults(this, new OnHomeMenuOnTPResultsEventArgs()
                {
                    UnknownCount = unknownCount,
                    Date         = date,
                    Lat          = lat,
                    Lng          = lng
                });
            },
            isDisplayAction = (isDisplayed) => {
                OnIsDisplayedResult(this, new OnIsDisplayedResultEventArgs()
                {
                    IsDisplayed  = isDisplayed
                });
            },
            unknownDataResults = (result, fixcount) => {
                OnUnknownDataResults(this, new OnUnknownDataResultsEventArgs()
                {
                    Result       = result,
                    FixCount     = fixcount
                });
            },
            requestKeepAlive = () => {
                OnRequestKeepAlive(this, new OnRequestKeepAliveEventArgs());
            },
            requestWatchStatus = (deviceIdentifier) => {
                OnRequestWatchStatus(this, new OnRequestWatchStatusEventArgs()
                {
                   WatchIdentifier = deviceIdentifier
                });
            },
            requestWorldTimeCityList = () => {
                OnRequestWorldTimeCityList(this, new OnRequestWorldTimeCityListEventArgs());
            },
            requestWorldTimeInfo = (lat, lng, cityNo, dstSetting) => {
                // Passes the nullable lat, lng and city number through unchanged, leaving
                // subscribers to decide which request form they got.
                OnRequestWorldTimeInfo(this, new OnRequestWorldTimeInfoEventArgs()
                {
                   Lat        = lat,
                   Lng        = lng,
                   CityNo     = cityNo,
                   DstSetting = dstSetting
                });
            },
            sendGoogleAnalyticsScreenName = (screenName) => {
                OnSendGoogleAnalyticsScreenName(this, new OnSendGoogleAnalyticsScreenNameEventArgs()
                {
                    ScreenName = screenName
                });
            },
            sendReminderSetting = (rmData) => {
                OnSendReminderSetting(this, new OnSendReminderSettingEventArgs()
                {
                    Data = rmData
                });
            },
            sendWorldTimeSetting = (wtData) => {
                OnSendWorldTimeSetting(this, new OnSendWorldTimeSettingEventArgs()
                {
                    Data = wtData
                });
            },
            requestReminderSettingList = () => {
                OnRequestReminderSettingList(this, new OnRequestReminderSettingListEventArgs());
            },
            requestHomeTimeInfo = (dstSetting) => {
                OnRequestHomeTimeInfo(this, new OnRequestHomeTimeInfoEventArgs()
                {
                    DstSetting = dstSetting
                });
            },
            sendHomeTimeDSTSetting = (dstSetting) => {
                OnSendHomeTimeDSTSetting(this, new OnSendHomeTimeDSTSettingEventArgs()
                {
                    dstSetting = dstSetting
                });
            }
        };

        // The group is copied into the wrapper here, so it must be complete before this line.
        NativeEXTQXGVWatchIFObserver nativeWatchObserver = new NativeEXTQXGVWatchIFObserver(watchObserver, actionGroup);

        // The application context, not Forms.Context itself, is what this call hands to the
        // library; the Show methods below pass Forms.Context directly.
        Application nativeContext = Forms.Context.ApplicationContext;

        Log("LibraryInitialize()");
        Log("  param:");
        Log("    context=" + nativeContext);
        Log("    EXTQXGVWatchIFObserver=" + watchObserver);

        WatchIFReceptor.Instance.LibraryInitialize(nativeWatchObserver, nativeContext);
    }

    /// <summary>
    /// Only the identifier goes through ConvertNativeWatchIdentifier; the watch name is sent as the
    /// string GetName returns.
    /// </summary>
    public void ExecHomeMenuOnTP(string watchIdentifier, CommonConstants.WatchName watchName) {
        Log("ExecHomeMenuOnTP()");
        Log("  param:");
        Log("    watchIdentifier=" + watchIdentifier);

        WatchIFReceptor.Instance.ExecHomeMenuOnTP(
                ConvertNativeWatchIdentifier(watchIdentifier),
                watchName.GetName());
    }

    /// <summary>
    /// Maps the library's country string to CountryCode. A null string gives OTHER, as does "OTH",
    /// while "CN", "TW" and "KR" map to their members. Any other value, including a different case
    /// such as "cn", falls out of the switch and gives UNKNOWN.
    /// </summary>
    public CountryCode ExecHomeMenuOnTPCountryCode(string watchIdentifier) {
        String countryCode = WatchIFReceptor.Instance.ExecHomeMenuOnTPCountryCode(
             ConvertNativeWatchIdentifier(watchIdentifier));
        if (countryCode == null) {
            return CountryCode.OTHER;
        }
        switch (countryCode) {
            case "CN":
                return CountryCode.CN;
            case "TW":
                return CountryCode.TW;
            case "KR":
                return CountryCode.KR;
            case "OTH":
                return CountryCode.OTHER;
        }
        return CountryCode.UNKNOWN;
    }

    /// <summary>
    /// Logs every entry, then sends the app's reminder list to the library. A null list still sends
    /// an empty list, so the library receives a list in every case.
    /// </summary>
    public void OnReminderSettingListResults(List<RMData_S> rMDataList) {
        Log("OnReminderSettingListResults()");
        Log("  Receive From App:");
        Log("    rMDataList=" + rMDataList);
        if (rMDataList != null) {
            for (int i = 0; i < rMDataList.Count; i++) {
                Log("      RMData" + i + "=" + rMDataList[i]);
                Log("        RMData" + i + ".dData="               + rMDataList[i].dDate.ToString(CultureInfo.InvariantCulture));
                Log("        RMData" + i + ".dRepeat="             + rMDataList[i].dRepeat);
                Log("        RMData" + i + ".notificationSetting=" + rMDataList[i].notificationSetting);
                Log("        RMData" + i + ".rmId="                + rMDataList[i].rmId);
                Log("        RMData" + i + ".tEnd="                + rMDataList[i].tEnd.ToString(CultureInfo.InvariantCulture));
                if (rMDataList[i].title != null) {
                    foreach (var item in rMDataList[i].title) {
                        Log("        RMData" + i + ".title(byte)=" + item);
                    }
                }
                Log("        RMData" + i + ".tStart="              + rMDataList[i].tStart.ToString(CultureInfo.InvariantCulture));
                Log("        RMData" + i + ".wDays="               + rMDataList[i].wDays);
                Log("        RMData" + i + ".status="              + rMDataList[i].status);
            }
        }

        List<RMData> rMDataOfDotNet = new List<RMData>();
        if (rMDataList != null) {
            foreach (RMData_S rMData in rMDataList) {
                // Each reminder becomes a new library RMData, and ConvertNativeDate turns any date
                // left at DateTime.MinValue into a null Java date.
                RMData rMDataOfAndroid  = new RMData();
                rMDataOfAndroid.DDate   = ConvertNativeDate(rMData.dDate);
                rMDataOfAndroid.DRepeat = rMData.dRepeat;
                rMDataOfAndroid.NotificationSetting
                                        = rMData.notificationSetting;
                rMDataOfAndroid.RmId    = rMData.rmId;
                rMDataOfAndroid.TEnd    = ConvertNativeDate(rMData.tEnd);
                // Title and WDays are assigned only when present, so a null field leaves the
                // library object's own default in place instead of assigning null.
                if (rMData.title != null) {
                    rMDataOfAndroid.Title = rMData.title;
                }
                rMDataOfAndroid.TStart  = ConvertNativeDate(rMData.tStart);
                if (rMData.wDays != null) {
                    rMDataOfAndroid.WDays = rMData.wDays;
                }
                rMDataOfAndroid.Status  = rMData.status;
                rMDataOfDotNet.Add(rMDataOfAndroid);
            }
        }

        WatchIFReceptor.Instance.OnReminderSettingListResults(rMDataOfDotNet);
    }

    /// <summary>
    /// The bool is only logged and passed straight through, as in the other result methods that
    /// take one.
    /// </summary>
    public void OnReminderSettingResults(bool results) {
        Log("OnReminderSettingResults()");
        Log("  Receive From App:");
        Log("    results=" + results);

        WatchIFReceptor.Instance.OnReminderSettingResults(results);
    }

    /// <summary>
    /// The enum is sent as its integer value, so the library reads each status by
    /// ConnectionStatus's underlying number.
    /// </summary>
    public void OnWatchStatusResults(ConnectionStatus status, String deviceIdentifier) {
        Log("OnWatchStatusResults()");
        Log("  Receive From App:");
        Log("    status=" + status);
        Log("    deviceIdentifier=" + deviceIdentifier);

        WatchIFReceptor.Instance.OnWatchStatusResults((int)status,
                ConvertNativeWatchIdentifier(deviceIdentifier));
    }

    /// <summary>
    /// Copies each CityData_S into a library CityData field for field, keeping list order; a null
    /// list sends an empty one.
    /// </summary>
    public void OnWorldTimeCityListResults(List<CityData_S> cityList) {
        Log("OnWorldTimeCityListResults()");
        Log("  Receive From App:");
        Log("    cityList=" + cityList);
        if (cityList != null) {
            Log("      count=" + cityList.Count);
        }

        List<CityData> cityDataOfDotNet = new List<CityData>();
        if (cityList != null) {
            // Used only to number the log entries.
            int number = 0;
            foreach (CityData_S cityData in cityList) {
                Log("      city_" + number + "=" + cityData);
                Log("        wtId="           + cityData.cityName);
                Log("        cityNo="         + cityData.cityNo);
                Log("        countryName="    + cityData.countryName);
                Log("        cityName="       + cityData.flagFilename);
                Log("        cityNameBinary=" + cityData.group);
                Log("        lat="            + cityData.lat);
                Log("        lng="            + cityData.lng);
                Log("        timeZoneMinute=" + cityData.timezoneMinute);
                Log("        tag="            + cityData.tag);

                CityData cityDataAndroid  = new CityData();
                cityDataAndroid.CityName         = cityData.cityName;
                cityDataAndroid.CityNo           = cityData.cityNo;
                cityDataAndroid.CountryName      = cityData.countryName;
                cityDataAndroid.FlagFilename     = cityData.flagFilename;
                cityDataAndroid.Group            = cityData.group;
                cityDataAndroid.Lat              = cityData.lat;
                cityDataAndroid.Lng              = cityData.lng;
                cityDataAndroid.TimezoneMinute   = cityData.timezoneMinute;
                cityDataAndroid.Tag              = cityData.tag;
                cityDataOfDotNet.Add(cityDataAndroid);

                number++;
            }
        }
        WatchIFReceptor.Instance.OnWorldTimeCityListResults(cityDataOfDotNet);
    }

    /// <summary>
    /// Converts the app's world-time record into a WTInfoData for the library. Dates pass through
    /// ConvertNativeDate, and the byte and string fields are assigned as they are.
    /// </summary>
    public void OnWorldTimeInfoResults(WTInfo_S wtInfo) {
        Log("OnWorldTimeInfoResults()");
        Log("  Receive From App:");
        Log("    wtInfo=" + wtInfo);
        Log("      wtId="           + wtInfo.wtId);
        Log("      cityNo="         + wtInfo.cityNo);
        Log("      countryName="    + wtInfo.countryName);
        Log("      cityName="       + wtInfo.cityName);
        if (wtInfo.cityNameBinary != null) {
            foreach (var item in wtInfo.cityNameBinary) {
                Log("      cityNameBinary(byte)=" + item);
            }
        }
        Log("      lat="            + wtInfo.lat);
        Log("      lng="            + wtInfo.lng);
        Log("      utcDate="        + wtInfo.utcDate.ToString(CultureInfo.InvariantCulture));
        Log("      timeZoneMinute=" + wtInfo.timeZoneMinute);
        Log("      dstStatus="      + wtInfo.dstStatus);
        Log("      dstStartDate="   + wtInfo.dstStartDate.ToString(CultureInfo.InvariantCulture));
        Log("      dstEndDate="     + wtInfo.dstEndDate.ToString(CultureInfo.InvariantCulture));
        Log("      dstEnable="      + wtInfo.dstEnable);
        Log("      tag="            + wtInfo.tag);
        Log("      timeZoneMinuteDSTOff="       + wtInfo.timeZoneMinuteDSTOff);
        Log("      dstSetting="     + wtInfo.dstSetting);

        JavaDate dstStartDate = null;
        JavaDate dstEndDate   = null;

        // ConvertNativeDate would also return null for MinValue; this explicit branch adds a log
        // line recording that a missing DST start was sent as null.
        if (wtInfo.dstStartDate.Equals(NativeDate.MinValue)) {
            Log("      dstStartDate: DateTime.MinValue -> null");
        } else {
            dstStartDate = ConvertNativeDate(wtInfo.dstStartDate);
        }

        if (wtInfo.dstEndDate.Equals(NativeDate.MinValue)) {
            Log("      dstEndDate: DateTime.MinValue -> null");
        } else {
            dstEndDate   = ConvertNativeDate(wtInfo.dstEndDate);
        }
        WTInfoData wtInfoOfAndroid  = new WTInfoData();
        wtInfoOfAndroid.WtId            = wtInfo.wtId;
        wtInfoOfAndroid.CityNo          = wtInfo.cityNo;
        wtInfoOfAndroid.CountryName     = wtInfo.countryName;
        wtInfoOfAndroid.CityNameBinary  = wtInfo.cityNameBinary;
        wtInfoOfAndroid.CityName        = wtInfo.cityName;
        wtInfoOfAndroid.Lat             = wtInfo.lat;
        wtInfoOfAndroid.Lng             = wtInfo.lng;
        // utcDate has no explicit check, but ConvertNativeDate still maps a MinValue utcDate to
        // null.
        wtInfoOfAndroid.UtcDate         = ConvertNativeDate(wtInfo.utcDate);
        wtInfoOfAndroid.TimeZoneMinute  = wtInfo.timeZoneMinute;
        wtInfoOfAndroid.DstStatus       = wtInfo.dstStatus;
        wtInfoOfAndroid.DstStartDate    = dstStartDate;
        wtInfoOfAndroid.DstEndDate      = dstEndDate;
        wtInfoOfAndroid.DstEnable       = wtInfo.dstEnable;
        wtInfoOfAndroid.Tag             = wtInfo.tag;
        wtInfoOfAndroid.TimeZoneMinuteDSTOff
                                        = wtInfo.timeZoneMinuteDSTOff;
        wtInfoOfAndroid.DstSetting      = wtInfo.dstSetting;

        WatchIFReceptor.Instance.OnWorldTimeInfoResults(wtInfoOfAndroid);
    }

    public void OnWorldTimeSettingResults(bool result) {
        Log("OnWorldTimeSettingResults()");
        Log("  Receive From App:");
        Log("    result=" + result);

        WatchIFReceptor.Instance.OnWorldTimeSettingResults(result);
    }

    /// <summary>
    /// Performs the same conversion as OnWorldTimeInfoResults, including the MinValue-to-null
    /// handling of the DST dates, but the result goes to the library's home-time entry point.
    /// </summary>
    public void OnHomeTimeInfoResults(WTInfo_S wtInfo) {
        Log("OnHomeTimeInfoResults()");
        Log("  Receive From App:");
        Log("    wtInfo=" + wtInfo);
        Log("      wtId=" + wtInfo.wtId);
        Log("      cityNo=" + wtInfo.cityNo);
        Log("      countryName=" + wtInfo.countryName);
        Log("      cityName=" + wtInfo.cityName);
        if (wtInfo.cityNameBinary != null) {
            foreach (var item in wtInfo.cityNameBinary) {
                Log("      cityNameBinary(byte)=" + item);
            }
        }
        Log("      lat=" + wtInfo.lat);
        Log("      lng=" + wtInfo.lng);
        Log("      utcDate=" + wtInfo.utcDate.ToString(CultureInfo.InvariantCulture));
        Log("      timeZoneMinute=" + wtInfo.timeZoneMinute);
        Log("      dstStatus=" + wtInfo.dstStatus);
        Log("      dstStartDate=" + wtInfo.dstStartDate.ToString(CultureInfo.InvariantCulture));
        Log("      dstEndDate=" + wtInfo.dstEndDate.ToString(CultureInfo.InvariantCulture));
        Log("      dstEnable=" + wtInfo.dstEnable);
        Log("      tag=" + wtInfo.tag);
        Log("      timeZoneMinuteDSTOff=" + wtInfo.timeZoneMinuteDSTOff);
        Log("      dstSetting=" + wtInfo.dstSetting);

        JavaDate dstStartDate = null;
        JavaDate dstEndDate = null;

        if (wtInfo.dstStartDate.Equals(NativeDate.MinValue)) {
            Log("      dstStartDate: DateTime.MinValue -> null");
        } else {
            dstStartDate = ConvertNativeDate(wtInfo.dstStartDate);
        }

        if (wtInfo.dstEndDate.Equals(NativeDate.MinValue)) {
            Log("      dstEndDate: DateTime.MinValue -> null");
        } else {
            dstEndDate = ConvertNativeDate(wtInfo.dstEndDate);
        }
        WTInfoData wtInfoOfAndroid = new WTInfoData();
        wtInfoOfAndroid.WtId = wtInfo.wtId;
        wtInfoOfAndroid.CityNo = wtInfo.cityNo;
        wtInfoOfAndroid.CountryName = wtInfo.countryName;
        wtInfoOfAndroid.CityName = wtInfo.cityName;
        wtInfoOfAndroid.CityNameBinary = wtInfo.cityNameBinary;
        wtInfoOfAndroid.Lat = wtInfo.lat;
        wtInfoOfAndroid.Lng = wtInfo.lng;
        wtInfoOfAndroid.UtcDate = ConvertNativeDate(wtInfo.utcDate);
        wtInfoOfAndroid.TimeZoneMinute = wtInfo.timeZoneMinute;
        wtInfoOfAndroid.DstStatus = wtInfo.dstStatus;
        wtInfoOfAndroid.DstStartDate = dstStartDate;
        wtInfoOfAndroid.DstEndDate = dstEndDate;
        wtInfoOfAndroid.DstEnable = wtInfo.dstEnable;
        wtInfoOfAndroid.Tag = wtInfo.tag;
        wtInfoOfAndroid.TimeZoneMinuteDSTOff = wtInfo.timeZoneMinuteDSTOff;
        wtInfoOfAndroid.DstSetting = wtInfo.dstSetting;

        WatchIFReceptor.Instance.OnHomeTimeInfoResults(wtInfoOfAndroid);
    }

    public void OnHomeTimeDSTSettingResults(bool results) {
        Log("OnHomeTimeDSTSettingResults()");
        Log("  Receive From App:");
        Log("    results=" + results);

        WatchIFReceptor.Instance.OnHomeTimeDSTSettingResults(results);
    }

    /// <summary>
    /// Carries no data; the request goes straight to the library.
    /// </summary>
    public void UpdateUnknownData() {
        Log("UpdateUnknownData()");

        WatchIFReceptor.Instance.UpdateUnknownData();
    }

    public void RequestIsDisplay() {
        Log("RequestIsDisplay()");

        WatchIFReceptor.Instance.RequestIsDisplay();
    }

    /// <summary>
    /// The date's fields are read as UTC whatever its Kind, and a MinValue date arrives as null.
    /// timeZoneMinute is passed on unchanged.
    /// </summary>
    public void SendAppDate(NativeDate date, double timeZoneMinute) {
        Log("SendAppDate()");
        Log("  Receive From App:");
        Log("    date=" + date.ToString(CultureInfo.InvariantCulture));
        Log("    timeZoneMinute=" + timeZoneMinute);

        WatchIFReceptor.Instance.SendAppDate(ConvertNativeDate(date), timeZoneMinute);
    }

    /// <summary>
    /// Converts the dates in order. A null list sends an empty list, and an entry equal to
    /// DateTime.MinValue becomes a null element rather than being dropped. Forms.Context is passed
    /// rather than the application context.
    /// </summary>
    public void SendPoints(List<NativeDate> dateList, String deviceIdentifier, int connectionType) {
        Log("SendPoints()");
        Log("  Receive From App:");
        Log("    dateList=" + dateList);
        Log("    deviceIdentifier=" + deviceIdentifier);
        Log("    connectionType=" + connectionType);

        List<JavaDate> dateListOfAndroid = new List<JavaDate>();
        if (dateList != null) {
            foreach (NativeDate date in dateList) {
                dateListOfAndroid.Add(ConvertNativeDate(date));
            }
        }
        WatchIFReceptor.Instance.SendPoints(dateListOfAndroid,
                ConvertNativeWatchIdentifier(deviceIdentifier), connectionType, Forms.Context);
    }

    /// <summary>
    /// Builds WTData objects from the WTData_S list, converts the identifier, and asks the library
    /// to show its screen with Forms.Context.
    /// </summary>
    public object ShowWTSelectPointTop(int wtId, List<WTData_S> wtList, string deviceIdentifier) {
        Log("ShowWTSelectPointTop()");
        Log("  Receive From App:");
        Log("    wtId=" + wtId);
        Log("    wtList=" + wtList);
        Log("    deviceIdentifier=" + deviceIdentifier);

        List<WTData> wtDataOfAndroid = new List<WTData>();
        if (wtList != null) {
            foreach (WTData_S wtData in wtList) {
                WTData wtDataOfAndroid1 = new WTData();
                wtDataOfAndroid1.CityNo     = wtData.cityNo;
                wtDataOfAndroid1.DstSetting = wtData.dstSetting;
                wtDataOfAndroid1.Lat        = wtData.lat;
                wtDataOfAndroid1.Lng        = wtData.lng;
                // Here Name is given a List<byte> copy rather than an array; a null name leaves
                // Name unset.
                if (wtData.name != null) {
                    List<byte> nameList    = new List<byte>(wtData.name);
                    wtDataOfAndroid1.Name  = nameList;
                }
                wtDataOfAndroid1.WtId       = wtData.wtId;
                wtDataOfAndroid.Add(wtDataOfAndroid1);
            }
        }

        WatchIFReceptor.Instance.ShowWTSelectPointTop(Forms.Context, wtId, wtDataOfAndroid,
                ConvertNativeWatchIdentifier(deviceIdentifier));

        // The object return type comes from IQXGV1; each Show method here returns null after
        // making its library call.
        return null;
    }

    /// <summary>
    /// The watch name goes to the library as its GetName string, alongside Forms.Context.
    /// </summary>
    public object ShowTimePlaceList(CommonConstants.WatchName watchName) {
        Log("ShowTimePlaceList()");
        Log("  param:");
        Log("    watchName=" + watchName.GetName());

        WatchIFReceptor.Instance.ShowTimePlaceList(Forms.Context, watchName.GetName());

        return null;
    }

    /// <summary>
    /// Unlike its siblings, ShowTimePlaceDetail logs only the method name, not its parameters.
    /// </summary>
    public object ShowTimePlaceDetail(CommonConstants.WatchName watchName) {
        Log("ShowTimePlaceDetail()");

        WatchIFReceptor.Instance.ShowTimePlaceDetail(Forms.Context, watchName.GetName());

        return null;
    }

    public object ShowReminderSetting(CommonConstants.WatchName watchName) {
        Log("ShowReminderSetting()");
        Log("  param:");
        Log("    watchName=" + watchName.GetName());

        WatchIFReceptor.Instance.ShowReminderSetting(Forms.Context, watchName.GetName());

        return null;
    }

    /// <summary>
    /// Replaces the virtual watch identifier with the fixed library identifier "DEMO_DEVICE_ID" and
    /// leaves every other value alone. With sVirtualWatchIdentifier "v1", input "v1" gives
    /// "DEMO_DEVICE_ID" and "w2" gives "w2". A null input returns null, and before
    /// LibraryInitialize every input passes through.
    /// </summary>
    static string ConvertNativeWatchIdentifier(string watchIdentifier) {
        if (sVirtualWatchIdentifier != null && sVirtualWatchIdentifier.Equals(watchIdentifier)) {
            return "DEMO_DEVICE_ID";
        } else {
            return watchIdentifier;
        }
    }

    /// <summary>
    /// slideUp is passed on unchanged with the watch name's string.
    /// </summary>
    public object ShowWalkThrough(bool slideUp, CommonConstants.WatchName watchName) {
        Log("ShowWalkThrough()");
        Log("  Receive From App:");
        Log("    slideUp=" + slideUp);
        Log("    watchName=" + watchName.GetName());

        WatchIFReceptor.Instance.ShowWalkThrough(Forms.Context, slideUp, watchName.GetName());
        return null;
    }

    /// <summary>
    /// Only the context is sent; this screen takes no watch name or identifier.
    /// </summary>
    public object ShowHomeTimeDSTSetting() {
        Log("ShowHomeTimeDSTSetting()");

        WatchIFReceptor.Instance.ShowHomeTimeDSTSetting(Forms.Context);

        return null;
    }

    /// <summary>
    /// Rebuilds the DateTime's wall-clock fields in a UTC Java calendar, so a DateTime of any Kind
    /// is read as UTC. DateTime.MinValue becomes null, which is how the methods above send an
    /// absent date.
    /// </summary>
    static JavaDate ConvertNativeDate(NativeDate date) {
        if (date.Equals(DateTime.MinValue)) {
            return null;
        }

        // GetInstance starts at the current instant, but every field from year to millisecond is
        // overwritten below, so nothing of that instant remains. Sub-millisecond ticks are
        // dropped.
        JavaUtil.Calendar calendar = JavaUtil.Calendar.GetInstance(JavaUtil.TimeZone.GetTimeZone("UTC"));
        calendar.Set(JavaUtil.CalendarField.Year,        date.Year);
        // Java calendar months start at zero, so March, which is Month 3 in .NET, is set as 2.
        calendar.Set(JavaUtil.CalendarField.Month,       date.Month - 1);
        calendar.Set(JavaUtil.CalendarField.DayOfMonth,  date.Day);
        calendar.Set(JavaUtil.CalendarField.HourOfDay,   date.Hour);
        calendar.Set(JavaUtil.CalendarField.Minute,      date.Minute);
        calendar.Set(JavaUtil.CalendarField.Second,      date.Second);
        calendar.Set(JavaUtil.CalendarField.Millisecond, date.Millisecond);
        return calendar.Time;
    }

    /// <summary>
    /// Reverse of ConvertNativeDate: reads the Java date's fields in UTC and builds a DateTime with
    /// Kind Utc. A null date returns DateTime.MinValue, so sending that result back through
    /// ConvertNativeDate gives null again.
    /// </summary>
    static NativeDate ConvertDateToDateTime(JavaDate date) {
        Log("ConvertDateToDateTime() [in] date=" + date);
        if (date != null) {
            JavaUtil.Calendar calendar = JavaUtil.Calendar.GetInstance(JavaUtil.TimeZone.GetTimeZone("UTC"));
            calendar.Time = date;
            int year        = calendar.Get(JavaUtil.CalendarField.Year);
            // This is the zero-based Java month, corrected by the +1 below; Calendar month 11
            // becomes December, 12.
            int month       = calendar.Get(JavaUtil.CalendarField.Month);
            int day         = calendar.Get(JavaUtil.CalendarField.DayOfMonth);
            int hour        = calendar.Get(JavaUtil.CalendarField.HourOfDay);
            int minute      = calendar.Get(JavaUtil.CalendarField.Minute);
            int second      = calendar.Get(JavaUtil.CalendarField.Second);
            int millisecond = calendar.Get(JavaUtil.CalendarField.Millisecond);
            // The DateTime constructor throws for a year outside 1 to 9999, so a Java date beyond
            // that range does not convert.
            NativeDate dateTime
                            = new NativeDate(year, month + 1, day, hour,
                              minute, second, millisecond, DateTimeKind.Utc);
            Log("ConvertDateToDateTime() [out] dateTime=" + dateTime.ToString(CultureInfo.InvariantCulture));
            return dateTime;
        }
        Log("ConvertDateToDateTime() [out] dateTime=" + DateTime.MinValue.ToString(CultureInfo.InvariantCulture));
        return DateTime.MinValue;
    }
}

}
