/*
 * Extends the shared alarm page so the alarm switch is enabled only when the watch's mode
 * customization includes an alarm slot. UpdateWatchData first reads the PresetModeDisplay
 * characteristic. The response handler then decodes eight function slots, sets mEnableAlarm,
 * refreshes the switch and the extra controls, and only after that runs the base data update. When
 * no slot holds Alarm, a button to the mode customization page and an explanatory label are shown.
 * The handler is detached after the first matching response and again when the page starts
 * disappearing.
 */
using System;
using BraroVex;
using Xamarin.Forms;
using DORDARIO_Lib;

namespace ObvaLix
{
    public class UtilityAlarmPageQXSD9 : UtilityAlarmPage
    {
        private AlarmButton mModeCustomizeButton;
        private DordarioLabel mDescriptionLabel;
        /// <summary>
        /// Starts true, so the switch stays enabled and the extra controls stay hidden until the
        /// watch reports its mode settings.
        /// </summary>
        private bool mEnableAlarm = true;

        public UtilityAlarmPageQXSD9(WatchSettingForALMData aALMData, uint aIndex, Action<WatchSettingForALMData> aAlarmResultCallback, string aTitle = null)
        : base(aALMData, aIndex, aAlarmResultCallback, aTitle)
        {
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            UpdateModeCustomizeAlarm();
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
        }

        protected override Layout CreateOptionalLayout()
        {
            var rootLayout = new AbsoluteLayout();

            mModeCustomizeButton = new AlarmButton()
            {
                AutomationText = "Customize",
                Text = ObvaLix.Resx.AppResources.changing_the_mode_customization_settings,
                FontSize = 14,
                Margin = new Thickness(15, 0, 15, 0),
                BackgroundColor = Color.FromRgb(227, 11, 32)
            };
            mModeCustomizeButton.Clicked += (object sender, EventArgs args) => 
            {
                DordarioContentPage nextPage = new SettingsModeCustomizePageQXSD9();
                Navigation.Push(nextPage, true);
            };

            // The button sits at y 15 with height 50 and spans the layout's width, less its side
            // margins.
            double currentPosition = 15;
            double height = 50;

            AbsoluteLayout.SetLayoutFlags(mModeCustomizeButton, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(mModeCustomizeButton, new Rectangle(0, currentPosition, 1, height));

            rootLayout.Children.Add(mModeCustomizeButton);
            
            mDescriptionLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_DescriptionLabel",
                Text = ObvaLix.Resx.AppResources.this_function_cannot_be_used_due_to_the_mode_customization_settings,
                FontSize = 12,
                Margin = new Thickness(15, 0, 15, 0),
                LineSpacingExtra = 3,
                TextColor = Color.FromRgb(170, 170, 170)
            };
            // Places the label 10 below the button: 15 + 50 + 10 = 75.
            currentPosition += height + 10;

            AbsoluteLayout.SetLayoutFlags(mDescriptionLabel, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mDescriptionLabel, new Rectangle(0,  currentPosition, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            rootLayout.Children.Add(mDescriptionLabel);

            return rootLayout;
        }

        protected override void UpdateWatchData()
        {
            // Subscribes before issuing the read, and defers the base data update to the handler.
            Watch.OnUpdatedResponse += Watch_OnUpdatedResponse;
            Watch.ReadCharacteristic(WatchConstants.GattTarget.PresetModeDisplay, -1);
        }

        private void UpdateModeCustomizeAlarm()
        {
            EnableSwitch(mEnableAlarm);
            // The null checks cover calls made before CreateOptionalLayout has built these
            // controls.
            if (mModeCustomizeButton != null)
            {
                mModeCustomizeButton.IsVisible = !mEnableAlarm;
            }

            if (mDescriptionLabel != null)
            {
                mDescriptionLabel.IsVisible = !mEnableAlarm;
            }
        }

        private async void Watch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            // Responses for other characteristics on the shared event are ignored, and the handler
            // stays attached.
            if (e.Target != WatchConstants.GattTarget.PresetModeDisplay)
            { 
                return;
            }

            // Detaches at once so a later PresetModeDisplay response does not rerun the update.
            Watch.OnUpdatedResponse -= Watch_OnUpdatedResponse;

            if (e.Result == WatchConstants.GattResult.Success)
            {
                // Assumes the alarm is disabled, then enables it at the first of slots 0 to 7
                // whose mode is Alarm. With no Alarm slot, the switch is disabled and the button
                // and label appear.
                mEnableAlarm = false;

                var setting = new WatchSettingForModeCustomizeData (e.Value);

                for (int i = 0; i < 8; i++)
                {
                    var mode = setting.GetFunctionMode(i);
                    if (mode == CustomizeFunctionMode.Alarm)
                    {
                        mEnableAlarm = true;
                        break;
                    }
                }

                UpdateModeCustomizeAlarm();

                // The base alarm data update runs only after a successful mode read.
                base.UpdateWatchData();
            }

            // Runs on success and failure alike. A false result hides the loading overlay and
            // returns to the home page.
            var result = await DisplayReadResponseAlert(e.Result);

            if (!result)
            {
                HideLoadingOverlay();
                App.Model.BackToHomePage();
            }
        }

        protected override void OnDisappearingStarted()
        {
            if (Watch != null)
            { 
                // Removing a handler that is not attached does nothing, so this also covers the
                // case where the response already detached it.
                Watch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
            }

            base.OnDisappearingStarted();
        }

        /// <summary>
        /// A compound control that draws a rounded frame behind a centered label and dims itself
        /// and its children while pressed.
        /// </summary>
        internal class AlarmButton : DordarioCompoundControl
        {
            public AlarmButton()
            {
                AutomationId = "ATButton_" + AutomationText;

                mBoxFrame = new DordarioShapeView() {
                    BorderWidth = 0,
                    CornerRadius = 2
                };
                // The frame fills the control and is added first, so the label draws over it.
                AbsoluteLayout.SetLayoutBounds(mBoxFrame, new Rectangle(0, 0, 1, 1));
                AbsoluteLayout.SetLayoutFlags(mBoxFrame, AbsoluteLayoutFlags.SizeProportional);
                Children.Add(mBoxFrame);

                mLabel = new DordarioLabel() {
                    AutomationId = "ATLabel_" + AutomationText,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Margin = new Thickness(15, 0, 15, 0),
                    MaxLines = 2
                };
                // Centers the label at its natural size, with MaxLines capping it at two lines.
                AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutFlags(mLabel, AbsoluteLayoutFlags.PositionProportional);
                Children.Add(mLabel);
            }

            public string Text 
            {
                set { mLabel.Text = value; }
            }

            public double FontSize
            {
                set { mLabel.FontSize = value; }
            }

            public string AutomationText { get; set; }

            /// <summary>
            /// Colors the rounded frame, not the control itself.
            /// </summary>
            public Color BackgroundColor
            { 
                set { mBoxFrame.BackgroundColor = value; }
            }

            public override void OnClicked()
            {
                Opacity = 1.0;
                SetOpacityChildren(this, 1);

                base.OnClicked();
            }

            public override void OnCancel()
            {
                Opacity = 1.0;
                SetOpacityChildren(this, 1);

                base.OnCancel();
            }

            public override void OnDown()
            {
                // The pressed state dims the control to 0.7. OnClicked and OnCancel restore 1.0
                // before the base handlers run.
                Opacity = 0.7f;
                SetOpacityChildren(this, 0.7f);

                base.OnDown();
            }

            DordarioLabel mLabel;
            DordarioShapeView mBoxFrame;
        }
    }
}
