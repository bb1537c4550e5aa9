/*
 * Shows a scrollable list of watch models, grouped under titled sections, where tapping a row
 * switches the app into demo mode for that model. The constructor builds the whole layout once.
 * When the page appears, user input is blocked until the appearing transition finishes, and then
 * CheckLunchPermission runs. The mCheckedLunchPermission flag is shared by the permission check
 * and each row's click handler: the check sets it, and a click clears it so the check runs again
 * the next time the page finishes appearing.
 */
using DORDARIO_Lib;
using ObvaLix.Resx;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using BraroVex;
using Action = System.Action;

namespace ObvaLix
{
    internal class SettingsDemoModePage : GarrezoAppPage
    {
        /// <summary>
        /// Set by CheckLunchPermission on its first run and cleared by every model row's click
        /// handler. While it is true, later appearances skip the permission prompt.
        /// </summary>
        private bool mCheckedLunchPermission;
        
        protected override string ScreenNameForAnalytics => ScreenNameResources.demo_mode;

        public SettingsDemoModePage()
        {
            Title = AppResources.demo_mode;
            // The layout is built once here and reused each time the page appears.
            Content = InitLayout();
        }

        /// <summary>
        /// Every section follows the same pattern: a title label, a separator, then the rows.
        /// Sections with several rows wrap them in an inner StackLayout styled by
        /// SettingGroupStyle, with line separators between the rows. Single-row sections put their
        /// row straight into the outer stack.
        /// </summary>
        private ScrollView InitLayout()
        {
            var casioTheme = App.Model.AppTheme();
            var frogmanTitle = new DordarioLabel
            {
                Style = SettingsStyle.SettingGroupTitleStyle(), TextColor = casioTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.frogman
            };
            var frogman1 = CreateModelLineButton(WatchConstants.WatchModel.FROG_RANGEMAN);
            var gravityTitle = new DordarioLabel
            {
                Style = SettingsStyle.SettingGroupTitleStyle(), TextColor = casioTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.gravitymaster
            };
            var gravity1 = CreateModelLineButton(WatchConstants.WatchModel.GWG_1000);
            var gravity2 = CreateModelLineButton(WatchConstants.WatchModel.GWG_A1000_1A2);
            var gravity3 = CreateModelLineButton(WatchConstants.WatchModel.GWG_B1000);
            var gravity4 = CreateModelLineButton(WatchConstants.WatchModel.GWG_100);

            var gsquadTitle = new DordarioLabel
            {
                Style = SettingsStyle.SettingGroupTitleStyle(), TextColor = casioTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.gsquad
            };
            var gsquad1 = CreateModelLineButton(WatchConstants.WatchModel.GA_100);
            var gsquad2 = CreateModelLineButton(WatchConstants.WatchModel.GA_200);
            var gsquad3 = CreateModelLineButton(WatchConstants.WatchModel.GA_300);
            var gsquad4 = CreateModelLineButton(WatchConstants.WatchModel.GA_400);
            
            var gsteelTitle = new DordarioLabel
            {
                Style = SettingsStyle.SettingGroupTitleStyle(), TextColor = casioTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.gsteel
            };
            var gsteel1 = CreateModelLineButton(WatchConstants.WatchModel.DW_5600);
            var gsteel2 = CreateModelLineButton(WatchConstants.WatchModel.DW_750);            
            var gsteel3 = CreateModelLineButton(WatchConstants.WatchModel.GW_M5600);
            var gsteel4 = CreateModelLineButton(WatchConstants.WatchModel.DW_H5600);
            
            var mtgTitle = new DordarioLabel
            {
                Style = SettingsStyle.SettingGroupTitleStyle(), TextColor = casioTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.mtg
            };
            var mtg1 = CreateModelLineButton(WatchConstants.WatchModel.MTG_B1000);            
            var mtg2 = CreateModelLineButton(WatchConstants.WatchModel.MTG_B2000);

            var mudmasterTitle = new DordarioLabel
            {
                Style = SettingsStyle.SettingGroupTitleStyle(), TextColor = casioTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.mudmaster
            };
            var mudmaster1 = CreateModelLineButton(WatchConstants.WatchModel.GWG_100S);
            
            var rangemanTitle = new DordarioLabel
            {
                Style = SettingsStyle.SettingGroupTitleStyle(), TextColor = casioTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.rangeman
            };
            var rangeman1 = CreateModelLineButton(WatchConstants.WatchModel.GW9400);
            
            // The text is a single space, so this last group gets a header styled like the others
            // but with no visible name.
            var otherTitle= new DordarioLabel
            {
                Style = SettingsStyle.SettingGroupTitleStyle(), TextColor = casioTheme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = " "
            };
            var other1 = CreateModelLineButton(WatchConstants.WatchModel.GB_5600);
            var other2 = CreateModelLineButton(WatchConstants.WatchModel.GB_6900);
            
            // Spacing is 0, so all vertical gaps come from the separators and from the 38-unit
            // BoxView at the end, which leaves empty room below the last group.
            StackLayout content = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    frogmanTitle, new DordarioSeparator(),
                    frogman1, new DordarioSeparator(),
                    gravityTitle, new DordarioSeparator(),
                    new StackLayout
                    {
                        Style = SettingsStyle.SettingGroupStyle(casioTheme),
                        Children =
                        {
                            gravity1, new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle()},
                            gravity2, new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle()},
                            gravity3, new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle()},
                            gravity4
                        }
                    },
                    new DordarioSeparator(),
                    gsquadTitle, new DordarioSeparator(),
                    new StackLayout
                    {
                        Style = SettingsStyle.SettingGroupStyle(casioTheme),
                        Children =
                        {
                            gsquad1, new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle()},
                            gsquad2, new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle()},
                            gsquad3, new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle()},
                            gsquad4
                        }
                    },
                    new DordarioSeparator(),
                    gsteelTitle, new DordarioSeparator(),
                    new StackLayout
                    {
                        Style = SettingsStyle.SettingGroupStyle(casioTheme),
                        Children =
                        {
                            gsteel1, new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle()},
                            gsteel2, new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle()},
                            gsteel3, new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle()},
                            gsteel4
                        }
                    },
                    new DordarioSeparator(),
                    mtgTitle, new DordarioSeparator(),
                    new StackLayout
                    {
                        Style = SettingsStyle.SettingGroupStyle(casioTheme),
                        Children =
                        {
                            mtg1, new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                            mtg2
                        }
                    },
                    new DordarioSeparator(),
                    mudmasterTitle, new DordarioSeparator(),
                    mudmaster1, new DordarioSeparator(),
                    rangemanTitle, new DordarioSeparator(),
                    rangeman1, new DordarioSeparator(),
                    otherTitle, new DordarioSeparator(),
                    new StackLayout 
                    { 
                         Style = SettingsStyle.SettingGroupStyle(casioTheme),
                        Children = 
                        {
                            other1, new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                            other2                            
                        } 
                    },

                    new DordarioSeparator(),
                    new BoxView(){HeightRequest = 38}
                }
            };

            // The stack is wrapped in a ScrollView because the full list can be taller than the
            // screen.
            return new ScrollView { Content = content };
        }

        /// <summary>
        /// This method prompts at most once until the flag is cleared. It returns early if the flag
        /// is set or if the dependency service reports the permission is already enabled. Otherwise
        /// it shows a confirm dialog. Cancel pops the page. OK opens the platform permission page
        /// and passes it a callback that pops this page if the permission is still not enabled.
        /// </summary>
        private async void CheckLunchPermission()
        {
            if(mCheckedLunchPermission){return;}
            // The flag is set before the await, so a second call made while the dialog is open
            // returns at the guard instead of showing another dialog.
            mCheckedLunchPermission = true;
            var dependencyUtils = DependencyService.Get<IDependencyUtils>();
            if(dependencyUtils.IsEnableLunchDemoModePage() == true){return;}
            
            string message = AppResources.to_show_the_demo_mode;
            bool yes = await DisplayAlert(null, message, AppResources.ok, AppResources.cancel);
            if (yes)
            {
                // The lambda checks the permission again when the platform code invokes it. If the
                // user granted permission, the page stays open; if not, it is popped.
                dependencyUtils.LunchPermissionPageForDemoMode(()=>
                {
                    if (false == dependencyUtils.IsEnableLunchDemoModePage())
                    {
                        Navigation.Pop(true);
                    }
                });
                
            }
            else
            {
                // Declining the dialog leaves the page, so the model list is not shown without the
                // permission.
                Navigation.Pop(true);   
            }
            
        }

        public override bool VerifyLayoutCompletion()
        {
            // Layout verification is handed to the shared stack-layout check with no extra logic.
            return VerifyStackLayoutCompletion();
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            // Input stays off during the appearing transition, so a row cannot be tapped before
            // the page is fully shown.
            IsUserInteractionEnable = false;
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            // Input is turned back on before the permission check, and the check runs only after
            // appearing finishes, so its dialog opens over a fully shown page.
            IsUserInteractionEnable = true;
            CheckLunchPermission();
        }

        protected override void OnDisappearingFinished()
        {
            // Only forwards to the base class; there is no page-specific teardown.
            base.OnDisappearingFinished();
        }
        
        /// <summary>
        /// Each row is a horizontal stack holding the model's short name and an indicator image,
        /// placed inside a DordarioSettingLineButton. The click handler captures aWatchModel, so
        /// each row requests demo mode for its own model.
        /// </summary>
        private DordarioSettingLineButton CreateModelLineButton(WatchConstants.WatchModel aWatchModel)
        {
            string modelName = WatchUtils.GetShortModelName(aWatchModel);

            var content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    new DordarioLabel
                    {
                        // The automation IDs combine a prefix with the short model name, for
                        // example "ATLabel_" + name and "ATButton_" + name. Two models with the
                        // same short name would therefore get the same IDs.
                        AutomationId = "ATLabel_" + modelName, Style = SettingsStyle.SettingCellNameStyle(), Text = modelName
                    },
                    new DordarioImage {Style = SettingsStyle.SettingCellIndicatorStyle(App.Model.AppTheme())}
                }
            };
            // With AbsoluteLayoutFlags.All, x, y, width and height are all proportional. The
            // bounds (0, 0, 1, 1) therefore make the content fill the whole area of an
            // absolute-layout parent.
            AbsoluteLayout.SetLayoutFlags(content, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(content, new Rectangle(0, 0, 1, 1));

            var result = new DordarioSettingLineButton
            {
                AutomationId = "ATButton_" + modelName, Style = SettingsStyle.SettingCellSingleStyle(),
                Children = {content}
            };
            // On each tap, the steps run in this order: refresh the self-check demo data for one
            // model, turn off reconnection, clear the permission flag, then request demo mode for
            // the tapped model.
            result.Clicked += (s, a) =>
            {
                // The check compares the enum's name as a string. For example,
                // MTG_B2000.ToString() yields "MTG_B2000", so only that model enters this branch.
                if (aWatchModel.ToString().Equals("MTG_B2000"))
                {
                    //as must have self check data in mtg-b2000 demo mode ,so replacing the data
                    AppSettings.Instance.RemoveSelfCheckDemoData();
                    AppSettings.Instance.AddSelfCheckDemoData();
                }

                // Reconnection is turned off before demo mode is requested.
                App.Model.SetReconnectionEnabled(false);
                // Clearing the flag makes CheckLunchPermission prompt again the next time this
                // page finishes appearing.
                mCheckedLunchPermission = false;
                App.Model.RequestDemoMode(aWatchModel);
            };

            return result;
        }
    }
}
