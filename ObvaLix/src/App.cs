/*
 * Application root that builds the shared AppModel, puts the model's navigation page in place as
 * the main page with its bar hidden, and exposes static access to the model and theme. At
 * construction it also prepares two world-time map marker image files. It blocks on each of these
 * until it finishes, and it picks between them later based on the current theme. Screen size
 * statics are set from outside; UpdateScreenType classifies the aspect ratio from them.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    public class App : Application, IBraroVex
    {
        public static double __ScreenWidth { get; set; }
        public static double __ScreenHeight { get; set; }

        public static string WorldtimeSelectedMarkerFilepath
        {
            get
            {
                App app = (App)Current;

                // Uses the QXSA8-specific marker only when the active theme is an AppThemeQXSA8,
                // and falls back to the generic marker otherwise or when there is no current App.
                if (app != null && app.GetTheme() is AppThemeQXSA8) {
                    return WorldtimeSelectedMarkerFilepathQXSA8;
                }

                return GenericWorldtimeSelectedMarkerFilepath;
            }
        }

        public static string GenericWorldtimeSelectedMarkerFilepath { get; private set; }

        public static string WorldtimeSelectedMarkerFilepathQXSA8 { get; private set; }

		public enum AppScreenType
		{
			ScreenType16_9,
			ScreenType4_3
		}
		public static AppScreenType ScreenType { get; set; }

        public static bool ProcessDigitalAttentionNextConnected { get; set; }

        private AppModel mModel;
        private IDordarioTheme mTheme;
        private NativeEventReceiver mNativeEventReceiver;

        /// <summary>
        /// Returns null when Application.Current is not set, so callers that reach it very early or
        /// from outside the app get nothing.
        /// </summary>
        public static AppModel Model
        {
            get
            {
                App app = (App)Current;
                if (app != null) {
                    return app.mModel;
                }
                return null;
            }
        }

		public App()
        {
            DependencyService.Get<ILocalize>().SetLocale();
            mTheme = new AppTheme();
            mModel = new AppModel(null);

            // The receiver is created only after the model exists, because it is handed that
            // model.
            mNativeEventReceiver = new NativeEventReceiver(mModel);

            NavigationPage.SetHasNavigationBar(mModel.Navigation, false);
            MainPage = mModel.Navigation;


            // Blocks the constructor until both marker files are produced.
            PrepareWorldtimeSelectedMarker();

            var log = new DordarioEventLogger.DordarioEventLog
            {
                Source = "ObvaLix App",
                Target = "none"
            };
            log.Info["act"] = "ctor.";
            DordarioEventLogger.DordarioEventLoggerUtil.GetLogger().AddEventLog(log);

        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }

        public IDordarioTheme GetTheme()
        {
            IDordarioTheme theme = null;
            if (mModel != null) {
                theme = mModel.AppTheme();
            }
            // Prefers the model's theme, and falls back to the AppTheme created in the constructor
            // when there is no model or it returns no theme.
            if (theme == null) {
                return mTheme;
            }
            return theme;
        }

        public DordarioContentPage CreateInstance(string aClassName)
        {
            // Type.GetType returns null for a name it cannot resolve, and Activator.CreateInstance
            // then throws; a type that is not a DordarioContentPage fails the cast.
            Type type = Type.GetType(aClassName);
            return (DordarioContentPage)Activator.CreateInstance(type);
        }

        public static void UpdateScreenType()
        {
            // Requires __ScreenWidth and __ScreenHeight to be set first. For example, 667/375 ≈
            // 1.78 gives 16:9 and 1024/768 ≈ 1.33 gives 4:3; if both are zero, the result is NaN,
            // which compares false and gives 4:3.
            ScreenType = __ScreenHeight / __ScreenWidth > 1.5 ? AppScreenType.ScreenType16_9 : AppScreenType.ScreenType4_3;
        }

        private static void PrepareWorldtimeSelectedMarker()
        {
            GenericWorldtimeSelectedMarkerFilepath = DependencyService.Get<IDependencyUtils>().CreateWorldTimeMapSelectedMarker(
                    "wt_selected_marker.png",
                    "cmn_figure_map_select",
                    "cmn_figure_map_select_center",
                    "cmn_figure_map_select_target").Result;

            // Differs from the generic marker only in its output name and base image, and shares
            // the centre and target images.
            WorldtimeSelectedMarkerFilepathQXSA8 = DependencyService.Get<IDependencyUtils>().CreateWorldTimeMapSelectedMarker(
                    "st_wt_selected_marker.png",
                    "cmn_st_figure_map_select",
                    "cmn_figure_map_select_center",
                    "cmn_figure_map_select_target").Result;
        }
    }
}
