/*
 * Lets the user choose which function modes and display screens a connected watch offers, and in
 * what order, then writes that choice back to it. When the page finishes appearing it reads the
 * PresetModeDisplay characteristic. The reply is parsed into mWatchData and turned into two lists
 * per tab: an untouched copy of what the watch holds and an editable copy bound to the list view.
 * Toggles, moves and tab switches call UpdateViews, which slides the send button in while the
 * checked items differ from the watch and out again when they match. Sending rebuilds mWatchData
 * from the edited lists and writes it; a successful write triggers a second read whose reply
 * refreshes the lists and shows the result alert.
 */
using System;
using Xamarin.Forms;
namespace ObvaLix
{
	public class SettingsModeCustomizePageQXSD9 : GarrezoAppPage
	{
		/// <summary>
		/// Row height of the list. The list is sized for as many rows as FunctionModeNames holds,
		/// so 8 rows give 43 * 8 + 1 = 345.
		/// </summary>
		private static readonly double ListItemHeight = 43;
		/// <summary>
		/// Only Top (the gap between the tab bar and the list) and Bottom (the gap between the list
		/// and the reset label) are read.
		/// </summary>
		private static readonly Xamarin.Forms.Thickness ListMargins = new Xamarin.Forms.Thickness (0, 20, 0, 30);
		/// <summary>
		/// Gap kept between the reset label's text and the top of the shown send button.
		/// UpdateViews lifts the label and shortens the list when the page is too short to keep it.
		/// </summary>
		private static readonly double ResetButtonBottomMargin = 30;
		/// <summary>
		/// Padding added on every side of the reset label text to enlarge its tap area. It is
		/// subtracted again when placing the label, so the text itself stays aligned.
		/// </summary>
		private static readonly double ResetButtonTapAreaMargin = 5;
		/// <summary>
		/// Height of the send button docked at the page bottom, and also the base distance it is
		/// pushed down to hide it.
		/// </summary>
		private static readonly double SendButtonHeight = 65;
		/// <summary>
		/// Length in milliseconds of the send button slide, the reset label shift and the list
		/// resize, which all run together.
		/// </summary>
		private static readonly uint SendButtonAnimDuration = 200;

		// Loadingｵｰﾊﾞｰﾚｲ
		private LoadingOverlay mLoading;

		// ﾃﾞｨｽﾌﾟﾚｲﾓｰﾄﾞ変更書き込み成功後のベリファイ実行中フラグ
		private bool mIsReadingDataForVerify;

		// ﾀﾌﾞｸﾞﾙｰﾌﾟ
		private BraroVex.DordarioRadioGroupContainer mTabGroup;

		// ﾀﾌﾞﾎﾞﾀﾝ
		private TabButton mModeButton;
		private TabButton mDisplayButton;
		/// <summary>
		/// Thin vertical bar added to the tab group as its own child, between the two tab buttons.
		/// </summary>
		private Xamarin.Forms.View mTabSeparator;

		// ﾘｽﾄ
		private DordarioEditableListView mListView;

		// 初期化ﾗﾍﾞﾙ
		private BraroVex.DordarioLabel mResetButton;

		// 送信ﾎﾞﾀﾝ
		private BraroVex.DordarioButton mSendButton;

		// 検索で使用するｱﾆﾒｰｼｮﾝ名
		private string mAnimName;

		// 現在保存されている設定
		private DORDARIO_Lib.WatchSettingForModeCustomizeData mWatchData;

		// モード種別名
		private readonly System.Collections.Generic.Dictionary<DORDARIO_Lib.CustomizeFunctionMode, string> FunctionModeNames = new System.Collections.Generic.Dictionary<DORDARIO_Lib.CustomizeFunctionMode, string>() { { DORDARIO_Lib.CustomizeFunctionMode.Barometer, Resx.AppResources.mode_barometor }, { DORDARIO_Lib.CustomizeFunctionMode.Temperature, Resx.AppResources.mode_temperature }, { DORDARIO_Lib.CustomizeFunctionMode.Recall, Resx.AppResources.mode_recall }, { DORDARIO_Lib.CustomizeFunctionMode.SunriseSunset, Resx.AppResources.mode_sunrise }, { DORDARIO_Lib.CustomizeFunctionMode.Stopwatch, Resx.AppResources.mode_stopwatch }, { DORDARIO_Lib.CustomizeFunctionMode.Timer, Resx.AppResources.mode_timer }, { DORDARIO_Lib.CustomizeFunctionMode.Alarm, Resx.AppResources.mode_alarm }, { DORDARIO_Lib.CustomizeFunctionMode.WorldTime, Resx.AppResources.mode_worldtime } };
		/// <summary>
		/// Localized names shown in the list. When sending, DisplayModeOfName maps the same strings
		/// back to modes, so each name has to be distinct for the lookup to pick the right one.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<DORDARIO_Lib.CustomizeDisplayMode, string> DisplayModeNames = new System.Collections.Generic.Dictionary<DORDARIO_Lib.CustomizeDisplayMode, string>() { { DORDARIO_Lib.CustomizeDisplayMode.DayDate, Resx.AppResources.day_date }, { DORDARIO_Lib.CustomizeDisplayMode.YearMonthDay, Resx.AppResources.yy_mm_dd }, { DORDARIO_Lib.CustomizeDisplayMode.BarometricGraphDate, Resx.AppResources.barometric_pressure_graph_date }, { DORDARIO_Lib.CustomizeDisplayMode.PressureGraph, Resx.AppResources.barometric_pressure_graph }, { DORDARIO_Lib.CustomizeDisplayMode.HourMinSec, Resx.AppResources.hh_mm_ss }, { DORDARIO_Lib.CustomizeDisplayMode.WorldTimeline, Resx.AppResources.world_time_hh_mm }, { DORDARIO_Lib.CustomizeDisplayMode.StepCountToday, Resx.AppResources.steps_today }, { DORDARIO_Lib.CustomizeDisplayMode.Sunriseset, Resx.AppResources.sunrisesunset_today } };

		// ﾘｽﾄ初期設定用ﾃﾞｰﾀ
		private readonly static Tuple<DORDARIO_Lib.CustomizeFunctionMode, bool>[] FunctionModes = new Tuple<DORDARIO_Lib.CustomizeFunctionMode, bool>[] { Tuple.Create(DORDARIO_Lib.CustomizeFunctionMode.Barometer, true), Tuple.Create(DORDARIO_Lib.CustomizeFunctionMode.Temperature, true), Tuple.Create(DORDARIO_Lib.CustomizeFunctionMode.Recall, true), Tuple.Create(DORDARIO_Lib.CustomizeFunctionMode.SunriseSunset, true), Tuple.Create(DORDARIO_Lib.CustomizeFunctionMode.Stopwatch, true), Tuple.Create(DORDARIO_Lib.CustomizeFunctionMode.Timer, true), Tuple.Create(DORDARIO_Lib.CustomizeFunctionMode.Alarm, true), Tuple.Create(DORDARIO_Lib.CustomizeFunctionMode.WorldTime, true) };
		/// <summary>
		/// Factory defaults for the display tab, in default order: the first four are on and the
		/// rest off. Reset rebuilds the list from this, IsSettingsChangedFromDefault compares
		/// against its on entries, and UpdateDisplayModeListData appends the unused modes in this
		/// order. The function-mode array above has all eight on.
		/// </summary>
		private readonly static Tuple<DORDARIO_Lib.CustomizeDisplayMode, bool>[] DisplayModes = new Tuple<DORDARIO_Lib.CustomizeDisplayMode, bool>[] { Tuple.Create(DORDARIO_Lib.CustomizeDisplayMode.DayDate, true), Tuple.Create(DORDARIO_Lib.CustomizeDisplayMode.BarometricGraphDate, true), Tuple.Create(DORDARIO_Lib.CustomizeDisplayMode.HourMinSec, true), Tuple.Create(DORDARIO_Lib.CustomizeDisplayMode.StepCountToday, true), Tuple.Create(DORDARIO_Lib.CustomizeDisplayMode.YearMonthDay, false), Tuple.Create(DORDARIO_Lib.CustomizeDisplayMode.PressureGraph, false), Tuple.Create(DORDARIO_Lib.CustomizeDisplayMode.WorldTimeline, false), Tuple.Create(DORDARIO_Lib.CustomizeDisplayMode.Sunriseset, false) };

		/// <summary>
		/// Index of the selected tab: 0 shows function modes and 2 shows display modes; the tab
		/// handler ignores other values. It survives across appearances and restores the tab in
		/// OnAppearingStarted.
		/// </summary>
		private int CurrentSettingMode {
			get;
			set;
		}

		/// <summary>
		/// Current watch from the app model. It is null when the model's watch is not this
		/// library's ConnectingWatch type, and it is read anew on every access.
		/// </summary>
		private DORDARIO_Lib.ConnectingWatch Watch {
			get { return App.Model.ConnectingWatch as DORDARIO_Lib.ConnectingWatch; }
		}
		protected override string ScreenNameForAnalytics {
			get { return Resx.ScreenNameResources.mode_customization; }
		}

		/// <summary>
		/// Theme colors copied into every cell data object this page builds; they are read from the
		/// theme each time a cell is created.
		/// </summary>
		private Xamarin.Forms.Color CellBackgroundColor {
			get { return App.Model.AppTheme().GetBackgroundColor (AppTheme.COLOR_CELL); }
		}
		private Xamarin.Forms.Color SwitchThumbColor {
			get { return App.Model.AppTheme().GetBackgroundColor (AppTheme.COLOR_SLIDER_THUMB); }
		}
		private Xamarin.Forms.Color SwitchTrackOnColor {
			get { return App.Model.AppTheme().GetBackgroundColor (BraroVex.DordarioSwitch.ThemeKeyTrackOnKey); }
		}
		private Xamarin.Forms.Color SwitchTrackOffColor {
			get { return App.Model.AppTheme().GetBackgroundColor (BraroVex.DordarioSwitch.ThemeKeyTrackOffKey); }
		}
		private double SwitchDimmedOpacity {
			get { return App.Model.AppTheme().GetOpacity (AppTheme.OPACITY_DIMMED_CONTROL); }
		}

		/// <summary>
		/// Editable list bound to the view for the mode tab. It is filled from the watch reply and
		/// compared with mOrgFunctionModeListData to decide whether there is anything to send.
		/// </summary>
		private readonly System.Collections.Generic.List<DordarioEditableListCell.CellData> mFunctionModeListData =
			new System.Collections.Generic.List<DordarioEditableListCell.CellData>();
		/// <summary>
		/// Function modes as last read from the watch: enabled ones checked in slot order, then the
		/// rest unchecked. It is rebuilt only on a successful read and is never edited by the user.
		/// </summary>
		private readonly System.Collections.Generic.List<DordarioEditableListCell.CellData> mOrgFunctionModeListData =
			new System.Collections.Generic.List<DordarioEditableListCell.CellData>();
		/// <summary>
		/// Editable list bound to the view for the display tab; edits here are checked against
		/// mOrgDisplayModeListData.
		/// </summary>
		private readonly System.Collections.Generic.List<DordarioEditableListCell.CellData> mDisplayModeListData =
			new System.Collections.Generic.List<DordarioEditableListCell.CellData>();
		/// <summary>
		/// Display modes as last read from the watch, built the same way as the function-mode
		/// original.
		/// </summary>
		private readonly System.Collections.Generic.List<DordarioEditableListCell.CellData> mOrgDisplayModeListData =
			new System.Collections.Generic.List<DordarioEditableListCell.CellData>();

		/// <summary>
		/// Builds all controls inside one AbsoluteLayout; their bounds are set later in
		/// OnSizeChanged. The list starts bound to the mode data, matching tab 0.
		/// </summary>
		public SettingsModeCustomizePageQXSD9 ()
		{
			/* 画面 */
			this.Title = Resx.AppResources.mode_customization;

			var MButtonAreaRoot = new Xamarin.Forms.AbsoluteLayout ();

			var colorAppTheme = App.Model.AppTheme();

			// ﾀﾌﾞ
			mTabGroup = new BraroVex.DordarioRadioGroupContainer {
				Orientation = Xamarin.Forms.StackOrientation.Horizontal,
				Spacing = 0
			};
			// The first tab shows function modes; the separator added next sits between it and the
			// display tab inside the radio group.
			mModeButton = new TabButton ("ATButton_Mode", Resx.AppResources.mode) {
				RadioGroup = mTabGroup,
				HorizontalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand
			};
			mTabGroup.Children.Add (mModeButton);

			mTabSeparator = new Xamarin.Forms.BoxView { BackgroundColor = Xamarin.Forms.Color.FromHex ("#444444"), WidthRequest = 0.5 };
			mTabGroup.Children.Add (mTabSeparator);

			mDisplayButton = new TabButton ("ATButton_Display", Resx.AppResources.display) {
				RadioGroup = mTabGroup,
				HorizontalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand
			};
			mTabGroup.Children.Add (mDisplayButton);
			// Selection changes swap the list's data source in MTabGroup_OnSelected.
			mTabGroup.OnSelected += MTabGroup_OnSelected;
			MButtonAreaRoot.Children.Add (mTabGroup);

			// ﾘｽﾄ
			this.mListView = new DordarioEditableListView {
				AutomationId = "ATList",
				VerticalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand,
				ItemSource = mFunctionModeListData,
				ItemTemplate = new Xamarin.Forms.DataTemplate (typeof(DordarioSwitchCell))
			};
			// Toggling a switch and dragging a row both end in UpdateViews, so the send and reset
			// controls follow each edit.
			mListView.ItemStatusChanged += MModeList_ItemStatusChanged;
			mListView.ItemMoved += MModeList_ItemMoved;
			MButtonAreaRoot.Children.Add (mListView);

			// 初期化ﾎﾞﾀﾝ
			mResetButton = new BraroVex.DordarioLabel {
				AutomationId = "ATButton_Reset",
				BackgroundColor = Xamarin.Forms.Color.Transparent,
				Text = Resx.AppResources.reset_to_default,
				TextColor = colorAppTheme.GetTextColor (AppTheme.COLOR_CELL_FATALTEXT),
				FontSize = 13,
				Opacity = 0
			};
			var tapResetGesture = new Xamarin.Forms.TapGestureRecognizer ();
			// The tap does nothing while the current tab already matches its defaults, which is
			// also when UpdateViews dims the label to 0.3.
			tapResetGesture.Tapped += (sender, e) => {
				if (IsSettingsChangedFromDefault) {
					ResetSettingsToDefault ();
				}
			};
			mResetButton.GestureRecognizers.Add (tapResetGesture);
			MButtonAreaRoot.Children.Add (mResetButton);

			// 送信ﾎﾞﾀﾝ
			mSendButton = new BraroVex.DordarioButton {
				AutomationId = "ATButton_Send",
				Text = Resx.AppResources.send_setting_to_watch,
				FontSize = 14,
				TextColor = colorAppTheme.GetTextColor (AppTheme.COLOR_SEND_WATCH),
				BackgroundColor = colorAppTheme.GetBackgroundColor (AppTheme.COLOR_SEND_WATCH),
				Source = ImageOfSendWatch (colorAppTheme, Watch.WatchModel)
			};
			// Send stays hidden below the page until UpdateViews sees a change.
			mSendButton.Clicked += MSendButton_Clicked;
			MButtonAreaRoot.Children.Add (mSendButton);

			this.Content = MButtonAreaRoot;
		}

		/// <summary>
		/// Lays out from top to bottom: a 30-high tab bar, the list 20 below it, the reset label 30
		/// below the list, and the send button on the bottom edge. Example with 8 modes: the list
		/// runs from 50 to 395, and the reset label top is 395 + 30 - 5 = 420 with height 13 + 10 =
		/// 23.
		/// </summary>
		public override void OnSizeChanged ()
		{
			base.OnSizeChanged ();

			var pageSize = this.PageContent.Bounds.Size;

			// ﾀﾌﾞ
			var tabGroupRect = new Xamarin.Forms.Rectangle (0, 0, pageSize.Width, 30);
			Xamarin.Forms.AbsoluteLayout.SetLayoutBounds (mTabGroup, tabGroupRect);
			// ﾘｽﾄ
			var listY = tabGroupRect.Bottom + ListMargins.Top;
			var listHight = ListItemHeight * FunctionModeNames.Count + 1;
			var listRect = new Xamarin.Forms.Rectangle (0, listY, pageSize.Width, listHight);
			Xamarin.Forms.AbsoluteLayout.SetLayoutBounds (mListView, listRect);
			// 初期化ﾗﾍﾞﾙ
			var resetLabelForMeasure = new BraroVex.DordarioLabel {
				Text = mResetButton.Text,
				FontSize = mResetButton.FontSize
			};
			// Width comes from measuring a throwaway label with the same text and size, plus 5 on
			// each side for the tap area; the label is then centered horizontally.
			var resetLabelWidth = Xamarin.Forms.DependencyService.Get<IDependencyUtils> ().GetMeasureText (resetLabelForMeasure) + (ResetButtonTapAreaMargin * 2);
			var resetLabelRect = new Xamarin.Forms.Rectangle ((pageSize.Width - resetLabelWidth) / 2,
				listRect.Bottom + ListMargins.Bottom - ResetButtonTapAreaMargin,
				resetLabelWidth,
				this.mResetButton.FontSize + (ResetButtonTapAreaMargin * 2));
			Xamarin.Forms.AbsoluteLayout.SetLayoutBounds (mResetButton, resetLabelRect);
			// 送信ﾎﾞﾀﾝ
			var sendButtonRect = new Xamarin.Forms.Rectangle (0, pageSize.Height - SendButtonHeight, pageSize.Width, SendButtonHeight);
			// The send button is placed at its shown position; UpdateViews then hides it by
			// translation, not by moving its bounds.
			Xamarin.Forms.AbsoluteLayout.SetLayoutBounds (mSendButton, sendButtonRect);

			// Reapplies translations and list height at once for the new size, without animation.
			UpdateViews (false);
		}

		/// <summary>
		/// Restores the tab selected before, drops any overlay left behind and subscribes to the
		/// watch replies; OnDisappearingStarted removes the same handlers.
		/// </summary>
		protected override void OnAppearingStarted ()
		{
			base.OnAppearingStarted ();
			mTabGroup.InitRadioButton (this.CurrentSettingMode);
			ClearLoadingOverlay ();
			if (Watch != null) {
				Watch.OnWriteResponse += Watch_OnWriteResponse;
				Watch.OnUpdatedResponse += Watch_OnUpdatedResponse;
			}
		}
		/// <summary>
		/// Asks the watch for the current layout behind a loading overlay, which stays until
		/// Watch_OnUpdatedResponse answers. Clearing the verify flag makes that reply a plain load
		/// rather than a post-write check.
		/// </summary>
		protected override void OnAppearingFinished ()
		{
			base.OnAppearingFinished ();
			// ﾓｰﾄﾞのｶｽﾀﾏｲｽﾞ状態をWatchに問い合わせ
			if (Watch != null) {
				mLoading = new LoadingOverlay ();
				Navigation.ShowOverlay (mLoading);
				this.mIsReadingDataForVerify = false;
				Watch.ReadCharacteristic (DORDARIO_Lib.WatchConstants.GattTarget.PresetModeDisplay);
			}
		}

		protected override void OnDisappearingStarted ()
		{
			base.OnDisappearingStarted ();
			if (Watch != null) {
				Watch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
				Watch.OnWriteResponse -= Watch_OnWriteResponse;
			}
		}

		protected override void OnAnimationAborted (string name)
		{
			base.OnAnimationAborted (name);
			// Re-enables input and forgets the name when the aborted animation is the one
			// UpdateViews last started, the same state its finished callback restores.
			if (name == mAnimName) {
				mAnimName = null;
				IsUserInteractionEnable = true;
			}
		}

		// ﾛｰﾃﾞｨﾝｸﾞｵｰﾊﾞｰﾚｲを削除
		private void ClearLoadingOverlay ()
		{
			// Does nothing when no overlay is shown, so callers can run it before showing a new
			// one.
			if (mLoading != null) {
				Navigation.HideOverlay (mLoading);
				mLoading = null;
			}
		}

		// 工場出荷時状態にﾘｾｯﾄ
		private void ResetSettingsToDefault ()
		{
			// Only the list of the current tab is rebuilt from its defaults; the other tab's edits
			// stay. New cell objects replace the old ones, the view is told to reload, and
			// UpdateViews shows the send button if the defaults differ from the watch.
			if (CurrentSettingMode == 0) {
				
				mFunctionModeListData.Clear ();
				foreach (var data in FunctionModes) {
					mFunctionModeListData.Add (new DordarioSwitchCell.SwitchCellData {
						Text = FunctionModeNames [data.Item1],
						IsChecked = data.Item2,
						CellBackgroundColor = CellBackgroundColor,
						ThumbColor = SwitchThumbColor,
						TrackOnColor = SwitchTrackOnColor,
						TrackOffColor = SwitchTrackOffColor,
						DimmedOpacity = SwitchDimmedOpacity
					});
				}
			} else if (CurrentSettingMode == 2) {
				
				mDisplayModeListData.Clear ();
				foreach (var data in DisplayModes) {
					mDisplayModeListData.Add (new DordarioSwitchCell.SwitchCellData {
						Text = DisplayModeNames [data.Item1],
						IsChecked = data.Item2,
						CellBackgroundColor = CellBackgroundColor,
						ThumbColor = SwitchThumbColor,
						TrackOnColor = SwitchTrackOnColor,
						TrackOffColor = SwitchTrackOffColor,
						DimmedOpacity = SwitchDimmedOpacity
					});
				}
			}
			mListView.NotifyCollectionChanged ();

			UpdateViews (true);
		}

		// ﾃﾞｰﾀに従って画面を更新
		private void UpdateViews (bool animated)
		{
			// 初期化ﾎﾞﾀﾝ
			if (mFunctionModeListData.Count > 0) {
				// Before the first watch reply the function list is empty and the label stays
				// hidden. After it, full opacity means a tap will reset, and 0.3 means the tab
				// already holds its defaults.
				mResetButton.Opacity = IsSettingsChangedFromDefault ? 1 : 0.3;
			} else {
				mResetButton.Opacity = 0;
			}

			// Distance that moves the send button fully below the page: its own height, plus the
			// navigation content margin, plus 0.5. A TranslationY above 0 therefore means hidden,
			// and 0 means shown.
			var sendButtonTranslationY = SendButtonHeight + BraroVex.DordarioNavigationPage.ContentsAreaMargin.Bottom + 0.5;
			// Full list height, the same 345 that OnSizeChanged uses for 8 rows.
			var listHight = ListItemHeight * FunctionModeNames.Count + 1;

			if (IsSettingsChanged) {
				// Slides in only while the button is hidden, so repeated edits do not restart the
				// animation.
				if (mSendButton.TranslationY > 0) {
					// sendTop is where the send button's top must be to keep a 30 gap below the
					// reset text. Example: a reset label bottom of 443 gives 443 - 5 + 30 = 468.
					// With the send button at y 415, the label is lifted by 415 - 468 = -53 and
					// the list shortened to 345 - 53 = 292; at y 535 nothing moves.
					var sendTop = mResetButton.Bounds.Bottom - ResetButtonTapAreaMargin + ResetButtonBottomMargin;
					var resetButtonTranslationY = 0d;
					if (mSendButton.Y < sendTop) {
						resetButtonTranslationY = mSendButton.Y - sendTop;
					}
					var listRect = new Xamarin.Forms.Rectangle (mListView.X, mListView.Y, mListView.Width, listHight + resetButtonTranslationY);
					if (animated) {
						// p runs from 0 to 1: the reset label moves to its lifted offset while the
						// send button rises from hidden to 0.
						var anim = new Xamarin.Forms.Animation (p => {
							mResetButton.TranslationY = resetButtonTranslationY * p;
							mSendButton.TranslationY = sendButtonTranslationY * (1.0 - p);
						});
						// Input stays blocked for the slide and is unblocked by the finish
						// callback or by OnAnimationAborted, which matches on mAnimName.
						IsUserInteractionEnable = false;
						mAnimName = this.StartAnimation (anim, SendButtonAnimDuration, Xamarin.Forms.Easing.CubicOut, () => {
							IsUserInteractionEnable = true;
							mAnimName = null;
						});
						// The list's height change animates in parallel, with the same duration
						// and easing.
						mListView.LayoutTo (listRect, SendButtonAnimDuration, Xamarin.Forms.Easing.CubicOut);
					} else {
						mResetButton.TranslationY = resetButtonTranslationY;
						mSendButton.TranslationY = 0;
						Xamarin.Forms.AbsoluteLayout.SetLayoutBounds (mListView, listRect);
					}
				}
			} else if (mSendButton.TranslationY <= 0) {
				// Reached when nothing differs from the watch and the send button is shown. The
				// label returns to its resting place, the send button drops away and the list
				// regains its full height, starting from the label's current offset.
				var resetButtonTranslationY = mResetButton.TranslationY;
				var listRect = new Xamarin.Forms.Rectangle (mListView.X, mListView.Y, mListView.Width, listHight);
				if (animated) {
					var anim = new Xamarin.Forms.Animation (p => {
						mResetButton.TranslationY = resetButtonTranslationY * (1.0 - p);
						mSendButton.TranslationY = sendButtonTranslationY * p;
					});
					IsUserInteractionEnable = false;
					mAnimName = this.StartAnimation (anim, SendButtonAnimDuration, Xamarin.Forms.Easing.CubicOut, () => {
						IsUserInteractionEnable = true;
						mAnimName = null;
					});
					mListView.LayoutTo (listRect, SendButtonAnimDuration, Xamarin.Forms.Easing.CubicOut);
				} else {
					mResetButton.TranslationY = 0;
					mSendButton.TranslationY = sendButtonTranslationY;
					Xamarin.Forms.AbsoluteLayout.SetLayoutBounds (mListView, listRect);
				}
			}
		}

		// 設定値に従ってﾓｰﾄﾞﾘｽﾄを更新
		private void UpdateFunctionModeListData ()
		{
			// Without a watch reply there is nothing to build, and the lists keep their previous
			// content.
			if (mWatchData != null) {
				
				mOrgFunctionModeListData.Clear ();
				var modeList = new System.Collections.Generic.List<DORDARIO_Lib.CustomizeFunctionMode> ();
				foreach (var data in FunctionModes) {
					modeList.Add (data.Item1);
				}
				// Reads all 8 slots and skips empty or unknown ones without stopping. Example:
				// slots Timer, Alarm, then None give Timer and Alarm checked first, followed by
				// Barometer, Temperature, Recall, SunriseSunset, Stopwatch and WorldTime unchecked
				// in default order.
				for (int i = 0; i < 8; i++) {
					var functionMode = mWatchData.GetFunctionMode (i);
					if (functionMode != DORDARIO_Lib.CustomizeFunctionMode.None && FunctionModeNames.ContainsKey (functionMode)) {
						mOrgFunctionModeListData.Add (new DordarioSwitchCell.SwitchCellData {
							Text = FunctionModeNames [functionMode],
							IsChecked = true,
							CellBackgroundColor = CellBackgroundColor,
							ThumbColor = SwitchThumbColor,
							TrackOnColor = SwitchTrackOnColor,
							TrackOffColor = SwitchTrackOffColor,
							DimmedOpacity = SwitchDimmedOpacity
						});
						// Removing the mode leaves only the unused ones for the unchecked tail.
						modeList.Remove (functionMode);
					}
				}
				foreach (var functionMode in modeList) {
					mOrgFunctionModeListData.Add (new DordarioSwitchCell.SwitchCellData {
						Text = FunctionModeNames [functionMode],
						IsChecked = false,
						CellBackgroundColor = CellBackgroundColor,
						ThumbColor = SwitchThumbColor,
						TrackOnColor = SwitchTrackOnColor,
						TrackOffColor = SwitchTrackOffColor,
						DimmedOpacity = SwitchDimmedOpacity
					});
				}
				// The editable list gets copies made with the copy constructor, so user edits act
				// on new objects and the original list stays as read for IsSettingsChanged.
				mFunctionModeListData.Clear ();
				for (int i = 0; i < mOrgFunctionModeListData.Count; i++) {
					var modeData = mOrgFunctionModeListData [i] as DordarioSwitchCell.SwitchCellData;
					mFunctionModeListData.Add (new DordarioSwitchCell.SwitchCellData (modeData));
				}
			}
		}

		// 設定値に従ってﾓｰﾄﾞ表示画面ﾘｽﾄを更新
		private void UpdateDisplayModeListData ()
		{
			if (mWatchData != null) {

				mOrgDisplayModeListData.Clear ();
				var modeList = new System.Collections.Generic.List<DORDARIO_Lib.CustomizeDisplayMode> ();
				foreach (var data in DisplayModes) {
					modeList.Add (data.Item1);
				}
				for (int i = 0; i < 8; i++) {
					var displayMode = mWatchData.GetDisplayMode (i);
					if (displayMode != DORDARIO_Lib.CustomizeDisplayMode.None && DisplayModeNames.ContainsKey (displayMode)) {
						mOrgDisplayModeListData.Add (new DordarioSwitchCell.SwitchCellData {
							Text = DisplayModeNames [displayMode],
							IsChecked = true,
							CellBackgroundColor = CellBackgroundColor,
							ThumbColor = SwitchThumbColor,
							TrackOnColor = SwitchTrackOnColor,
							TrackOffColor = SwitchTrackOffColor,
							DimmedOpacity = SwitchDimmedOpacity
						});
						modeList.Remove (displayMode);
					}
				}
				// The count is taken before the unchecked modes are appended, so it counts only
				// screens the watch has enabled.
				if (mOrgDisplayModeListData.Count == 1) {
					// 1件しかない場合にはOFFにできないが、見た目はONでありながら編集できるように見えてしまうのを防ぐため。
					var modeData = mOrgDisplayModeListData [0] as DordarioSwitchCell.SwitchCellData;
					modeData.IsEditable = false;
				}
				foreach (var displayMode in modeList) {
					mOrgDisplayModeListData.Add (new DordarioSwitchCell.SwitchCellData {
						Text = DisplayModeNames [displayMode],
						IsChecked = false,
						CellBackgroundColor = CellBackgroundColor,
						ThumbColor = SwitchThumbColor,
						TrackOnColor = SwitchTrackOnColor,
						TrackOffColor = SwitchTrackOffColor,
						DimmedOpacity = SwitchDimmedOpacity
					});
				}
				mDisplayModeListData.Clear ();
				for (int i = 0; i < mOrgDisplayModeListData.Count; i++) {
					var modeData = mOrgDisplayModeListData [i] as DordarioSwitchCell.SwitchCellData;
					mDisplayModeListData.Add (new DordarioSwitchCell.SwitchCellData (modeData));
				}
			}
		}

		// 表示中の設定値がWatchに書き込まれてるものから変更されているか。
		private bool IsSettingsChanged {
			// Compares only checked items, by text and in order, for both tabs whichever one is
			// shown. Unchecked rows are ignored, so moving an off row changes nothing, while
			// swapping two on rows or toggling any row counts as a change. Two empty pairs of
			// lists give false.
			get {
				var funcList = mFunctionModeListData.FindAll (CheckedPredicate);
				var orgFuncList = mOrgFunctionModeListData.FindAll (CheckedPredicate);
				if (funcList.Count != orgFuncList.Count) {
					return true;
				}
				for (int i = 0; i < funcList.Count; i++) {
					var newData = (DordarioSwitchCell.SwitchCellData)funcList [i];
					var orgData = (DordarioSwitchCell.SwitchCellData)orgFuncList [i];
					if (newData.Text != orgData.Text) {
						return true;
					}
				}
				funcList = mDisplayModeListData.FindAll (CheckedPredicate);
				orgFuncList = mOrgDisplayModeListData.FindAll (CheckedPredicate);
				if (funcList.Count != orgFuncList.Count) {
					return true;
				}
				for (int i = 0; i < funcList.Count; i++) {
					var newData = (DordarioSwitchCell.SwitchCellData)funcList [i];
					var orgData = (DordarioSwitchCell.SwitchCellData)orgFuncList [i];
					if (newData.Text != orgData.Text) {
						return true;
					}
				}
				return false;
			}
		}

		// 表示中の設定値がﾃﾞﾌｫﾙﾄとなっている設定値から変更されているか。
		private bool IsSettingsChangedFromDefault {
			// Checks only the tab shown; any other CurrentSettingMode gives false. The checked
			// items must equal the default on-list in count and order. Example on the display tab:
			// the defaults are DayDate, BarometricGraphDate, HourMinSec and StepCountToday, so
			// turning off HourMinSec gives 3 against 4 and returns true.
			get {
				if (CurrentSettingMode == 0) {
					// ﾓｰﾄﾞ
					var prevFunctionModeeList = new System.Collections.Generic.List<DORDARIO_Lib.CustomizeFunctionMode> ();
					foreach (var data in FunctionModes) {
						if (data.Item2) {
							prevFunctionModeeList.Add (data.Item1);
						}
					}
					var funcModeList = mFunctionModeListData.FindAll (CheckedPredicate);
					if (prevFunctionModeeList.Count != funcModeList.Count) {
						return true;
					}
					for (int i = 0; i < prevFunctionModeeList.Count; i++) {
						var data = (DordarioSwitchCell.SwitchCellData)funcModeList [i];
						if (FunctionModeNames[prevFunctionModeeList[i]] != data.Text) {
							return true;
						}
					}
				} else if (CurrentSettingMode == 2) {
					// ﾃﾞｨｽﾌﾟﾚｲ
					var prevDisplayModeList = new System.Collections.Generic.List<DORDARIO_Lib.CustomizeDisplayMode> ();
					foreach (var data in DisplayModes) {
						if (data.Item2) {
							prevDisplayModeList.Add (data.Item1);
						}
					}
					var displayModeList = mDisplayModeListData.FindAll (CheckedPredicate);
					if (prevDisplayModeList.Count != displayModeList.Count) {
						return true;
					}
					for (int i = 0; i < prevDisplayModeList.Count; i++) {
						var data = (DordarioSwitchCell.SwitchCellData)displayModeList [i];
						if (DisplayModeNames[prevDisplayModeList[i]] != data.Text) {
							return true;
						}
					}
				}
				return false;
			}
		}

		// ﾘｽﾄ述語(ON=true)
		private bool CheckedPredicate (DordarioEditableListCell.CellData obj)
		{
			// Rows that are not switch cells count as unchecked.
			var modeData = obj as DordarioSwitchCell.SwitchCellData;
			return modeData != null ? modeData.IsChecked : false;
		}

		// 指定された名前に対応する種別名を探す
		private DORDARIO_Lib.CustomizeFunctionMode FunctionModeOfName (string name)
		{
			// Reverse lookup through the localized texts; the first matching key wins, and None
			// tells the sender to skip the row.
			foreach (var functionMode in FunctionModeNames.Keys) {
				if (FunctionModeNames [functionMode] == name) {
					// 見つけたらﾓｰﾄﾞ返す
					return functionMode;
				}
			}
			// 名前見つからなかったらNoneを返す
			return DORDARIO_Lib.CustomizeFunctionMode.None;
		}

		// 指定された名前に対応する種別名を探す
		private DORDARIO_Lib.CustomizeDisplayMode DisplayModeOfName (string name)
		{
			foreach (var displayMode in DisplayModeNames.Keys) {
				if (DisplayModeNames [displayMode] == name) {
					// 見つけたらﾓｰﾄﾞ返す
					return displayMode;
				}
			}
			// 名前見つからなかったらNoneを返す
			return DORDARIO_Lib.CustomizeDisplayMode.None;
		}

		// 設定読出し応答処理
		void Watch_OnUpdatedResponse (object sender, DORDARIO_Lib.UpdatedResponseEventArgs e)
		{
			// Replies for other characteristics are ignored. A failed read leaves the previous
			// data and lists untouched but still removes the overlay.
			if (e.Target == DORDARIO_Lib.WatchConstants.GattTarget.PresetModeDisplay) {
				if (e.Result == DORDARIO_Lib.WatchConstants.GattResult.Success) {
					// Both tabs are rebuilt from the same reply, which discards any unsent edits
					// on either tab.
					mWatchData = new DORDARIO_Lib.WatchSettingForModeCustomizeData (e.Value);
					UpdateFunctionModeListData ();
					UpdateDisplayModeListData ();
					mListView.NotifyCollectionChanged ();
				}
				// After a write, the verify read ends with the result alert, shown once the
				// overlay has been asked to hide; a normal load just removes the overlay.
				if (mIsReadingDataForVerify) {
					mLoading.RequestHide (async () => {
						ClearLoadingOverlay ();
						await DisplayWriteResponseAlert (e.Result);
					}, true);
				} else {
					ClearLoadingOverlay ();
				}
				// After a successful read the edited lists equal the originals, so the send button
				// slides away.
				UpdateViews (true);
			}
		}

		// 設定書き込み応答処理
		void Watch_OnWriteResponse (object sender, DORDARIO_Lib.WriteResponseEventArgs e)
		{
			// A successful write keeps the overlay up and starts a read whose reply shows the
			// alert. A failed write shows the alert now and keeps the edits, so the send button
			// stays.
			if (e.Target == DORDARIO_Lib.WatchConstants.GattTarget.PresetModeDisplay) {
				if (e.Result == DORDARIO_Lib.WatchConstants.GattResult.Success) {
					// 成功したらベリファイ
					mIsReadingDataForVerify = true;
					Watch.ReadCharacteristic (DORDARIO_Lib.WatchConstants.GattTarget.PresetModeDisplay);
				} else {
					mLoading.RequestHide (async () => {
						ClearLoadingOverlay ();
						await DisplayWriteResponseAlert (e.Result);
					}, true);
					UpdateViews (true);
				}
			}

			// Analytics are recorded for every write reply, whatever its target; only a success
			// also records the screen state.
			var analyticsInstance = AdobeAnalytics.AdobeMobileAnalytics.Instance;
			if (e.Result == DORDARIO_Lib.WatchConstants.GattResult.Success) {
				analyticsInstance.ActionSuccessBLECommunication();
				analyticsInstance.TrackState(AdobeAnalytics.AdobeTrackState.MyCustomizeModeTop);
			} else {
				analyticsInstance.ActionFailedBLECommunication();
			}
		}

		// ﾓｰﾄﾞﾘｽﾄ上のﾘｽﾄ項目状態変更通知
		void MModeList_ItemStatusChanged (DordarioEditableListView listView, DordarioEditableListCell.CellData itemData)
		{
			// On the display tab at least one screen must stay on. Zero checked means the user
			// just turned off the last one, so it is switched back on; exactly one locks that row;
			// more than one unlocks the first locked row found. The mode tab has no such rule.
			if (CurrentSettingMode == 2) {
				var checkedList = mDisplayModeListData.FindAll (CheckedPredicate);
				if (checkedList.Count < 1) {
					var modeData = (DordarioSwitchCell.SwitchCellData)itemData;
					modeData.IsChecked = true;
				} else if (checkedList.Count == 1) {
					var modeData = (DordarioSwitchCell.SwitchCellData)checkedList [0];
					modeData.IsEditable = false;
					mListView.NotifyCellDataChanged (modeData);
				} else {
					var modeData = mDisplayModeListData.Find (obj => {
						var cellData = obj as DordarioSwitchCell.SwitchCellData;
						return !cellData.IsEditable;
					}) as DordarioSwitchCell.SwitchCellData;
					if (modeData != null) {
						modeData.IsEditable = true;
						mListView.NotifyCellDataChanged (modeData);
					}
				}
			}

			UpdateViews (true);
		}

		// ﾓｰﾄﾞﾘｽﾄ上のﾘｽﾄ項目移動通知
		void MModeList_ItemMoved (DordarioEditableListView listView, int fromPosition, int toPosition)
		{
			// Order counts in IsSettingsChanged, so a move can show or hide the send button.
			UpdateViews (true);
		}

		// ﾀﾌﾞ切り替え
		void MTabGroup_OnSelected (object sender, EventArgs e)
		{
			// Selecting the same tab again does nothing. Index 0 binds the mode list and 2 the
			// display list; any other index returns before CurrentSettingMode changes.
			if (mTabGroup.SelectRadioIndex != this.CurrentSettingMode) {
				if (mTabGroup.SelectRadioIndex == 0) {
					mListView.ItemSource = mFunctionModeListData;
				} else if (mTabGroup.SelectRadioIndex == 2) {
					mListView.ItemSource = mDisplayModeListData;
				} else {
					return;
				}
				this.CurrentSettingMode = mTabGroup.SelectRadioIndex;
				mListView.NotifyCollectionChanged ();
				UpdateViews (true);
			}
		}

		// 送信ﾎﾞﾀﾝﾀｯﾌﾟ
		async void MSendButton_Clicked (object sender, EventArgs e)
		{
			// Needs a previous watch reply, because the write reuses mWatchData and this method
			// changes only its mode slots.
			if ((Watch != null) && (mWatchData != null)) {
				
				// writeReady is true when any function mode is off. Only then is the user asked to
				// confirm, and Cancel stops the send.
				bool writeReady = false;
				foreach (var data in mFunctionModeListData) {
					var cellData = (DordarioSwitchCell.SwitchCellData)data;
					if (!cellData.IsChecked) {
						writeReady = true;
						break;
					}
				}
				
				bool ret = true;
				if (writeReady) {
					ret = await DisplayAlert ("", Resx.AppResources.this_will_cancel_items_currently_set_with_the_clock_for_unused_functions,
						Resx.AppResources.ok, Resx.AppResources.cancel);
				}
				
				if (ret) {
					// Clears the function slots by writing None into slot 0 until slot 0 reads
					// None.
					while (mWatchData.GetFunctionMode (0) != DORDARIO_Lib.CustomizeFunctionMode.None) {
						mWatchData.SetFunctionMode (0, DORDARIO_Lib.CustomizeFunctionMode.None);
					}
					// Checked rows fill slots 0, 1, 2 and on in list order; rows whose text maps
					// to no mode take no slot. Example: on rows Alarm then Timer give slot 0 Alarm
					// and slot 1 Timer.
					var functionModeIndex = 0;
					foreach (var data in mFunctionModeListData) {
						var functionData = (DordarioSwitchCell.SwitchCellData)data;
						if (functionData.IsChecked) {
							DORDARIO_Lib.CustomizeFunctionMode functionMode = FunctionModeOfName (functionData.Text);
							if (functionMode != DORDARIO_Lib.CustomizeFunctionMode.None) {
								mWatchData.SetFunctionMode (functionModeIndex, functionMode);
								functionModeIndex += 1;
							}
						}
					}
					
					// The counter is reused from 0 for the display slots, which are cleared the
					// same way before being filled.
					functionModeIndex = 0;
					while (mWatchData.GetDisplayMode (0) != DORDARIO_Lib.CustomizeDisplayMode.None) {
						mWatchData.SetDisplayMode (0, DORDARIO_Lib.CustomizeDisplayMode.None);
					}
					foreach (var data in mDisplayModeListData) {
						var displayData = (DordarioSwitchCell.SwitchCellData)data;
						if (displayData.IsChecked) {
							DORDARIO_Lib.CustomizeDisplayMode displayMode = DisplayModeOfName (displayData.Text);
							if (displayMode != DORDARIO_Lib.CustomizeDisplayMode.None) {
								mWatchData.SetDisplayMode (functionModeIndex, displayMode);
								functionModeIndex += 1;
							}
						}
					}

					// A new overlay replaces any old one and stays until the write reply, or the
					// verify read after it, finishes.
					ClearLoadingOverlay ();
					mLoading = new LoadingOverlay ();
					Navigation.ShowOverlay (mLoading);
					Watch.WriteCharacteristic (mWatchData);

					var analyticsInstance = AdobeAnalytics.AdobeMobileAnalytics.Instance;
					analyticsInstance.ActionStartBLECommunication(Watch.ModelName, AdobeAnalytics.ReasonOfConnection.ModeCustomizeSetting);
				}
			}
		}

		#region ﾎﾞﾀﾝ
		// ﾀﾌﾞﾎﾞﾀﾝ
		private class TabButton : BraroVex.DordarioCheckboxContainer
		{
			private BraroVex.DordarioLabel mLabel;
			private Xamarin.Forms.View mIndicator;

			/// <summary>
			/// The label fills the button, and a 1.5-high bar over its top edge marks the selected
			/// tab. The bar ignores input, so taps reach the button.
			/// </summary>
			public TabButton (string automationId, string text)
			{
				this.HorizontalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand;

				mLabel = new BraroVex.DordarioLabel {
					AutomationId = automationId,
					VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center,
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center,
					FontSize = 12,
					Text = text
				};
				this.Children.Add (mLabel);

				mIndicator = new Xamarin.Forms.BoxView { BackgroundColor = Xamarin.Forms.Color.FromHex ("#e30b20"), InputTransparent = true };
				this.Children.Add (mIndicator);
			}
			protected override void LayoutChildren (double x, double y, double width, double height)
			{
				base.LayoutChildren (x, y, width, height);
				// Sets child bounds only when the button has a positive size.
				if (width > 0 && height > 0) {
					Xamarin.Forms.AbsoluteLayout.SetLayoutBounds (mLabel, new Xamarin.Forms.Rectangle (0, 0, width, height));
					Xamarin.Forms.AbsoluteLayout.SetLayoutBounds (mIndicator, new Xamarin.Forms.Rectangle (0, 0, width, 1.5));
				}
			}
			/// <summary>
			/// Selected: white text on a transparent background with the bar shown. Unselected:
			/// grey text on a dark fill with the bar hidden.
			/// </summary>
			protected override void OnChangeButtonState ()
			{
				base.OnChangeButtonState ();
				if (IsChecked) {
					mLabel.TextColor = Xamarin.Forms.Color.White;
					this.BackgroundColor = Xamarin.Forms.Color.Transparent;
					mIndicator.Opacity = 1;
				} else {
					mLabel.TextColor = Xamarin.Forms.Color.FromHex ("#999999");
					this.BackgroundColor = Xamarin.Forms.Color.FromHex ("#202020");
					mIndicator.Opacity = 0;
				}
			}
		}
		#endregion ボタン
	}
}
