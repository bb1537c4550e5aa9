using System;
using System.Collections.Generic;
using BraroVex;
using Xamarin.Forms;
using Xunit;

namespace ObvaLix.Tests
{
    public class BraroVexTests
    {
        public BraroVexTests()
        {
            // Forms must be initialised before any control is built. Application.Current is then
            // the TestApp, whose theme answers are what the themed controls read.
            Xamarin.Forms.Forms.Init(new Android.App.Application(), null);
            Application.Current = new TestApp();
        }

        /// <summary>
        /// Every theme key gets the same fixed answer, so the assertions can compare against TEXT
        /// and BACKGROUND. CreateInstance throws if the named type is not a DordarioContentPage.
        /// </summary>
        class TestApp : Application, IBraroVex, IDordarioTheme
        {
            /// <summary>
            /// The two colours differ, so an assertion can tell a text colour from a background
            /// colour.
            /// </summary>
            public static readonly Color TEXT = Color.FromRgb(1, 2, 3);
            public static readonly Color BACKGROUND = Color.FromRgb(4, 5, 6);

            public IDordarioTheme GetTheme() => this;
            public DordarioContentPage CreateInstance(string aClassName) => (DordarioContentPage)Activator.CreateInstance(Type.GetType(aClassName));
            public Color GetTextColor(string aThemeKey) => TEXT;
            public Color GetBackgroundColor(string aThemeKey) => BACKGROUND;
            public string GetDesignFont(string aThemeKey) => null;
            public string GetImageString(string aThemeKey) => null;
            public string GetText(string aThemeKey) => aThemeKey;
            public BaseThemeColor GetBaseThemeColor(string aThemeKey) => BaseThemeColor.Dark;
            public double GetSize(string aThemeKey) => 10;
            public double GetOpacity(string aThemeKey) => 1;
        }

        class Page : DordarioContentPage
        {
        }

        class Group : IRadioGroupObserver
        {
            public readonly List<IRadioGroupProperty> Changes = new List<IRadioGroupProperty>();
            public void OnChangeButtonState(IRadioGroupProperty aCheckBox) => Changes.Add(aCheckBox);
        }

        class Popup : DordarioPopupBase
        {
            /// <summary>
            /// Makes the protected ExecOk callable from the tests.
            /// </summary>
            public void Ok() => ExecOk();
        }

        [Fact]
        public void LabelCutsItsTextWhereEllipsizeSays()
        {
            var label = new DordarioLabel { Text = "Tokyo / Osaka / Nagoya" };
            // Before Ellipsize is set, the label wraps by word.
            Assert.Equal(LineBreakMode.WordWrap, label.LineBreakMode);
            var expected = new Dictionary<DordarioLabel.DordarioLabelTruncate, LineBreakMode> {
                { DordarioLabel.DordarioLabelTruncate.End, LineBreakMode.TailTruncation },
                { DordarioLabel.DordarioLabelTruncate.Start, LineBreakMode.HeadTruncation },
                { DordarioLabel.DordarioLabelTruncate.Middle, LineBreakMode.MiddleTruncation },
                { DordarioLabel.DordarioLabelTruncate.MarqueeRepeat, LineBreakMode.NoWrap },
                { DordarioLabel.DordarioLabelTruncate.ByWord, LineBreakMode.WordWrap },
            };
            foreach (var pair in expected) {
                label.Ellipsize = pair.Key;
                Assert.Equal(pair.Value, label.LineBreakMode);
            }
        }

        [Fact]
        public void ControlsTakeTheirColoursFromTheAppTheme()
        {
            var label = new DordarioLabel();
            Assert.Equal(TestApp.TEXT, label.TextColor);
            Assert.Equal(TestApp.BACKGROUND, label.BackgroundColor);
            // OnColor follows TrackOnColor. Both start at the theme background, and setting
            // TrackOnColor to red also turns OnColor red.
            var sw = new DordarioSwitch();
            Assert.Equal(TestApp.BACKGROUND, sw.TrackOnColor);
            Assert.Equal(TestApp.BACKGROUND, sw.OnColor);
            sw.TrackOnColor = Color.Red;
            Assert.Equal(Color.Red, sw.OnColor);
        }

        [Fact]
        public void SettingLineButtonClicksOnceAndIsDimmedOnlyWhilePressed()
        {
            var content = new DordarioLabel();
            var button = new DordarioSettingLineButton { Children = { content } };
            int clicks = 0;
            button.Clicked += (s, e) => clicks++;

            // OnDown dims the content. A second OnClicked within ButtonClickDisablePeriod is
            // swallowed, and the click puts the opacity back to 1.
            button.OnDown();
            Assert.True(content.Opacity < 1);
            button.OnClicked();
            button.OnClicked();
            Assert.Equal(1, clicks);
            Assert.Equal(1, content.Opacity);

            button.OnDown();
            // A cancel after a press restores the opacity without raising Clicked.
            button.OnCancel();
            Assert.Equal(1, clicks);
            Assert.Equal(1, content.Opacity);

            // With a period of 0, the next click goes through at once.
            button.ButtonClickDisablePeriod = 0;
            button.OnClicked();
            Assert.Equal(2, clicks);
        }

        [Fact]
        public void RadioButtonsOfOneGroupHaveOneChecked()
        {
            var group = new Group();
            var a = new DordarioCheckboxContainer { StateMode = CheckBoxMode.RadioButton, RadioGroup = group };
            var b = new DordarioCheckboxContainer { StateMode = CheckBoxMode.RadioButton, RadioGroup = group };
            var other = new DordarioCheckboxContainer { StateMode = CheckBoxMode.RadioButton, RadioGroup = new Group(), IsChecked = true };

            // Checking b unchecks a in the same group only. The observer hears one change per
            // click, and clicking the checked b again reports nothing.
            a.OnClicked();
            b.OnClicked();
            Assert.False(a.IsChecked);
            Assert.True(b.IsChecked);
            Assert.True(other.IsChecked);
            Assert.Equal(new IRadioGroupProperty[] { a, b }, group.Changes);

            b.OnClicked();
            Assert.True(b.IsChecked);
            Assert.Equal(2, group.Changes.Count);
        }

        [Fact]
        public void CheckBoxTogglesAndOffOnlyTellsTheGroup()
        {
            var group = new Group();
            var box = new DordarioCheckboxContainer { StateMode = CheckBoxMode.CHECK_BOX, RadioGroup = group };
            // CHECK_BOX toggles, and every toggle is reported. In Off mode a click never checks
            // the box but is still reported.
            box.OnClicked();
            box.OnClicked();
            Assert.False(box.IsChecked);
            Assert.Equal(2, group.Changes.Count);

            var off = new DordarioCheckboxContainer { StateMode = CheckBoxMode.Off, RadioGroup = group };
            off.OnClicked();
            Assert.False(off.IsChecked);
            Assert.Same(off, group.Changes[2]);
        }

        [Fact]
        public void RadioGroupContainerSelectsByChildIndex()
        {
            var container = new DordarioRadioGroupContainer();
            var mode = new DordarioCheckboxContainer { RadioGroup = container };
            var display = new DordarioCheckboxContainer { RadioGroup = container };
            // SelectRadioIndex counts every child, the BoxView too, so display is index 2.
            container.Children.Add(mode);
            container.Children.Add(new BoxView());
            container.Children.Add(display);
            int selected = 0;
            container.OnSelected += (s, e) => selected++;

            // InitRadioButton checks a child without raising OnSelected.
            container.InitRadioButton(0);
            Assert.Equal(0, selected);
            Assert.True(mode.IsChecked);

            display.OnClicked();
            Assert.Equal(2, container.SelectRadioIndex);
            Assert.Equal(1, selected);
            Assert.False(mode.IsChecked);

            display.OnClicked();
            Assert.True(display.IsChecked);
            Assert.Equal(2, container.SelectRadioIndex);
        }

        [Fact]
        public void CheckboxTapTogglesBeforeTappedIsRaised()
        {
            var box = new DordarioCheckbox { CheckedImageSource = "on", UncheckedImageSource = "off" };
            bool seen = false;
            // The handler reads IsChecked, so it sees the state after the toggle. A disabled box
            // keeps its state on a click.
            box.Tapped += (s, e) => seen = box.IsChecked;
            box.OnClicked();
            Assert.True(seen);
            box.IsEnabled = false;
            box.OnClicked();
            Assert.True(box.IsChecked);
        }

        [Fact]
        public void SchedulePickerDaysFollowTheFixedParts()
        {
            // The third and fourth arguments decide the bound. With the fourth clear any month may
            // come, so 31. With the third clear, February may be a leap one, so 29. With both set,
            // 2023-02 gives 28.
            Assert.Equal(31, DordarioTimePickerView3.MaxDay(2023, 2, true, false));
            Assert.Equal(29, DordarioTimePickerView3.MaxDay(2023, 2, false, true));
            Assert.Equal(28, DordarioTimePickerView3.MaxDay(2023, 2, true, true));
            Assert.Equal(30, DordarioTimePickerView3.MaxDay(2023, 4, true, true));

            // StartDay 31 does not exist in 2023-02, so UpdateTime clamps it to the 28th.
            var picker = new DordarioTimePickerView3 { StartYear = 2023, StartMonth = 2, StartDay = 31, StartHour = 7, StartMinute = 30 };
            picker.UpdateTime();
            Assert.Equal(new DateTime(2023, 2, 28, 7, 30, 0), picker.Time);
        }

        [Fact]
        public void DigitalClockShowsHourWithoutLeadingZero()
        {
            var clock = new DordarioDigitalClockView();
            var dst = new BoxView();
            clock.SetDstImage(dst);
            // The hour has no leading zero and the minutes have two digits. When shown, the
            // seconds follow the minutes with no separator: "9:05" and then "9:0530".
            clock.Update(new DateTime(2024, 3, 5, 9, 5, 30));
            Assert.Equal("9:05", clock.Text);
            clock.IsSecondTimeVisible = true;
            Assert.Equal("9:0530", clock.Text);
            Assert.False(dst.IsVisible);
            clock.IsEnableSummerTime = true;
            Assert.True(dst.IsVisible);
        }

        [Fact]
        public void NavigationRunsThePagesLifecycle()
        {
            var first = new Page();
            // The constructor makes the first page appear at once. Each Push makes the previous
            // top disappear. PageIndex counts from 0 at the root.
            var navigation = new DordarioNavigationPage(first, new BoxView(), false);
            Assert.Equal(DordarioContentPage.PageState.Appeared, first.State);

            var second = new Page();
            var third = new Page();
            navigation.Push(second, false);
            navigation.Push(third, false);
            Assert.Equal(DordarioContentPage.PageState.Disappeared, first.State);
            Assert.Equal(DordarioContentPage.PageState.Appeared, third.State);
            Assert.Equal(2, navigation.PageIndex(third));

            bool finished = false;
            navigation.PopTo(first, false, null, () => finished = true);
            // The completion runs after the code that asked for the navigation.
            Assert.False(finished);
            Android.OS.Looper.MainLooper.RunPending();
            Assert.True(finished);
            Assert.Equal(1, navigation.CountPages);
            // PopTo disposes every page above the target and makes the target appear again.
            Assert.Equal(DordarioContentPage.PageState.Appeared, first.State);
            Assert.Equal(DordarioContentPage.PageState.Disposed, second.State);
            Assert.Equal(DordarioContentPage.PageState.Disposed, third.State);
        }

        [Fact]
        public void BackButtonGoesToTheOverlayThenPopsThePage()
        {
            var first = new Page();
            var navigation = new DordarioNavigationPage(first, null, false);
            var second = new Page();
            navigation.Push(second, false);

            var popup = new Popup();
            int cancels = 0;
            popup.OnCancel += (s, e) => cancels++;
            navigation.ShowOverlay(popup);
            // An open overlay takes the back button first. It is cancelled, and the page stack is
            // left as it was.
            Assert.True(navigation.SendBackButtonPressed());
            Assert.Equal(1, cancels);
            Assert.Equal(2, navigation.CountPages);

            Assert.True(navigation.SendBackButtonPressed());
            // The pop runs on the main looper. At the root, back is no longer handled and gives
            // false.
            Android.OS.Looper.MainLooper.Loop(TimeSpan.FromSeconds(1));
            Assert.Equal(1, navigation.CountPages);
            Assert.False(navigation.SendBackButtonPressed());
        }

        [Fact]
        public void PopupOkRaisesOnOkAndLeavesTheNavigation()
        {
            var navigation = new DordarioNavigationPage(new Page(), null, false);
            var popup = new Popup();
            int oks = 0;
            popup.OnOK += (s, e) => oks++;
            navigation.ShowOverlay(popup);
            // ShowOverlay gives the popup a parent. ExecOk raises OnOK and takes the popup off
            // again.
            Assert.NotNull(popup.Parent);
            popup.Ok();
            Assert.Equal(1, oks);
            Assert.Null(popup.Parent);
        }
    }
}
