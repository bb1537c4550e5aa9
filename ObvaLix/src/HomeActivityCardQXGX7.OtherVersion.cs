/*
 * Supplies the step and route messages and the icon names that this watch model's activity card
 * shows, while the base card does the rest with the container, watch provider and home page
 * resource it is given.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    partial class HomeActivityCardQXGX7 : HomeActivityCard
    {
        /// <summary>
        /// If Activity is null, String.Format inserts an empty string for the step count.
        /// </summary>
        public override string MessageSteps => String.Format(
            AppResources.sti_home_steps_m, Activity?.Steps);
        
        /// <summary>
        /// A null Activity counts as a route of 0, and the ToMetric result is divided by 1000
        /// before formatting, so 2500 gives 2.5.
        /// </summary>
        public override string MessageRoute => String.Format(
            AppResources.sti_home_route_km,
            Utility.ToMetric(Activity?.Route ?? 0d) / 1000.0);
        
        protected override string GoalIconName => "qx_st8_goal";
        protected override string WatchIconForStepsName => "cmn_activity_step_ldc_qx_st8";
        protected override string WatchIconForRouteName => "cmn_activity_route_ldc_qx_st8";
        
        public HomeActivityCardQXGX7 (ICardContainer container, IWatchProvider watchProvider) 
            : base (container, watchProvider, HomePage.Resource, typeof(HomeActivityCardQXGX7))
        {
        }
    }
}
