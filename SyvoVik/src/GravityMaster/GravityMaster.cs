using System;
using Xamarin.Forms;

namespace SyvoVik.GravityMaster
{
    /**
 * GravityMaster
 * Watch I/F.
 */
    public class GravityMaster
    {
        /// <summary>
        /// Built once on first use; the platform module must already be registered.
        /// </summary>
        public static GravityMaster Instance { get; } = new GravityMaster();

        /// <summary>
        /// Set only in the constructor; if no module is registered, the subscriptions below fail
        /// and Instance cannot be built.
        /// </summary>
        private Native.IGravityMaster mGravityMaster = null;

        public event EventHandler<Native.OnGeocodingResultEventArgs> OnGeocodingResult = (@as, by) => { };
        /// <summary>
        /// Raised with this facade as sender when the platform reports a displayed result.
        /// </summary>
        public event EventHandler<Native.OnIsDisplayedResultEventArgs> OnIsDisplayedResult = (@as, by) => { };

        /// <summary>
        /// Private so Instance stays the only object; the events keep this facade as sender.
        /// </summary>
        GravityMaster()
        {
            mGravityMaster = DependencyService.Get<Native.IGravityMaster>();
            mGravityMaster.OnIsDisplayedResult += ((sender, args) =>
            {
                OnIsDisplayedResult(this, args);
            });
            mGravityMaster.OnGeocodingResult += ((sender, args) =>
            {
                // Args pass unchanged, so Success and FixDataCount are as the platform sets them.
                OnGeocodingResult(this, args);
            });
        }

        /**
    * Send Home Menu Data
    * watchIdentifier : Native UUID.
    * return type : ::EXTMissionStamp
    */
        public Native.MissionStamp SendHomeMenuData(string watchIdentifier)
        {
            return mGravityMaster.SendHomeMenuData(watchIdentifier);
        }

        /**
        * Called MissionDetail display
        * watchIdentifier : Native UUID.
        */
        public object ShowMissionDetail(string watchIdentifier)
        {
            return mGravityMaster.ShowMissionDetail(watchIdentifier);
        }

        /**
         * Called MissionAllData display.
         * watchIdentifier : Native UUID.
         * watchName : Native CommonConstants.WatchName.
         */
        public object ShowMissionAllData(string watchIdentifier,
                                       CommonConstants.WatchName watchName)
        {
            return mGravityMaster.ShowMissionAllData(watchIdentifier, watchName);
        }

        /*
        showSlideUp		: Dialog display
        */
        public object ShowWalkThrough(bool showSlideUp,
                                    CommonConstants.WatchName watchName)
        {
            return mGravityMaster.ShowWalkThrough(showSlideUp,
                                                watchName);
        }

        /// <summary>
        /// timeZoneMinute is an offset in minutes from UTC.
        /// </summary>
        public void SendAppDate(DateTime date, int timeZoneMinute)
        {
            mGravityMaster.SendAppDate(date, timeZoneMinute);
        }


        public void DismissConnectionOperationPopup()
        {
            mGravityMaster.DismissConnectionOperationPopup();
        }

        /// <summary>
        /// Name is kept as the platform interface spells it; the platform reports the result
        /// through OnGeocodingResult.
        /// </summary>
        public void UnknownDatafix(string watchIdentifier)
        {
            mGravityMaster.UnknownDatafix(watchIdentifier);
        }

        /**
        * Called UnitSetting display
        * return type : Dialog display (::EXTGravityMasterShowAlert)
        *			  Library's own activity display (::EXTGravityMasterStartSetting)
        */
        public object ShowUnitSetting()
        {
            return mGravityMaster.ShowUnitSetting();
        }
    }
}
