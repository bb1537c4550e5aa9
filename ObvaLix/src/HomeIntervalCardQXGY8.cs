/*
 * Builds and runs a home-screen card for one interval record. The card has a background, a
 * circular graph of up to five items, a name label, an interval time drawn from digit images, a
 * set count and a total-time label, plus share-log, detail and list buttons. UpdateData copies a
 * receptor output into a private IntervalData. OnAppearingStarted then fills the child views in
 * either the data state or the no-data state, and LayoutContents places every element at fixed
 * design coordinates shifted by the status-bar height. UpdateDisplayed calls that arrive before
 * the first appearance are remembered and replayed. Transition animations are scheduled as
 * fractions of the page show or hide duration, and OnTransitionAnimationFinished applies their end
 * state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using AdobeAnalytics;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using SyvoVik.StepTracker.Native;
using SkiaSharp;
using Xamarin.Forms;

namespace ObvaLix
{
	/// <summary>
	/// Card item registered with a card navigation control; all child views are created once in the
	/// constructor and are only repositioned or refilled afterwards.
	/// </summary>
	public class HomeIntervalCardQXGY8 : CardItem
	{
		/// <summary>
		/// Stays null until UpdateData runs; a null or Invalid value puts the card into the no-data
		/// state at the next OnAppearingStarted.
		/// </summary>
		private IntervalData mIntervalDisplayData;
		private readonly IWatchProvider mWatchProvider;

		private DordarioImage mBackground;
		private IntervalGraphViewQXSA8 mGraphView;
		/// <summary>
		/// Rebuilt on every data or no-data pass and handed to the graph view; it is empty in the
		/// no-data state.
		/// </summary>
		private List<IntervalGraphViewQXSA8.GraphItem> mGraphItem;

		private DordarioCompoundControl mShareLogButton;

		private IntervalNameView mIntervalLabel;
		private TotalTimeView mTotalTimeView;
		private IntervalInfoView mIntervalInfoView;

		private DordarioAnimatableImage mIntervalInfoImage;

		private DordarioCompoundControl mDetailButton;
		private DordarioCompoundControl mAllIntervalButton;
		/// <summary>
		/// Exists only between OnAppearingFinished and the next OnAppearingFinished or
		/// OnDisappearingStarted, and only while the watch data differs and the watch is a
		/// ConnectingWatch; it lives in the navigation bar's title view.
		/// </summary>
		private DordarioCompoundControl mWatchDataDiffButton;

		/// <summary>
		/// Has no children and is given the graph's bounds with the detail click handler, so
		/// tapping the graph opens the detail screen like the detail button does.
		/// </summary>
		private DordarioCompoundControl mInnerGraphButton;
		
		/// <summary>
		/// Recomputed in OnAppearingStarted; when true, the share and detail buttons are dimmed to
		/// 0.5 and the detail and graph buttons are disabled.
		/// </summary>
		private bool IsNoData { get; set; }

		/// <summary>
		/// True from InitTransitionAnimations until OnTransitionAnimationFinished; while it is set,
		/// UpdateDisplayed leaves opacities to the animations.
		/// </summary>
		private bool mIsAnimation;
		private bool mIsDisplayed;
		/// <summary>
		/// Set only at the end of OnAppearingStarted and cleared in OnDisappearingStarted; an
		/// UpdateDisplayed call made while it is false is deferred through mIsUpdateView.
		/// </summary>
		private bool mIsReadyLayout;
		private bool mIsUpdateView;

		/// <summary>
		/// Fixes number formatting to en-US for every digit string this card builds, whatever the
		/// device culture is.
		/// </summary>
		private static readonly System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");


		/// <summary>
		/// Tab appearance and the three animation durations (in milliseconds) must be set before
		/// InitContent, because the transition code divides millisecond offsets by
		/// PageShowAnimDuration and PageHideAnimDuration.
		/// </summary>
		public HomeIntervalCardQXGY8(IWatchProvider watchProvider)
		{
			mWatchProvider = watchProvider;

			TabTitle = "cmn_st_navi_interval";

			TabTitleOffImage = "cmn_st_navi_interval_off";

			TabTitleWidth = 32;
			TabTitleHeight = 12;

			SwipeAnimDuration = 600;
			PageShowAnimDuration = 1300;
			PageHideAnimDuration = 300;

			InitContent();
		}

		private CardNavigationControl mCardNavigation;
		public override CardNavigationControl CardNavigation
		{
			get
			{
				return mCardNavigation;
			}
			set
			{
				mCardNavigation = value;
			}
		}
		/// <summary>
		/// Each view is registered once as a CardItemElement; LayoutContents later looks each one
		/// up with FindElement, so every view it positions must be added here first.
		/// </summary>
		private void InitContent()
		{
			Log.Debug("", "HomeIntervalCardQXGY8.InitContent()");
			DordarioTheme theme = App.Model.AppTheme();

			mBackground = new DordarioImage()
			{
				Source = "qx_sa8_intervalbg"
			};
			Elements.Add(new CardItemElement() { IsBehindWatch = true, View = mBackground });

			mGraphView = new IntervalGraphViewQXSA8()
			{
				AutomationId = "ATView_CircleGraph",
				AnimationPosition = 0,
			};
			Elements.Add(new CardItemElement() { View = mGraphView });

			mShareLogButton = new DordarioCompoundControl()
			{
				AutomationId = "ATButton_ShareLog",
				Children = { new DordarioImage() { Source = "qx_sa8_btn_sharelog" }, },
			};
			mShareLogButton.Clicked += MShareLogButton_Clicked;
			Elements.Add(new CardItemElement() { View = mShareLogButton, IsBehindWatch = false });

			mIntervalLabel = new IntervalNameView();
			Elements.Add(new CardItemElement() { View = mIntervalLabel, IsBehindWatch = true });

			mIntervalInfoView = new IntervalInfoView();
			Elements.Add(new CardItemElement() { View = mIntervalInfoView, IsBehindWatch = true });

			mTotalTimeView = new TotalTimeView();
			Elements.Add(new CardItemElement() { View = mTotalTimeView, IsBehindWatch = true });

			mIntervalInfoImage = new DordarioAnimatableImage(72, 82)
			{
				Source = "qx_sa8_interval_info",
			};
			Elements.Add(new CardItemElement() { View = mIntervalInfoImage, });

			mDetailButton = new DordarioCompoundControl()
			{
				AutomationId = "ATButton_Detail",
				Children = { new DordarioImage() { Source = "qx_sa8_btn_detail" }, },
			};
			mDetailButton.Clicked += MDetailButton_Clicked;
			Elements.Add(new CardItemElement() { View = mDetailButton, IsBehindWatch = false });

			mAllIntervalButton = new DordarioCompoundControl()
			{
				AutomationId = "ATButton_AllInterval",
				Children = { new DordarioImage() { Source = "qx_sa8_btn_all_interval" }, },
			};
			mAllIntervalButton.Clicked += MAllIntervalButton_Clicked;
			Elements.Add(new CardItemElement() { View = mAllIntervalButton, IsBehindWatch = false });

			mInnerGraphButton = new DordarioCompoundControl()
			{
				AutomationId = "ATButton_InnerGraph",
			};
			// Shares the detail handler, which makes a tap on the transparent area over the graph
			// behave like the detail button.
			mInnerGraphButton.Clicked += MDetailButton_Clicked;
			Elements.Add(new CardItemElement() { View = mInnerGraphButton, IsBehindWatch = false });

			// The card is not ready until OnAppearingStarted has filled the views, so
			// UpdateDisplayed defers until then.
			mIsReadyLayout = false;
		}

		/// <summary>
		/// Each navigation handler clears App.Model.IsShouldReturnHomeFromTF before opening its
		/// screen and passes the identifier of the watch the provider returns at click time.
		/// </summary>
		private void MShareLogButton_Clicked(object sender, EventArgs e)
		{
			App.Model.IsShouldReturnHomeFromTF = false;
			CardNavigation.Owner.ShowShareLogQXSA8(mWatchProvider.GetWatch().Identifier);
		}

		private void MDetailButton_Clicked(object sender, EventArgs e)
		{
			// Records the analytics action before navigating to the interval detail screen.
			var amaInstance = AdobeMobileAnalytics.Instance;
			amaInstance.ActionTimerDetail();
			App.Model.IsShouldReturnHomeFromTF = false;
			CardNavigation.Owner.ShowIntervalDetailQXSA8(mWatchProvider.GetWatch().Identifier);
		}

		/// <summary>
		/// Records the analytics action before opening the interval list screen.
		/// </summary>
		private void MAllIntervalButton_Clicked(object sender, EventArgs e)
		{
			var amaInstance = AdobeMobileAnalytics.Instance;
			amaInstance.ActionTimerSetting();

			App.Model.IsShouldReturnHomeFromTF = false;
			CardNavigation.Owner.ShowIntervalListQXSA8(mWatchProvider.GetWatch().Identifier);
		}

		/// <summary>
		/// Attached only to the title-view button created in OnAppearingFinished; it opens the
		/// dialog for the watch's data difference.
		/// </summary>
		private void MWatchDataDiffButton_Clicked(object sender, EventArgs e)
		{
			App.Model.IsShouldReturnHomeFromTF = false;
			CardNavigation.Owner.ShowIntervalDifferenceDialogQXSA8(mWatchProvider.GetWatch().Identifier);
		}

		/// <summary>
		/// Every position is a fixed design value. statusBarHeightDiff moves the vertical positions
		/// by however much the status bar exceeds 20; for example, a STATUS_BAR_HEIGHT of 44 gives
		/// a diff of 24 and puts the background top at 134.
		/// </summary>
		public override void LayoutContents(double parentWidth, double parentHeight)
		{
			Log.Debug("", "HomeIntervalCardQXGY8.LayoutContents({0}, {1})", parentWidth, parentHeight);
			base.LayoutContents(parentWidth, parentHeight);

			var statusBarHeightDiff = DordarioViewConstants.STATUS_BAR_HEIGHT - 20;

			// Centres the watch horizontally and places its vertical centre at y = 200.
			WatchBounds = new Rectangle((parentWidth - CardNavigation.WATCH_WIDTH) / 2, 200 - CardNavigation.WATCH_HEIGHT / 2, CardNavigation.WATCH_WIDTH, CardNavigation.WATCH_HEIGHT);

			var IMG_BACKGROUND_WIDTH = parentWidth;
			// The background keeps a 4:5 width-to-height ratio; for example, a width of 375 gives
			// a height of 468.75.
			var IMG_BACKGROUND_HEIGHT = (5.0 * IMG_BACKGROUND_WIDTH) / 4.0;
			var backgroundBounds = new Rectangle(0, 110 + statusBarHeightDiff, IMG_BACKGROUND_WIDTH, IMG_BACKGROUND_HEIGHT);
			FindElement(mBackground).Bounds = backgroundBounds;

			// The graph's top follows the background's proportions. With a width of 375,
			// imgGraphiImageWidth is 252, MARGIN_TAB_TO_GRAPH is 116*252/320 ≈ 91.35 and
			// MARGIN_BOT_TO_GRAPH is 277*468.75/786 - 98 ≈ 67.2, so yGraphi ≈ 268.5 +
			// statusBarHeightDiff.
			var imgGraphiImageWidth = parentWidth - 25 - 98;
			var MARGIN_TAB_TO_GRAPH = (116 * imgGraphiImageWidth / 320);
			var MARGIN_BOT_TO_GRAPH = (277 * IMG_BACKGROUND_HEIGHT / 786) - 98;
			var yGraphi = backgroundBounds.Y + MARGIN_TAB_TO_GRAPH + MARGIN_BOT_TO_GRAPH;

			// The graph is a 196 by 196 square whose right edge sits 25 from the parent's right
			// edge; a width of 375 gives x = 154.
			var xGraphi = parentWidth - 25 - 196;
			var graphRect = new Rectangle(xGraphi, yGraphi, 196, 196);
			FindElement(mGraphView).Bounds = graphRect;
			
			var shareLogButtonDrawRect = new Rectangle(15, 61 + statusBarHeightDiff, 118, 20);
			FindElement(mShareLogButton).Bounds = shareLogButtonDrawRect;

			// Left column at x = 15: the name row starts at 110 + diff, the info block 24 below
			// it, and the total time 12 below the info block's bottom (134 + 97 + 12 = 243 +
			// diff).
			var x = 15;
			var y = (110 + statusBarHeightDiff);
			var w = 210;
			var h = 17;
			var intervalViewBoundsRect = new Rectangle(x, y, w, h);
			FindElement(mIntervalLabel).Bounds = intervalViewBoundsRect;
			// The child views size their own labels from these bounds, so LayoutContent follows
			// each bounds assignment.
			mIntervalLabel.LayoutContent(w, h);

			y = (110 + 24) + statusBarHeightDiff; // Y座標：表示バーの下端+24
			w = 165;
			h = 97;
			var intervalInfoViewBoundsRect = new Rectangle(x, y, w, h);
			FindElement(mIntervalInfoView).Bounds = intervalInfoViewBoundsRect;
			mIntervalInfoView.LayoutContent(w, h);

			y = intervalInfoViewBoundsRect.Y + h + 15.0 - 3.0;
			w = 130;
			h = 21;
			var totalTimeViewBoundsRect = new Rectangle(x, y, w, h);
			FindElement(mTotalTimeView).Bounds = totalTimeViewBoundsRect;
			mTotalTimeView.LayoutContent(w, h);

			var x2 = 0;
			var y2 = 284 + statusBarHeightDiff;
			// The 72 by 82 size matches the size the animatable image was constructed with in
			// InitContent.
			var intervalInfoImageBoundsRect = new Rectangle(x2, y2, 72, 82);
			FindElement(mIntervalInfoImage).Bounds = intervalInfoImageBoundsRect;
			
			// Buttons are anchored to the bottom; a height of 667 puts the detail button at y =
			// 550 and the list button 35 lower at 585, both right-aligned 15 from the edge.
			y = parentHeight - 40 - (20 + 2) - 20 - 15 - 20;
			var detailButtonBoundsRect = new Rectangle(parentWidth - 15 - 80, y, 80, 20); // X座標：親ビューの右端-15
			FindElement(mDetailButton).Bounds = detailButtonBoundsRect;

			y += 35;
			var allIntervalButtonBoundsRect = new Rectangle(parentWidth - 15 - 114, y, 114, 20); // X座標：親ビューの右端-15
			FindElement(mAllIntervalButton).Bounds = allIntervalButtonBoundsRect;

			// The invisible graph button covers exactly the graph's rectangle.
			FindElement(mInnerGraphButton).Bounds = graphRect;
		}

		/// <summary>
		/// The watch view is hidden first, and the no-data decision is made from the current data.
		/// One of the two fill paths then runs, the navigation bar background is shown only for a
		/// CardNavigationControlQXGY8 owner while the data differs on a connecting watch, and any
		/// deferred UpdateDisplayed call is replayed last.
		/// </summary>
		public override void OnAppearingStarted(bool isPageTransition = false)
		{
			Log.Debug("", "HomeIntervalCardQXGY8.OnAppearingStarted({0})", isPageTransition);
			base.OnAppearingStarted(isPageTransition);

			var owner = CardNavigation as CardNavigationControlQXGY8;


			CardNavigation.WatchView.Opacity = 0;
			IsNoData = mIntervalDisplayData == null
				|| mIntervalDisplayData.Invalid;

			if (!IsNoData)
			{
				UpdateDataAndLayout(isPageTransition);
			} else
			{
				UpdateDataAndLayoutForNoLog(isPageTransition);
			}

			if (owner != null)
			{
				var watch = mWatchProvider.GetWatch();
				bool isConnectingWatch = watch is DORDARIO_Lib.ConnectingWatch;
				// The non-short-circuit & evaluates both flags, and the result is true only when
				// the data differs and the watch is a ConnectingWatch.
				owner.IsVisibleNavigationBarBackground = mIntervalDisplayData != null && (mIntervalDisplayData.IsWatchDataDiff & isConnectingWatch);
			}
			// The layout flag must be set before the replay, otherwise UpdateDisplayed would defer
			// again.
			mIsReadyLayout = true;
			if (mIsUpdateView)
			{
				UpdateDisplayed(mIsDisplayed);
			}
		}

		/// <summary>
		/// Any title-view button from an earlier appearance is popped before a new one may be
		/// pushed, so the navigation bar holds at most one of them from this card.
		/// </summary>
		public override void OnAppearingFinished()
		{
			Log.Debug("", "HomeIntervalCardQXGY8.OnAppearingFinished()");
			base.OnAppearingFinished();

			var owner = CardNavigation as CardNavigationControlQXGY8;

			if (mWatchDataDiffButton != null) {
				mWatchDataDiffButton.Clicked -= MWatchDataDiffButton_Clicked;
				CardNavigation.Owner.NavigationBar.PopTitleView();
				mWatchDataDiffButton = null;
			}

			var watch = mWatchProvider.GetWatch();
			bool isConnectingWatch = watch is DORDARIO_Lib.ConnectingWatch;
			if (mIntervalDisplayData != null && mIntervalDisplayData.IsWatchDataDiff && isConnectingWatch)
			{
				var label = new DordarioLabel()
				{
					Text = AppResources.watch_edit_data_available,
					FontSize = 12,
					TextColor = Color.FromRgb(237, 42, 29),
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalTextAlignment = TextAlignment.Center,
				};
				// The button is the measured text width plus 30 of padding, 42 high, and centred
				// in its parent through proportional position flags.
				double measureWidth = Xamarin.Forms.DependencyService.Get<IDependencyUtils>().GetMeasureText(label);
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.PositionProportional);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(0.5, 0.5, measureWidth + 30.0, 42));
				mWatchDataDiffButton = new DordarioCompoundControl()
				{
					AutomationId = "ATButton_WatchDataDiff",
					Children = { label },
				};
				mWatchDataDiffButton.Clicked += MWatchDataDiffButton_Clicked;
				Elements.Add(new CardItemElement() { View = mWatchDataDiffButton, IsBehindWatch = false });
				CardNavigation.Owner.NavigationBar.PushTitleView(mWatchDataDiffButton);
			}

		}

		/// <summary>
		/// Copies the receptor output into a fresh IntervalData without touching any view; the
		/// change shows on the next OnAppearingStarted. A null title becomes "", and each time goes
		/// through AppModel.ParseTime, so a negative parsed value is later treated as a missing
		/// item or as zero.
		/// </summary>
		public void UpdateData(WatchIFReceptorOutput watchIFReceptorOutput)
		{
			var aIntervalData = watchIFReceptorOutput.IntervalData;
			mIntervalDisplayData = new IntervalData();
			mIntervalDisplayData.IsWatchDataDiff = watchIFReceptorOutput.IsWatchDataDiffInterval;
			mIntervalDisplayData.Title = aIntervalData.Title != null ? aIntervalData.Title : "";
			mIntervalDisplayData.Count = aIntervalData.SetCount;
			Log.Debug(string.Empty, "HomeIntervalCardQXGY8.UpdateData() TotalTime = {0}", aIntervalData.TotalTime);
			Log.Debug(string.Empty, "HomeIntervalCardQXGY8.UpdateData() GrossTime = {0}", aIntervalData.GrossTime);
			Log.Debug(string.Empty, "HomeIntervalCardQXGY8.UpdateData() Item1Val = {0}", aIntervalData.Item1Val);
			Log.Debug(string.Empty, "HomeIntervalCardQXGY8.UpdateData() Item2Val = {0}", aIntervalData.Item2Val);
			Log.Debug(string.Empty, "HomeIntervalCardQXGY8.UpdateData() Item3Val = {0}", aIntervalData.Item3Val);
			Log.Debug(string.Empty, "HomeIntervalCardQXGY8.UpdateData() Item4Val = {0}", aIntervalData.Item4Val);
			Log.Debug(string.Empty, "HomeIntervalCardQXGY8.UpdateData() Item5Val = {0}", aIntervalData.Item5Val);
			mIntervalDisplayData.TotalTime = AppModel.ParseTime(aIntervalData.TotalTime);
			mIntervalDisplayData.GrossTime = AppModel.ParseTime(aIntervalData.GrossTime);
			mIntervalDisplayData.ItemId[0] = aIntervalData.Item1Id;
			mIntervalDisplayData.ItemId[1] = aIntervalData.Item2Id;
			mIntervalDisplayData.ItemId[2] = aIntervalData.Item3Id;
			mIntervalDisplayData.ItemId[3] = aIntervalData.Item4Id;
			mIntervalDisplayData.ItemId[4] = aIntervalData.Item5Id;
			mIntervalDisplayData.ItemVal[0] = AppModel.ParseTime(aIntervalData.Item1Val);
			mIntervalDisplayData.ItemVal[1] = AppModel.ParseTime(aIntervalData.Item2Val);
			mIntervalDisplayData.ItemVal[2] = AppModel.ParseTime(aIntervalData.Item3Val);
			mIntervalDisplayData.ItemVal[3] = AppModel.ParseTime(aIntervalData.Item4Val);
			mIntervalDisplayData.ItemVal[4] = AppModel.ParseTime(aIntervalData.Item5Val);
			mIntervalDisplayData.Invalid = aIntervalData.Invalid;
		}

		/// <summary>
		/// Before layout is ready, only the flag is stored. After that, the share button is enabled
		/// only with data while displayed. Its opacity is 1 with data, 0.5 without, and 0 when not
		/// displayed, and the detail button's opacity follows its own IsEnabled.
		/// </summary>
		public void UpdateDisplayed(bool isDisplayed)
		{
			mIsDisplayed = isDisplayed;
			if (!mIsReadyLayout)
			{
				mIsUpdateView = true;
				return;
			}
			mShareLogButton.IsEnabled = (!IsNoData && mIsDisplayed);
			// During a transition the animations and OnTransitionAnimationFinished compute the
			// same opacities from mIsDisplayed, so they are not set here.
			if (!mIsAnimation)
			{
				var opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1) : 0;
				mShareLogButton.Opacity = opacityDisplayed;
				mDetailButton.Opacity = mDetailButton.IsEnabled ? 1.0 : 0.5;
			}
		}

		/// <summary>
		/// Only slots with a non-negative value become graph items, and No keeps the 1-based slot
		/// index; values {30, -1, 45, -1, -1} give items numbered 1 and 3. The cast to uint only
		/// sees non-negative values.
		/// </summary>
		private void UpdateDataAndLayout(bool isPageTransition)
		{

			mGraphItem = new List<IntervalGraphViewQXSA8.GraphItem>();

			for (var i = 0; i < mIntervalDisplayData.ItemVal.Length; ++i)
			{
				if (mIntervalDisplayData.ItemVal[i] >= 0)
				{
					mGraphItem.Add(new IntervalGraphViewQXSA8.GraphItem()
					{
						No = i + 1,
						Color = ConvertColor(mIntervalDisplayData.ItemId[i]),
						Value = (uint) mIntervalDisplayData.ItemVal[i],
					});
				}
			}

			mGraphView.SetItems(mGraphItem);

			var name = mIntervalDisplayData.Title;
			// An empty title, including the "" that UpdateData substitutes for null, is shown as
			// "---".
			if (name == "")
			{
				name = "---";
			}

			mIntervalLabel.Name = name;
			mIntervalLabel.LayoutContent(mIntervalLabel.Width, mIntervalLabel.Height);

			// Negative times are shown as 0; the width passed afterwards is the one
			// CreateNumberView just computed for the new time.
			mIntervalInfoView.IntervalTime = mIntervalDisplayData.TotalTime >= 0 ? (int) mIntervalDisplayData.TotalTime : 0;
			mIntervalInfoView.SetTimes = mIntervalDisplayData.Count;
			mIntervalInfoView.LayoutContent(mIntervalInfoView.mIntervalTimeViewWidth, 97.0);

			mTotalTimeView.TotalTime = mIntervalDisplayData.GrossTime >= 0 ? (int) mIntervalDisplayData.GrossTime : 0;
			mTotalTimeView.LayoutContent(mTotalTimeView.Width, mTotalTimeView.Height);

			// Outside a page transition, the share button's enabled state follows mIsDisplayed
			// directly; during one, only the opacities are set here.
			if (!isPageTransition)
			{
				mShareLogButton.IsEnabled = mIsDisplayed;
			}
			mDetailButton.IsEnabled = true;
			mInnerGraphButton.IsEnabled = true;

			if (isPageTransition)
			{
				var opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1) : 0;
				mShareLogButton.Opacity = opacityDisplayed;
				mDetailButton.Opacity = mDetailButton.IsEnabled ? 1.0 : 0.5;
			}
		}

		/// <summary>
		/// Ids 0 and 1 map to GraphColor1 and GraphColor2, id 2 maps to GraphColor4 and id 3 to
		/// GraphColor3; any other id, negative ones included, falls back to GraphColor1.
		/// </summary>
		private Color ConvertColor(int color)
		{
			Color colorRet = IntervalGraphViewQXSA8.GraphColor1;
			switch (color)
			{
				case 0:
					colorRet = IntervalGraphViewQXSA8.GraphColor1;
					break;
				case 1:
					colorRet = IntervalGraphViewQXSA8.GraphColor2;
					break;
				case 2:
					colorRet = IntervalGraphViewQXSA8.GraphColor4;
					break;
				case 3:
					colorRet = IntervalGraphViewQXSA8.GraphColor3;
					break;
			}
			return colorRet;
		}


		/// <summary>
		/// Clears the graph, shows "---" and zero times, and disables the detail and graph buttons.
		/// Because IsNoData is true on this path, a displayed share button gets opacity 0.5 and the
		/// disabled detail button 0.5.
		/// </summary>
		public void UpdateDataAndLayoutForNoLog(bool isPageTransition)
		{

			mGraphItem = new List<IntervalGraphViewQXSA8.GraphItem>();

			mGraphView.SetItems(mGraphItem);

			var name = "---";


			mIntervalLabel.Name = name;
			mIntervalLabel.LayoutContent(mIntervalLabel.Width, mIntervalLabel.Height);

			mIntervalInfoView.IntervalTime = 0;
			mIntervalInfoView.SetTimes = 0;
			mIntervalInfoView.LayoutContent(mIntervalInfoView.mIntervalTimeViewWidth, 97.0);

			mTotalTimeView.TotalTime = 0;
			mTotalTimeView.LayoutContent(mTotalTimeView.Width, mTotalTimeView.Height);

			if (!isPageTransition)
			{
				mShareLogButton.IsEnabled = false;
			}
			mDetailButton.IsEnabled = false;
			mInnerGraphButton.IsEnabled = false;

			if (isPageTransition) {
				var opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1) : 0;
				mShareLogButton.Opacity = opacityDisplayed;
				mDetailButton.Opacity = mDetailButton.IsEnabled ? 1.0 : 0.5;
			}
		}

		/// <summary>
		/// Detaches every handler wired in InitContent before dropping the references, then lets
		/// the base class finish.
		/// </summary>
		protected override void DisposeItem()
		{
			mShareLogButton.Clicked -= MShareLogButton_Clicked;
			mShareLogButton = null;
			mBackground = null;
			mGraphView = null;
			mGraphItem = null;
			mIntervalLabel = null;
			mTotalTimeView = null;
			mIntervalInfoView = null;
			mIntervalInfoImage = null;
			mDetailButton.Clicked -= MDetailButton_Clicked;
			mDetailButton = null;
			mAllIntervalButton.Clicked -= MAllIntervalButton_Clicked;
			mAllIntervalButton = null;
			mInnerGraphButton.Clicked -= MDetailButton_Clicked;
			mInnerGraphButton = null;
			base.DisposeItem();
		}

		/// <summary>
		/// Clearing both flags drops any pending replay, so UpdateDisplayed calls made while the
		/// card is away are only stored until the next OnAppearingStarted. The title-view button is
		/// popped here as well.
		/// </summary>
		public override void OnDisappearingStarted(bool isPageTransition = false)
		{
			Log.Debug("", "HomeIntervalCardQXGY8.OnDisappearingStarted({0})", isPageTransition);
			mIsReadyLayout = false;
			mIsUpdateView = false;

			if (mWatchDataDiffButton != null) {
				mWatchDataDiffButton.Clicked -= MWatchDataDiffButton_Clicked;
				CardNavigation.Owner.NavigationBar.PopTitleView();
				mWatchDataDiffButton = null;
			}

			base.OnDisappearingStarted(isPageTransition);
		}

		/// <summary>
		/// Each CardAnimation gets start and end points as millisecond offsets divided by the page
		/// duration. The first lambda after the easing restores the start state and the second
		/// applies the end state.
		/// </summary>
		public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
		{
			Log.Debug("", "HomeIntervalCardQXGY8.TransitionAnimations({0})", willAppear);
			mIsAnimation = true;
			base.InitTransitionAnimations(willAppear, aAnimate);

			// opacity dims the detail button without data; opacityDisplayed also hides the share
			// button when the card is not displayed.
			var opacity = IsNoData ? 0.5 : 1.0;
			var opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1.0) : 0.0;

			if (willAppear)
			{
				var contentsView = new View[] { mBackground, mIntervalLabel, mTotalTimeView, mIntervalInfoView };
				foreach (var view in contentsView)
				{
					view.Opacity = 0;
				}
				// A zero-width clip makes the info image reveal from left to right later.
				mIntervalInfoImage.ClippingRect = new Rectangle(0, 0, 0, mIntervalInfoImage.Height);
				mIntervalInfoImage.Opacity = 0;
				mGraphView.Animate = 0;
				mGraphView.Opacity = 1;
				mShareLogButton.Opacity = 0;
				mDetailButton.Opacity = 0;
				mAllIntervalButton.Opacity = 0;
				mTotalTimeView.Scale = 0.8;

				double duration = PageShowAnimDuration;

				// Content fades in over 0 to 500 ms of the 1300 ms show, which is 0 to about 0.385
				// of the duration.
				var contentsFadeAnimation = new CardAnimation(0, 500 / duration, o =>
				{
					foreach (var view in contentsView)
					{
						view.Opacity = o;
					}
				}, 0, 1, null, () =>
				{
					foreach (var view in contentsView)
					{
						view.Opacity = 0;
					}
				}, () =>
				{
					foreach (var view in contentsView)
					{
						view.Opacity = 1;
					}
				}, false);
				AddPageCardAnimation(contentsFadeAnimation);

				uint lastItemValue = 0;
				double lastItemPosition = 0;
				double lastItemPositionInv = 0;
				bool isAnimPositionResolved = false;
				// Runs from 200 to 1000 ms with p going from 0 to 0.8. The last item's value is
				// read on the first tick, so the items set just before are used. With a last value
				// of 60, lastItemPosition = 40/100/1.25 = 0.32, the sweep rises linearly to 0.4 at
				// p = 0.32, and then it eases out to 1 at p = 0.8. An empty graph uses 100, so the
				// whole range eases.
				var graphAnimation = new CardAnimation(200 / duration, 1000 / duration, p =>
				{
					if (!isAnimPositionResolved)
					{
						isAnimPositionResolved = true;
						lastItemValue = mGraphView.Items.Count > 0 ? mGraphView.Items[mGraphView.Items.Count - 1].NormalizedValue : 100;
						lastItemPosition = (100.0 - lastItemValue) / 100.0 / 1.25;
						lastItemPositionInv = 0.8 - lastItemPosition;
					}
					double animate = 0;
					if (p < lastItemPosition)
					{
						animate = 1.25 * p;
					}
					else
					{
						var start = 1.25 * lastItemPosition;
						animate = start + (1.0 - start) * Easing.CubicOut.Ease((p - lastItemPosition) / lastItemPositionInv);
					}
					mGraphView.Animate = animate;
				}, 0, 0.8, null, () =>
				{
					mGraphView.Animate = 0;
				}, () =>
				{
					mGraphView.Animate = 1;
				}, false);
				AddPageCardAnimation(graphAnimation);

				// Opacity is switched on at the first tick, and the clip widens with p from 800 to
				// 1200 ms under CubicOut.
				var infoImageAnimation = new CardAnimation(800 / duration, 1200 / duration, p =>
				{
					if (mIntervalInfoImage.Opacity <= 0)
					{
						mIntervalInfoImage.Opacity = 1;
					}
					mIntervalInfoImage.ClippingRect = new Rectangle(0, 0, mIntervalInfoImage.Width * p, mIntervalInfoImage.Height);
				}, 0, 1, Easing.CubicOut, () =>
				{
					mIntervalInfoImage.ClippingRect = new Rectangle(0, 0, 0, mIntervalInfoImage.Height);
				}, () =>
				{
					mIntervalInfoImage.ClippingRect = new Rectangle(0, 0, mIntervalInfoImage.Width, mIntervalInfoImage.Height);
				}, false);
				AddPageCardAnimation(infoImageAnimation);

				// Total time grows from 0.8 to full scale between 900 and 1200 ms.
				var totalTimeScaleAnimation = new CardAnimation(900 / duration, 1200 / duration, s =>
				{
					mTotalTimeView.Scale = s;
				}, 0.8, 1, Easing.CubicOut, () =>
				{
					mTotalTimeView.Scale = 0.8;
				}, () =>
				{
					mTotalTimeView.Scale = 1;
				}, false);
				AddPageCardAnimation(totalTimeScaleAnimation);

				// Buttons fade in from 1000 ms to the end of the show, each scaled to its own
				// final opacity.
				var buttonsFadeAnimation = new CardAnimation(1000 / duration, 1, o =>
				{
					mShareLogButton.Opacity = opacityDisplayed * o;
					mDetailButton.Opacity = opacity * o;
					mAllIntervalButton.Opacity = o;
				}, 0, 1, null, () =>
				{
					mShareLogButton.Opacity = 0;
					mDetailButton.Opacity = 0;
					mAllIntervalButton.Opacity = 0;
				}, () =>
				{
					mShareLogButton.Opacity = opacityDisplayed;
					mDetailButton.Opacity = opacity;
					mAllIntervalButton.Opacity = 1;
				}, false);
				AddPageCardAnimation(buttonsFadeAnimation);
			}
			else
			{
				// On hide everything fades from 1 to 0 over the full 300 ms. The detail button is
				// in both the first and second arrays; the second loop runs later, so the detail
				// button ends each tick at o * opacity.
				var contentsView = new View[] { mBackground, mIntervalLabel, mTotalTimeView, mIntervalInfoView, mIntervalInfoImage, mGraphView, mDetailButton, mAllIntervalButton, mTotalTimeView };
				var contentDisableViews = new View[] { mDetailButton };
				var contentDisplayedViews = new View[] { mShareLogButton };

				double duration = PageHideAnimDuration;

				var fadeOutAnimation = new CardAnimation(0, 300 / duration, o =>
				{
					foreach (var view in contentsView)
					{
						view.Opacity = o;
					}
					foreach (var view in contentDisableViews)
					{
						view.Opacity = o * opacity;
					}
					foreach (var view in contentDisplayedViews)
					{
						view.Opacity = o * opacityDisplayed;
					}
				}, 1, 0, null, () =>
				{
					foreach (var view in contentsView)
					{
						view.Opacity = 1;
					}
					foreach (var view in contentDisableViews)
					{
						view.Opacity = opacity;
					}
					foreach (var view in contentDisplayedViews)
					{
						view.Opacity = opacityDisplayed;
					}
				}, () =>
				{
					foreach (var view in contentsView)
					{
						view.Opacity = 0;
					}
					foreach (var view in contentDisableViews)
					{
						view.Opacity = 0;
					}
					foreach (var view in contentDisplayedViews)
					{
						view.Opacity = 0;
					}
				}, false);
				AddPageCardAnimation(fadeOutAnimation);
			}
		}

		/// <summary>
		/// On appear, the end values are applied directly with the same opacity rules the
		/// animations use. mIsAnimation is cleared in both directions so that UpdateDisplayed can
		/// set opacities again.
		/// </summary>
		public override void OnTransitionAnimationFinished(bool willAppear)
		{
			base.OnTransitionAnimationFinished(willAppear);

			if (willAppear)
			{
				var contentsView = new View[] { mBackground, mIntervalLabel, mTotalTimeView, mIntervalInfoView };
				foreach (var view in contentsView)
				{
					view.Opacity = 1;
				}

				var opacity = IsNoData ? 0.5 : 1.0;
				var opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1.0) : 0.0;

				mIntervalInfoImage.ClippingRect = new Rectangle(0, 0, mIntervalInfoImage.Width, mIntervalInfoImage.Height);
				mIntervalInfoImage.Opacity = 1;
				mGraphView.Animate = 1;
				mShareLogButton.Opacity = opacityDisplayed;
				mDetailButton.Opacity = opacity;
				mAllIntervalButton.Opacity = 1;
				mTotalTimeView.Scale = 1;
			}
			mIsAnimation = false;
		}

		/// <summary>
		/// Single-line name label with end ellipsis; LayoutContent sizes it to the measured text.
		/// </summary>
		private class IntervalNameView : AbsoluteLayout
		{
			public string Name
			{
				set
				{
					mName = value;
					mIntervalNameLabel.Text = mName;
				}
			}

			private DordarioLabel mIntervalNameLabel;
			private string mName;

			public IntervalNameView()
			{
				mIntervalNameLabel = new DordarioLabel()
				{
					AutomationId = "ATLabel_Interval",
					FontSize = 14,
					DesignFont = DordarioLabel.HIRA_KAKU_PRO_N_W6,
					TextColor = Color.FromRgb(81, 81, 84),
					MaxLines = 1,
					Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
					// The cards are all laid out before this one first appears and is given its name.
					Text = "",
				};
				Children.Add(mIntervalNameLabel);
			}

			public void LayoutContent(double width, double height)
			{
				double resultWidth = 0;
				double resultHeight = 0;

				// Names longer than 17 characters are cut to their first 17, which replaces the
				// label text itself, and the measured width is reduced by 5. The height is
				// measured for the width that was found.
				if (mIntervalNameLabel.Text.Length > 17)
				{
					mIntervalNameLabel.Text = mIntervalNameLabel.Text.Remove(17);
					resultWidth = Xamarin.Forms.DependencyService.Get<IDependencyUtils>().GetMeasureText(mIntervalNameLabel) - 5;
					resultHeight = Xamarin.Forms.DependencyService.Get<IDependencyUtils>().GetHeight2(mIntervalNameLabel, resultWidth);

				}
				else
				{
					resultWidth = Xamarin.Forms.DependencyService.Get<IDependencyUtils>().GetMeasureText(mIntervalNameLabel);
					resultHeight = Xamarin.Forms.DependencyService.Get<IDependencyUtils>().GetHeight2(mIntervalNameLabel, resultWidth);
				}
				AbsoluteLayout.SetLayoutBounds(mIntervalNameLabel, new Rectangle(0, 0, resultWidth, resultHeight));

			}
		}

		/// <summary>
		/// Draws the interval time and the set count as rows of digit images separated by a line.
		/// Each setter clamps negatives to 0 and rebuilds all children only when the value changes;
		/// the -1 starting values make the first assignment of 0 build too. UpdateDataAndLayout
		/// sets IntervalTime before SetTimes, so the second rebuild uses both current values.
		/// </summary>
		private class IntervalInfoView : AbsoluteLayout
		{
			public int IntervalTime
			{
				set
				{
					var val = value;
					if (val < 0)
					{
						val = 0;
					}
					if (mIntervalTime != val)
					{
						mIntervalTime = val;
						CreateLayout();
					}
				}
			}

			public int SetTimes
			{
				set
				{
					var val = value;
					if (val < 0)
					{
						val = 0;
					}
					if (mSetTimes != val)
					{
						mSetTimes = val;
						CreateLayout();
					}
				}
			}

			/// <summary>
			/// Written by CreateNumberView for the time row and read by the card as the width
			/// passed to LayoutContent.
			/// </summary>
			public double mIntervalTimeViewWidth { get; set; }

			/// <summary>
			/// CreateSetTimesNumList sums a width here, but CreateNumberView runs afterwards and
			/// overwrites it with its own total; for "11" the sum of 41 becomes 36.
			/// </summary>
			private double mSetTimesViewWidth { get; set; }

			private int mIntervalTime = -1;
			private int mSetTimes = -1;

			private AbsoluteLayout mIntervalTimeView = new AbsoluteLayout();

			private DordarioSeparator mSeparator = new DordarioSeparator();

			private AbsoluteLayout mSetTimesView = new AbsoluteLayout();

			private DordarioLabel mSetLabel = new DordarioLabel();

			public IntervalInfoView()
			{
			}

			/// <summary>
			/// Replaces all four children with new instances and leaves their bounds unset;
			/// LayoutContent must run afterwards to position them.
			/// </summary>
			public void CreateLayout()
			{
				Children.Clear();

				string[] intervalNumList = CreateIntervalNumList(mIntervalTime);
				mIntervalTimeView = CreateNumberView(intervalNumList, true);
				Children.Add(mIntervalTimeView);

				mSeparator = new DordarioSeparator()
				{
					Color = Color.FromRgb(81, 81, 84),
				};
				Children.Add(mSeparator);

				string[] setTimesNumList = CreateSetTimesNumList(mSetTimes);
				mSetTimesView = CreateNumberView(setTimesNumList, false);
				Children.Add(mSetTimesView);

				mSetLabel = new DordarioLabel()
				{
					AutomationId = "ATLabel_Set",
					Text = AppResources.set,
					FontSize = 24,
					TextColor = Color.FromRgb(81, 81, 84),
					DesignFont = DordarioLabel.OSWALD_MEDIUM,
				};
				Children.Add(mSetLabel);
			}

			/// <summary>
			/// Time row from 0 to 40, a 1-pixel separator at 48 as wide as the time, the set digits
			/// at 57, and the set label 10 to the right of the digits at y = 53.
			/// </summary>
			public void LayoutContent(double width, double height)
			{
				AbsoluteLayout.SetLayoutBounds(mIntervalTimeView, new Rectangle(0, 0, mIntervalTimeViewWidth, 40));
				AbsoluteLayout.SetLayoutBounds(mSeparator, new Rectangle(0, (40 + 8), mIntervalTimeViewWidth, 1));
				AbsoluteLayout.SetLayoutBounds(mSetTimesView, new Rectangle(0, (48 + 9), mSetTimesViewWidth, 40));
				AbsoluteLayout.SetLayoutBounds(mSetLabel, new Rectangle(mSetTimesViewWidth + 10, 53, 80, 40));

			}

			/// <summary>
			/// Returns eight tokens H, ":", M, M, "'", S, S, "\"". For example 45 gives 0:00'45",
			/// and 3725 gives hour 1, minute 2, second 5, drawn as 1:02'05".
			/// </summary>
			private string[] CreateIntervalNumList(int aIntervalTime)
			{
				var numList = new string[8];

				if (aIntervalTime < 60)
				{
					numList[7] = "\"";
            		numList[6] = (aIntervalTime % 10).ToString(CULTUREINFO_US);
					int sec = aIntervalTime / 10;
					numList[5] = sec.ToString(CULTUREINFO_US);
					numList[4] = "'";
					numList[3] = "0";
					numList[2] = "0";
					numList[1] = ":";
					numList[0] = "0";
				}
				else if (aIntervalTime < 3600)
				{
					int min = aIntervalTime / 60;
					int sec = aIntervalTime % 60;

					numList[7] = "\"";
					numList[6] = (sec % 10).ToString(CULTUREINFO_US);
					int sec1 = sec / 10;
					numList[5] = sec1.ToString(CULTUREINFO_US);
					numList[4] = "'";
					numList[3] = (min % 10).ToString(CULTUREINFO_US);
					int min1 = min / 10;
					numList[2] = min1.ToString(CULTUREINFO_US);
					numList[1] = ":";
					numList[0] = "0";
				}
				else
				{
					var hour = aIntervalTime / 3600; ;
                    var min = aIntervalTime % 3600 / 60;
					var sec = aIntervalTime % 3600 % 60;

					numList[7] = "\"";
					numList[6] = (sec % 10).ToString(CULTUREINFO_US);
					int sec1 = sec / 10;
					numList[5] = sec1.ToString(CULTUREINFO_US);
					numList[4] = "'";
					numList[3] = (min % 10).ToString(CULTUREINFO_US);
					int min1 = min / 10;
					numList[2] = min1.ToString(CULTUREINFO_US);
					numList[1] = ":";
					numList[0] = hour.ToString(CULTUREINFO_US);
				}

				return numList;
			}

			/// <summary>
			/// One single-character string per decimal digit; 12 gives {"1", "2"}.
			/// </summary>
			private string[] CreateSetTimesNumList(int aIntervalTime)
			{
				var setTimes = aIntervalTime.ToString(CULTUREINFO_US);

				var digit = setTimes.Length;
				var numList = new string[digit];
				var digitSize = 18;
				mSetTimesViewWidth = 0.0f;
				for (int i = 0; i < digit; ++i)
				{
					if (setTimes[i] != '1')
					{
						digitSize = 23;
					}

					numList[i] = new string(setTimes[i], 1);
                    mSetTimesViewWidth += digitSize;
					digitSize = 23;
				}

				return numList;
			}

			/// <summary>
			/// Maps each token to an image and advances x by its width: 23 for digits, 18 for "1",
			/// 16 for ":" and "'", and 18 for anything else. 0:02'05" totals 165, which matches the
			/// 165 width the card reserves for the info block; the total is stored in the time or
			/// set width, depending on aIsIntervalTime.
			/// </summary>
			private AbsoluteLayout CreateNumberView(string[] aNumberList, bool aIsIntervalTime)
			{
				var container = new AbsoluteLayout();
				int posX = 0;

				foreach (var number in aNumberList)
				{
					switch (number)
					{
						case "0":
							{
								var item = new DordarioImage()
								{
									Source = "qx_sa8_number_00"
								};
								AbsoluteLayout.SetLayoutBounds(item, new Rectangle(posX, 0, 23, 40));
								container.Children.Add(item);
								posX += 23;
							}
							break;

						case "1":
							{
								var item = new DordarioImage()
								{
									Source = "qx_sa8_number_01"
								};
								AbsoluteLayout.SetLayoutBounds(item, new Rectangle(posX, 0, 18, 40));
								container.Children.Add(item);
								posX += 18;
							}
							break;

						case "2":
							{
								var item = new DordarioImage()
								{
									Source = "qx_sa8_number_02"
								};
								AbsoluteLayout.SetLayoutBounds(item, new Rectangle(posX, 0, 23, 40));
								container.Children.Add(item);
								posX += 23;
							}
							break;

						case "3":
							{
								var item = new DordarioImage()
								{
									Source = "qx_sa8_number_03"
								};
								AbsoluteLayout.SetLayoutBounds(item, new Rectangle(posX, 0, 23, 40));
								container.Children.Add(item);
								posX += 23;
							}
							break;

						case "4":
							{
								var item = new DordarioImage()
								{
									Source = "qx_sa8_number_04"
								};
								AbsoluteLayout.SetLayoutBounds(item, new Rectangle(posX, 0, 23, 40));
								container.Children.Add(item);
								posX += 23;
							}
							break;

						case "5":
							{
								var item = new DordarioImage()
								{
									Source = "qx_sa8_number_05"
								};
								AbsoluteLayout.SetLayoutBounds(item, new Rectangle(posX, 0, 23, 40));
								container.Children.Add(item);
								posX += 23;
							}
							break;

						case "6":
							{
								var item = new DordarioImage()
								{
									Source = "qx_sa8_number_06"
								};
								AbsoluteLayout.SetLayoutBounds(item, new Rectangle(posX, 0, 23, 40));
								container.Children.Add(item);
								posX += 23;
							}
							break;

						case "7":
							{
								var item = new DordarioImage()
								{
									Source = "qx_sa8_number_07"
								};
								AbsoluteLayout.SetLayoutBounds(item, new Rectangle(posX, 0, 23, 40));
								container.Children.Add(item);
								posX += 23;
							}
							break;

						case "8":
							{
								var item = new DordarioImage()
								{
									Source = "qx_sa8_number_08"
								};
								AbsoluteLayout.SetLayoutBounds(item, new Rectangle(posX, 0, 23, 40));
								container.Children.Add(item);
								posX += 23;
							}
							break;

						case "9":
							{
								var item = new DordarioImage()
								{
									Source = "qx_sa8_number_09"
								};
								AbsoluteLayout.SetLayoutBounds(item, new Rectangle(posX, 0, 23, 40));
								container.Children.Add(item);
								posX += 23;
							}
							break;

						case ":":
							{
								var item = new DordarioImage()
								{
									Source = "qx_sa8_number_colon"
								};
								AbsoluteLayout.SetLayoutBounds(item, new Rectangle(posX, 0, 16, 40));
								container.Children.Add(item);
								posX += 16;
							}
							break;

						case "'":
							{
								var item = new DordarioImage()
								{
									Source = "qx_sa8_number_quart"
								};
								AbsoluteLayout.SetLayoutBounds(item, new Rectangle(posX, 0, 16, 40));
								container.Children.Add(item);
								posX += 16;
							}
							break;

						default:
							{
								var item = new DordarioImage()
								{
									Source = "qx_sa8_number_doublequart"
								};
								AbsoluteLayout.SetLayoutBounds(item, new Rectangle(posX, 0, 18, 40));
								container.Children.Add(item);
								posX += 18;
							}
							break;
					}
				}

				if (aIsIntervalTime)
				{
					mIntervalTimeViewWidth = posX;
				}
				else
				{
					mSetTimesViewWidth = posX;
				}

				return container;
			}
		}

		/// <summary>
		/// Five item slots; a negative ItemVal marks a slot the graph skips. Invalid, like a null
		/// instance, selects the no-data state.
		/// </summary>
		private class IntervalData
		{
			public bool IsWatchDataDiff { get; set; }
			public string Title { get; set; }
			public int Count { get; set; }
			public long TotalTime { get; set; }
			public long GrossTime { get; set; }
			public int[] ItemId = new int[5];
			public long[] ItemVal = new long[5];
			public bool Invalid = false;
		}

		/// <summary>
		/// Shows the total as text. The -1 starting value makes the first assignment of any
		/// non-negative total replace the constructor's text.
		/// </summary>
		private class TotalTimeView : AbsoluteLayout
		{
			public int TotalTime
			{
				set
				{
					var val = value;
					if (val < 0)
					{
						val = 0;
					}
					if (mTotalTime != val)
					{
						mTotalTime = val;
						mTotalTimeLabel.Text = CreateTotalString(mTotalTime);
					}
				}
			}

			private int mTotalTime = -1;

			private DordarioLabel mTotalTimeLabel;

			public TotalTimeView()
			{
				var text = CreateTotalString(-1);

				mTotalTimeLabel = new DordarioLabel()
				{
					AutomationId = "ATLabel_TotalTime",
					Text = text,
					FontSize = 18.0,
					DesignFont = DordarioLabel.OSWALD_DEMIBOLD,
				};
				Children.Add(mTotalTimeLabel);
			}

			public void LayoutContent(double width, double height)
			{
				AbsoluteLayout.SetLayoutBounds(mTotalTimeLabel, new Rectangle(0, 0, width, height));
			}

			/// <summary>
			/// Formats H:MM'SS": 5 gives 0:00'05", 75 gives 0:01'15" and 3725 gives 1:02'05".
			/// </summary>
			private string CreateTotalString(int aIntervalTime)
			{
				if (aIntervalTime < 60)
				{
					var sec = aIntervalTime.ToString(CULTUREINFO_US);
					return "0:00'" + sec.PadLeft(2, '0') + "\"";
				}
				else if (aIntervalTime < 3600)
				{
					{
						int min = aIntervalTime / 60;
						var minStr = min.ToString(CULTUREINFO_US);
						int sec = aIntervalTime % 60;
						var secStr = sec.ToString(CULTUREINFO_US);
						return "0:" + minStr.PadLeft(2, '0') + "'" + secStr.PadLeft(2, '0') + "\"";
					}
				}
				else
				{
					{
						var hour = aIntervalTime / 3600;;
						string hourStr = hour.ToString(CULTUREINFO_US);
                        var min = aIntervalTime % 3600 / 60;
                        var minStr = min.ToString(CULTUREINFO_US);
						var sec = aIntervalTime % 3600 % 60;
						var secStr = sec.ToString(CULTUREINFO_US);
						return hourStr + ":" + minStr.PadLeft(2, '0') + "'" + secStr.PadLeft(2, '0') + "\"";
					}
				}
			}
		}
	}
}
