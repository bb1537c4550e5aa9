/*
 * Shows the last recorded time and place on a home-page card: a map with a pointer, date and
 * coordinate labels, buttons that open the detail and list screens, an about button, and a
 * point-memory caption. Which of these appear depends on two things: the three-state detection
 * result that the owner page's event delivers, and whether LastTimePlaceData holds a date. The
 * clock updater calls Update on every tick, and it refreshes the labels once per new minute.
 * Visibility changes go through UpdateViewVisibilities, which queues them in
 * NeedsUpdateViewVisibilities while the entry transition or a fade is still running.
 * OnTransitionAnimationFinished then applies what was queued. LayoutContents must run before
 * RefreshLayoutContents, because it stores the parent size, WatchBounds and the pointer-line
 * bounds that the refresh reads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DORDARIO_Lib;
using Xamarin.Forms;
using BraroVex;
using ObvaLix.Resx;

namespace ObvaLix
{
	/// <summary>
	/// QG GV1 : Home Time&Place Card
	/// </summary>
	public class HomeTimePlaceCardQXGV3 : CardItem, IDordarioClockView
	{
		/// <summary>
		/// Holds the outcome of the owner page's detection event. It stays Unresolved, the enum's
		/// default, until HandleOnIsDisplayedResult first runs. While Unresolved, every place
		/// control is hidden and no place animations are built.
		/// </summary>
		private enum ChinaDetectionStates
		{
			Unresolved,
			InChina,
			NotInChina
		}
		/// <summary>
		/// The page passed to the constructor. Several members cast it to HomePageQXGV3 to reach
		/// its event and its LastTimePlaceData.
		/// </summary>
		private readonly GarrezoAppPage Owner;
		private readonly IWatchProvider mWatchProvider;
		/// <summary>
		/// Read from the owner page on every access rather than cached, so each label update sees
		/// the page's current data.
		/// </summary>
		private HomePageQXGV3.TimePlaceData LastTimePlaceData
		{
			get
			{
				var page = Owner as HomePageQXGV3;
				return page.LastTimePlaceData;
			}
		}
		/// <summary>
		/// A Date of DateTime.MinValue means no place has been recorded. This value decides whether
		/// the last-place group or the about button is shown.
		/// </summary>
		private bool IsDataExist { get => LastTimePlaceData.Date != DateTime.MinValue; }

		// Transition animation control
		/// <summary>
		/// 画面遷移アニメーション完了？
		/// </summary>
		private bool IsTransitionAnimationFinished { get; set; }

		/// <summary>
		/// UI表示状態更新が必要な場合にTrue。
		/// </summary>
		private bool NeedsUpdateViewVisibilities { get; set; }

		// 前回の位置情報取得場所情報コントロール
		private BoxView mLastPlaceBase;
		private bool mIsChina;
		private PlaceButton mLastPlaceButton;
		/// <summary>
		/// Revealed from the bottom up during the entry transition by shrinking and growing its
		/// ClippingRect.
		/// </summary>
		private DordarioAnimatableImage mLastPlacePointerLine;
		private DordarioImage mLastPlacePointer;
		private DordarioLabel mLastPlaceDateLabel;
		private DordarioLabel mLastPlaceCoordLabel;

		// ポイントメモリー説明コントロール
		private DordarioLabel mPointMemoryCaption;
		private DordarioLabel mShortPressCaption;
		private DordarioImage mShortPressIcon;
		private HomeMapView mMap;
		private DordarioButton mAboutButton;
		private TimeStampAlertOverlay mTimeStampAlert;
		/// <summary>
		/// Stored by LayoutContents and used by RefreshLayoutContents and by the alert overlay
		/// sizing. Both values are zero until the first layout pass.
		/// </summary>
		private double mParentWidth;
		private double mParentHeight;

		// 一覧ボタンコントロール
		private BoxView mAllPlaceBase;
		private PlaceButton mAllPlaceButton;

		private ChinaDetectionStates ChinaDetectionState;
		/// <summary>
		/// Handle of the running 200 ms fade-in. While it is non-null, further visibility requests
		/// are queued instead of applied.
		/// </summary>
		private string mViewUpdateAnimAname = null;

		/// <summary>
		/// Subscribes to the owner's detection event, which DisposeItem removes again, and builds
		/// every child control through InitContent.
		/// </summary>
		public HomeTimePlaceCardQXGV3(GarrezoAppPage owner, IWatchProvider watchProvider)
		{
			this.Owner = owner;
			mWatchProvider = watchProvider;
			(owner as HomePageQXGV3).OnIsDisplayedResultEvent += HandleOnIsDisplayedResult;
			this.TabTitle = "cmn_st_navi_tp";
			this.TabTitleOffImage = "cmn_st_navi_tp_off";
			this.TabTitleWidth = 70;
			this.TabTitleHeight = 12;
			this.SwipeAnimDuration = 500;
			this.PageShowAnimDuration = 1500;
			this.PageHideAnimDuration = 300;
			InitContent();
		}

		/// <summary>
		/// Removes the event subscription so the page stops calling back into a disposed card.
		/// </summary>
		protected override void DisposeItem()
		{
			base.DisposeItem();
			(Owner as HomePageQXGV3).OnIsDisplayedResultEvent -= HandleOnIsDisplayedResult;
		}
	   
		/// <summary>
		/// Resets the controls to their instant, non-animated visibility state each time the card
		/// starts to appear.
		/// </summary>
		public override void OnAppearingStarted(bool isPageTransition = false)
		{
			Log.Debug("", "HomeTimePlaceCardQXGV3.OnAppearingStarted({0})", isPageTransition);
			base.OnAppearingStarted(isPageTransition);

			// UI状態を初期化
			UpdateViewVisibilities(false);
		}

		/// <summary>
		/// DateTime.MinValue makes the first Update after appearing refresh immediately.
		/// OnDisappearingFinished resets it to this value.
		/// </summary>
		private DateTime mLastUpdated = DateTime.MinValue;
		private readonly LocationManager mLocationManager = LocationManager.Instance;

		public override void OnAppearingFinished()
		{
			Log.Debug("", "HomeTimePlaceCardQXGV3.OnAppearingFinished()");
			base.OnAppearingFinished();

			// 1秒ごとに現在表示している左下カードの情報を更新する
			bool isRunning = CardNavigation.IsClockUpdaterRunning;
			// The updater is paused while this card registers as the clock and restarted only if
			// it was running before, so a stopped updater stays stopped.
			CardNavigation.StopClockUpdater();
			var page = CardNavigation.Owner as HomePageQXGV3;
			if (page != null)
			{
				City HTCity = null;
				// The city comes only from a connecting or registered watch. For any other watch,
				// or none, HTCity stays null and the card is not registered with the updater.
				var watch = mWatchProvider.GetWatch();
				if (watch is ConnectingWatch)
					HTCity = (watch as ConnectingWatch).HTCity;
				else if (watch is RegisteredWatch)
					HTCity = (watch as RegisteredWatch).HTCity;

				if (HTCity != null)
				{
					CardNavigation.RegisterClock(this, HTCity);
	            }
			}
			if (isRunning)
			{
				CardNavigation.StartClockUpdater();
			}

			// Shows the time-stamp alert once per connected watch. It needs a connecting watch, no
			// demo mode, and a first-time flag that is still true for that identifier. The flag is
			// then set to false so the alert does not return for that watch.
			if (mWatchProvider.GetWatch() is ConnectingWatch connectedWatch
			   && !App.Model.IsDemoMode
			   && AppSettings.Instance.GetFirstTimeTimeStampAlert(connectedWatch.Identifier))
			{
				mTimeStampAlert = new TimeStampAlertOverlay()
				{
					Description = AppResources.depending_on_the_country_and_region_some_actions_using_gps_2
				};

				AbsoluteLayout.SetLayoutFlags(mTimeStampAlert, AbsoluteLayoutFlags.None);
				// The overlay fills the parent size saved by the last LayoutContents call.
				AbsoluteLayout.SetLayoutBounds(mTimeStampAlert, new Rectangle(0, 0, mParentWidth, mParentHeight));
				mTimeStampAlert.LayoutContent(mParentWidth, mParentHeight);
				page.Navigation.ShowOverlay(mTimeStampAlert);

				AppSettings.Instance.SetFirstTimeTimeStampAlert(connectedWatch.Identifier, false);
			}
		}

		public override void OnDisappearingStarted(bool isPageTransition = false)
		{
			Log.Debug("", "HomeTimePlaceCardQXGV3.OnDisappearingStarted({0})", isPageTransition);
			base.OnDisappearingStarted(isPageTransition);
		}

		public override void OnDisappearingFinished()
		{
			Log.Debug("", "HomeTimePlaceCardQXGV3.OnDisappearingFinished()");
			base.OnDisappearingFinished();

			// 状態を初期化
			IsTransitionAnimationFinished = false;

			// Forces a label refresh on the first tick after the next appearance.
			mLastUpdated = DateTime.MinValue;
		}

		/// <summary>
		/// Runs on every clock tick but does work only while this card is current. It refreshes
		/// when a full minute has passed or the minute digit changed. For example, 10:00:30
		/// followed by 10:01:00 is only 0.5 minutes apart, yet the minutes differ, so it refreshes.
		/// From DateTime.MinValue the difference is huge, so the first tick always refreshes.
		/// </summary>
		public void Update(DateTime dateTime)
		{
			if (CardNavigation.CurrentCard is HomeTimePlaceCardQXGV3)
			{
				// 毎分、あるいは1分経過していた場合には情報を再取得。
				if ((dateTime - mLastUpdated).TotalMinutes >= 1 || mLastUpdated.Minute != dateTime.Minute)
				{
					// Sending the app date needs a HomePage owner. The labels below are updated
					// even when the cast fails.
					var owner = CardNavigation.Owner as HomePage;
					if (owner != null)
					{
						// DordarioMenu送信処理
						owner.SendAppDate(owner.HTCityTimeInfo());
					}

					UpdateLabels();
					mLastUpdated = dateTime;
				}
			}
		}

		#region Event Handler

		/// <summary>
		/// Records the detection result and reassigns the texts and font sizes. It then re-lays out
		/// the controls, because the place-button widths come from measured text.
		/// </summary>
		void HandleOnIsDisplayedResult(bool isChina)
		{
			ChinaDetectionState = isChina ? ChinaDetectionStates.InChina : ChinaDetectionStates.NotInChina;
			mIsChina = isChina;

			mLastPlaceButton.Text = AppResources.last_place;
			mLastPlaceButton.FontSize = PlaceButton.TextSize;
			mAllPlaceButton.Text = AppResources.all_place;
			mAllPlaceButton.FontSize = PlaceButton.TextSize;
			mPointMemoryCaption.Text = AppResources.point_memory;
			mAboutButton.Text = AppResources.about_time_and_place;
			RefreshLayoutContents();

			this.TabTitle = "cmn_st_navi_tp";
			this.TabTitleOffImage = "cmn_st_navi_tp_off";
			this.TabTitleWidth = 70;
			this.TabTitleHeight = 12;

			// Before the entry transition has finished, the change is only flagged.
			// OnTransitionAnimationFinished applies it through an instant update.
			if (IsTransitionAnimationFinished)
			{
				UpdateLabels();
				UpdateViewVisibilities(true);
			}
			else
			{
				// アプリ起動直後の場合など、遷移アニメーションが完了していない場合にはUI状態更新を遅らせる
				NeedsUpdateViewVisibilities = true;
			}
		}

		#endregion

		/// <summary>
		/// Refreshes the labels, then requests an animated visibility update. If that request was
		/// queued, a non-animated call follows. That call applies the state at once when only the
		/// transition was pending, but while a fade is running it queues again.
		/// </summary>
		public void UpdateTimePlaceInfo()
		{
			UpdateLabels();
			UpdateViewVisibilities(true);

			if (NeedsUpdateViewVisibilities)
			{
				UpdateViewVisibilities(false);
			}
		}

		#region UI Control

		/// <summary>
		/// ラベル文字列を地図情報を更新する。
		/// </summary>
		private void UpdateLabels()
		{
			bool isDataExist = LastTimePlaceData.Date != DateTime.MinValue;

			var dateStr = "";
			var coordStr = "";
			double lat = 0;
			double lon = 0;
			if (isDataExist)
			{
				// With no watch, the date text stays empty while the coordinates and map are still
				// filled in.
				var watch = mWatchProvider.GetWatch();
				if (watch != null)
				{
					// The time zone is added as minutes, so a value of 540 turns 00:00 into 09:00.
					// The en-US culture keeps the month abbreviation fixed whatever the device
					// locale. The pattern gives the month, the day without a leading zero, a
					// four-digit year and a 24-hour time.
					int timeZone = 0;
					if (watch is ConnectingWatch)
						timeZone = (watch as ConnectingWatch).HTCityTimeInfo.TimeZone;
					else if (watch is RegisteredWatch)
						timeZone = (watch as RegisteredWatch).HTCityTimeInfo.TimeZone;
					dateStr = LastTimePlaceData.Date.AddMinutes(timeZone).ToString("MMM.d.yyyy H:mm", new CultureInfo("en-US"));
				}

				coordStr = string.Format("{0} / {1}", MapUtil.Latitude2String(LastTimePlaceData.Latitude), MapUtil.Longitude2String(LastTimePlaceData.Longitude));
				lat = LastTimePlaceData.Latitude;
				lon = LastTimePlaceData.Longitude;
			}


			mLastPlaceDateLabel.Text = dateStr;
			mLastPlaceCoordLabel.Text = coordStr;

			// X is longitude and Y is latitude. Without data the map is set to (0, 0).
			mMap.Coord = new Point(lon, lat);
		}

		/// <summary>
		/// UI表示状態を更新する。
		/// </summary>
		/// <param name="animate"></param>
		private void UpdateViewVisibilities(bool animate = false)
		{
			// アニメーション再生中などで、アニメーション再生が許可されていない画面状態の場合には次回回転時にUI表示状態の以降をリクエスト
			if (animate && !IsTransitionAnimationFinished)
			{
				// Animated changes are not allowed during the entry transition.
				// OnTransitionAnimationFinished later runs an instant pass that consumes this
				// flag.
				NeedsUpdateViewVisibilities = true;
				return;
			}

			// フェードイン再生中にUI表示状態の以降をリクエストされた場合には次回回転時にUI表示状態の以降をリクエスト
			if (mViewUpdateAnimAname != null)
			{
				// The running fade's completion callback re-runs this method with animate set to
				// this flag.
				NeedsUpdateViewVisibilities = true;
				return;
			}

			// The flag is cleared before the page-state check, so a request made while the card is
			// hidden or not current is dropped rather than kept.
			NeedsUpdateViewVisibilities = false;
			// 画面の遷移状態を確認
			if (Owner.State == DordarioContentPage.PageState.Disappeared ||  // 非表示あるいは遷移中
			   CardNavigation.CurrentCard != this)  // 非表示
			{
				return;
			}

			if (animate)
			{
				// The animated path only raises opacity (Math.Max) and never hides or disables
				// anything. Hiding and IsEnabled are handled by the instant pass that the
				// completion callback runs. When Unresolved, only the three caption views fade in.
				var fadeInViews = new List<View>();
				fadeInViews.Add(mPointMemoryCaption);
				fadeInViews.Add(mShortPressIcon);
				fadeInViews.Add(mShortPressCaption);
				switch (ChinaDetectionState)
				{
					case ChinaDetectionStates.InChina:
						if (IsDataExist)
						{
							fadeInViews.Add(mLastPlaceBase);
							fadeInViews.Add(mLastPlaceButton);
							fadeInViews.Add(mLastPlaceDateLabel);
						}
						else
						{
							fadeInViews.Add(mAboutButton);
						}
						fadeInViews.Add(mAllPlaceBase);
						fadeInViews.Add(mAllPlaceButton);
						break;
					case ChinaDetectionStates.NotInChina:
						if (IsDataExist)
						{
							fadeInViews.Add(mLastPlaceBase);
							fadeInViews.Add(mLastPlaceButton);
							fadeInViews.Add(mLastPlaceDateLabel);
							fadeInViews.Add(mLastPlaceCoordLabel);
							fadeInViews.Add(mLastPlacePointer);
							fadeInViews.Add(mLastPlacePointerLine);
						}
						else
						{
							fadeInViews.Add(mAboutButton);
						}
						fadeInViews.Add(mAllPlaceBase);
						fadeInViews.Add(mAllPlaceButton);
						fadeInViews.Add(mMap);
						break;
					case ChinaDetectionStates.Unresolved:
						break;
				}

				// Touch input is blocked for the 200 ms fade and re-enabled in the completion
				// callback.
				CardNavigation.Owner.Navigation.IsUserInteractionEnable = false;
				// フェードインアニメーション開始
				var anim = new Animation(o =>
				{
					foreach (View v in fadeInViews)
					{
						v.Opacity = Math.Max(v.Opacity, o);
					}
				}, 0, 1);

				// When the fade ends, the completion callback clears the handle and re-runs this
				// method. If a request arrived during the fade it runs animated again. Otherwise
				// the instant pass settles the final opacities and IsEnabled values.
				mViewUpdateAnimAname = CardNavigation.Owner.StartAnimation(anim, 200, null, () =>
				{
					mViewUpdateAnimAname = null;
					CardNavigation.Owner.Navigation.IsUserInteractionEnable = true;
					UpdateViewVisibilities(NeedsUpdateViewVisibilities);
				});
			}
			else
			{
				// 即時適用
				switch (ChinaDetectionState)
				{
					// Hides and disables every place control. The point-memory captions are still
					// set visible after the switch.
					case ChinaDetectionStates.Unresolved:
						mLastPlaceBase.Opacity = 0; // ラベルと矢印背景
						mLastPlaceButton.Opacity = 0;
						mLastPlaceButton.IsEnabled = false;
						mLastPlacePointer.Opacity = 0; // 矢印
						mLastPlacePointerLine.Opacity = 0;
						mLastPlaceDateLabel.Opacity = 0; // 前回取得日時ラベル
						mLastPlaceCoordLabel.Opacity = 0; // 前回取得座標ラベル
						mAllPlaceBase.Opacity = 0; // ボタン背景
						mAllPlaceButton.Opacity = 0;
						mAllPlaceButton.IsEnabled = false;
						mAboutButton.Opacity = 0;
						mAboutButton.IsEnabled = false;
						mMap.Opacity = 0; // 地図
						break;
					// In this state the pointer, pointer line, coordinate label and map stay
					// hidden; only the date label accompanies the last-place button.
					case ChinaDetectionStates.InChina:
						mLastPlaceBase.Opacity = IsDataExist ? 1 : 0;
						mLastPlaceButton.Opacity = IsDataExist ? 1 : 0;
						mLastPlaceButton.IsEnabled = IsDataExist;
						mLastPlacePointer.Opacity = 0;
						mLastPlacePointerLine.Opacity = 0;
						mLastPlaceDateLabel.Opacity = IsDataExist ? 1 : 0;
						mLastPlaceCoordLabel.Opacity = 0;
						mAllPlaceBase.Opacity = 1;
						mAllPlaceButton.Opacity = 1;
						mAllPlaceButton.IsEnabled = true;
						mAboutButton.Opacity = IsDataExist ? 0 : 1;
						mAboutButton.IsEnabled = !IsDataExist;
						mMap.Opacity = 0;
						break;
					case ChinaDetectionStates.NotInChina:
						mLastPlaceBase.Opacity = IsDataExist ? 1 : 0;
						mLastPlaceButton.Opacity = IsDataExist ? 1 : 0;
						mLastPlaceButton.IsEnabled = IsDataExist;
						mLastPlacePointer.Opacity = IsDataExist ? 1 : 0;
						mLastPlacePointerLine.Opacity = IsDataExist ? 1 : 0;
						mLastPlaceDateLabel.Opacity = IsDataExist ? 1 : 0;
						mLastPlaceCoordLabel.Opacity = IsDataExist ? 1 : 0;
						mAllPlaceBase.Opacity = 1;
						mAllPlaceButton.Opacity = 1;
						mAllPlaceButton.IsEnabled = true;
						mAboutButton.Opacity = IsDataExist ? 0 : 1;
						mAboutButton.IsEnabled = !IsDataExist;
						mMap.Opacity = IsDataExist ? 1 : 0;
						break;
				}

				// Cancels the -100 slide offset that the transition animation starts from.
				mLastPlaceBase.TranslationX = 0;
				mAllPlaceBase.TranslationX = 0;

				mPointMemoryCaption.Opacity = 1;
				mShortPressIcon.Opacity = 1;
				mShortPressCaption.Opacity = 1;
				mLastPlacePointer.Scale = 1;

				// Restores the full clip so the pointer line shows entirely, undoing the one-pixel
				// clip set by the transition.
				mLastPlacePointerLine.ClippingRect = new Rectangle(
					0,
					0,
					mLastPlacePointerLine.DisplayingWidth,
					mLastPlacePointerLine.DisplayingHeight
				);
			}
		}

		#endregion

		#region Initialization

		/// <summary>
		/// コンポーネントを追加する。
		/// </summary>
		private void InitContent()
		{
			// Only the map and the two translucent bases are flagged IsBehindWatch; every other
			// element is added without that flag. The map starts fully transparent.
			DordarioTheme theme = App.Model.AppTheme();
			DordarioNavigationPage navigation = App.Model.Navigation;

			mMap = new HomeMapView("qx_gv1_tp_map", 1050, 582);
			this.Elements.Add(new CardItemElement()
			{
				View = mMap,
				IsBehindWatch = true,
			});
			mMap.Opacity = 0;

			// A 45 % white band. InputTransparent lets taps reach the place button laid over it.
			mLastPlaceBase = new BoxView
			{
				BackgroundColor = Color.FromRgba(1.0, 1.0, 1.0, 0.45),
				InputTransparent = true,
			};
			this.Elements.Add(new CardItemElement()
			{
				View = mLastPlaceBase,
				IsBehindWatch = true,
			});

			mAllPlaceBase = new BoxView
			{
				BackgroundColor = Color.FromRgba(1.0, 1.0, 1.0, 0.45),
				InputTransparent = true,
			};

			this.Elements.Add(new CardItemElement()
			{
				View = mAllPlaceBase,
				IsBehindWatch = true,
			});
			// PlaceButton is a layout, not a button, so taps come through a gesture recognizer
			// whose handler checks IsEnabled.
			mLastPlaceButton = new PlaceButton("ATButton_LastPlace");
			var tap = new TapGestureRecognizer();
			tap.Tapped += Recognizer_LastPlaceTapped;
			mLastPlaceButton.GestureRecognizers.Add(tap);
			this.Elements.Add(new CardItemElement()
			{
				View = mLastPlaceButton,
			});

			mAllPlaceButton = new PlaceButton("ATButton_AllPlace");
			tap = new TapGestureRecognizer();
			tap.Tapped += Recognizer_AllPlaceTapped;
			mAllPlaceButton.GestureRecognizers.Add(tap);
			this.Elements.Add(new CardItemElement()
			{
				View = mAllPlaceButton,
			});

			mLastPlacePointer = new DordarioImage()
			{
				Source = "qx_gv1_point_dot",
			};
			this.Elements.Add(new CardItemElement()
			{
				View = mLastPlacePointer,
			});

			mLastPlacePointerLine = new DordarioAnimatableImage(80, 80)
			{
				Source = "qx_gv1_point",
			};
			this.Elements.Add(new CardItemElement()
			{
				View = mLastPlacePointerLine,
			});

			mLastPlaceDateLabel = new DordarioLabel
			{
				AutomationId = "ATLabel_LastPlaceDate",
				TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
				DesignFont = DordarioLabel.ROBOTO_MEDIUM,
				FontSize = 10,
			};

			this.Elements.Add(new CardItemElement()
			{
				View = mLastPlaceDateLabel,
			});

			mLastPlaceCoordLabel = new DordarioLabel
			{
				AutomationId = "ATLabel_LastPlaceCoord",
				TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
				DesignFont = DordarioLabel.ROBOTO_MEDIUM,
				FontSize = 10,
			};

			this.Elements.Add(new CardItemElement()
			{
				View = mLastPlaceCoordLabel,
			});

			mPointMemoryCaption = new DordarioLabel
			{
				AutomationId = "ATLabel_PointMemory",
				Text = AppResources.point_memory,
				TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
				DesignFont = DordarioLabel.ROBOTO_BOLD,
				FontSize = 14,
			};
			this.Elements.Add(new CardItemElement()
			{
				View = mPointMemoryCaption,
			});

			mShortPressCaption = new DordarioLabel
			{
				AutomationId = "ATLabel_ShortPress",
				Text = AppResources.short_press,
				TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
				DesignFont = DordarioLabel.ROBOTO_BOLD,
				FontSize = 14,
			};
			this.Elements.Add(new CardItemElement()
			{
				View = mShortPressCaption,
			});


			mShortPressIcon = new DordarioImage()
			{
				Source = "qx_gv1_pointmemory_arrow",
			};
			this.Elements.Add(new CardItemElement()
			{
				View = mShortPressIcon,
			});

			// 「時刻・場所について」ボタン
			mAboutButton = new DordarioButton
			{
				AutomationId = "ATButtonAbout",
				Text = AppResources.about_time_and_place,
				BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
				FontSize = 13,
				TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				CornerRadius = 2
			};
			mAboutButton.Clicked += MAboutButton_Clicked;
			this.Elements.Add(new CardItemElement()
			{
				View = mAboutButton,
			});
		}

		/// <summary>
		/// カードアイテムのレイアウトを行う。
		/// </summary>
		/// <param name="parentWidth"></param>
		/// <param name="parentHeight"></param>
		public override void LayoutContents(double parentWidth, double parentHeight)
		{
			// Stores the parent size for later use. On 4:3 screens the watch centre is placed 20
			// above the middle, otherwise at a fixed 264. For example, a parent height of 1000
			// gives 480. The watch is centred horizontally on x = 60.
			base.LayoutContents(parentWidth, parentHeight);

			mParentWidth = parentWidth;
			mParentHeight = parentHeight;

			// 画面パディングを底画面に応じ設定
			double topControllBarCenterY = App.ScreenType == App.AppScreenType.ScreenType4_3 ?
							(parentHeight / 2 - 20) : 264;
			double watchViewOffsetY = topControllBarCenterY - CardNavigation.WATCH_HEIGHT / 2; // viewWatchが中央に配置された場合のy座標

			// 置き場所検索カードでの時計の座標
			WatchBounds = new Rectangle(
				60 - CardNavigation.WATCH_WIDTH / 2,
				watchViewOffsetY,
				CardNavigation.WATCH_WIDTH,
				CardNavigation.WATCH_HEIGHT
			);

			// ポインター線
			var pointerLineBounds = new Rectangle(
				parentWidth * 0.77 - mLastPlacePointerLine.DisplayingWidth,
				WatchBounds.Center.Y - 26 - mLastPlacePointerLine.DisplayingHeight,
				mLastPlacePointerLine.DisplayingWidth,
				mLastPlacePointerLine.DisplayingHeight
			);
			FindElement(mLastPlacePointerLine).Bounds = pointerLineBounds;

			// ポインター円
			double pointDotSize = 8;
			// An 8 × 8 dot placed in the line's bottom-right corner. The map's AnchorPoint is
			// later set to the dot's centre.
			var pdBounds = new Rectangle(
				pointerLineBounds.Right - pointDotSize,
				pointerLineBounds.Bottom - pointDotSize,
				pointDotSize,
				pointDotSize
			);
			FindElement(mLastPlacePointer).Bounds = pdBounds;

			// Needs WatchBounds, the stored parent size and the pointer-line bounds set just
			// above, so it must come after them.
			RefreshLayoutContents();

			// 地図
			FindElement(mMap).Bounds = new Rectangle(
				0,
				0,
				parentWidth,
				parentHeight
			);

			mMap.AnchorPoint = new Point(pdBounds.Center.X, pdBounds.Center.Y);

			// 「時刻・場所について」ボタン位置
			var buttonRect = new Rectangle(
				((parentWidth - 290) / 2.0),
				parentHeight - CardNavigationControl.TAB_HEIGHT - 30 - 40,
				290,
				40
			);
			// The about button is 290 × 40, centred horizontally, with its bottom 30 above the tab
			// bar.
			FindElement(mAboutButton).Bounds = buttonRect;
		}
		/// <summary>
		/// Positions the text-dependent controls from the stored parent size, WatchBounds and the
		/// pointer-line element's bounds. It is called again whenever the texts change.
		/// </summary>
		private void RefreshLayoutContents()
		{
			double width = mParentWidth;
			double height = mParentHeight;

			// 前回の位置情報取得場所情報領域
			var lastPlaceBaseBounds = new Rectangle(0, WatchBounds.Center.Y - 114 - 52, width, 52);
			AbsoluteLayout.SetLayoutFlags(mLastPlaceBase, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mLastPlaceBase, lastPlaceBaseBounds);
			FindElement(mLastPlaceBase).Bounds = lastPlaceBaseBounds;

			var size = mLastPlaceButton.MeasureSize();
			var pBounds = FindElement(mLastPlacePointerLine).Bounds;

			// Right-aligned: the button's right edge is width + TapMargin - 30. Since the content
			// is padded by TapMargin, the arrow ends 30 from the screen edge.
			var lastPlaceButtonBounds = new Rectangle(
				width - size.Width + PlaceButton.TapMargin - 30,
				lastPlaceBaseBounds.Center.Y - size.Height / 2,
				size.Width,
				size.Height);

			// Labels start 5 right of the pointer line's left edge. Their height equals FontSize,
			// and the top is shifted up by the font descent so the text lines up with the line's
			// top.
			double labelLeft = pBounds.X + 5;
			// ラベルの高さを合わせるためFontSizeではなく縦幅を合わせる
			var lastPlaceDateLabelBounds = new Rectangle(
				labelLeft,
				pBounds.Y + 4 - mLastPlaceDateLabel.GetFontMetricDescent(),
				width - labelLeft,
				mLastPlaceDateLabel.FontSize);

			AbsoluteLayout.SetLayoutFlags(mLastPlaceButton, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mLastPlaceButton, lastPlaceButtonBounds);
			FindElement(mLastPlaceButton).Bounds = lastPlaceButtonBounds;
			AbsoluteLayout.SetLayoutFlags(mLastPlaceDateLabel, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mLastPlaceDateLabel, lastPlaceDateLabelBounds);
			FindElement(mLastPlaceDateLabel).Bounds = lastPlaceDateLabelBounds;

			// The coordinate label sits 5 below the date label, again corrected by the descent.
			var lastPlaceCoordLabelBounds = new Rectangle(
				lastPlaceDateLabelBounds.X,
				lastPlaceDateLabelBounds.Bottom + 5 - mLastPlaceCoordLabel.GetFontMetricDescent(),
				lastPlaceDateLabelBounds.Width,
				mLastPlaceCoordLabel.FontSize
			);

			AbsoluteLayout.SetLayoutFlags(mLastPlaceCoordLabel, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mLastPlaceCoordLabel, lastPlaceCoordLabelBounds);
			FindElement(mLastPlaceCoordLabel).Bounds = lastPlaceCoordLabelBounds;

			// 全ての置き場所を見に行く
			var allPlaceBaseBounds = new Rectangle(0, WatchBounds.Center.Y + 114, width, 52);
			AbsoluteLayout.SetLayoutFlags(mAllPlaceBase, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mAllPlaceBase, allPlaceBaseBounds);
			FindElement(mAllPlaceBase).Bounds = allPlaceBaseBounds;

			size = mAllPlaceButton.MeasureSize();
			var allPlaceButtonBounds = new Rectangle(
				width - size.Width + PlaceButton.TapMargin - 30,
				allPlaceBaseBounds.Center.Y - size.Height / 2,
				size.Width,
				size.Height);

			AbsoluteLayout.SetLayoutFlags(mAllPlaceButton, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mAllPlaceButton, allPlaceButtonBounds);
			FindElement(mAllPlaceButton).Bounds = allPlaceButtonBounds;

			// ポイントメモリー矢印
			var shortPressIconBounds = new Rectangle(
				WatchBounds.Right + 5,
				WatchBounds.Center.Y + 50 - 12,
				8,
				12
			);

			AbsoluteLayout.SetLayoutFlags(mShortPressIcon, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mShortPressIcon, shortPressIconBounds);
			FindElement(mShortPressIcon).Bounds = shortPressIconBounds;

			// Shifts the caption by a quarter of its descent, down on iOS and up on other
			// platforms.
			double lineSpace = 0;
			if (Device.RuntimePlatform == Device.iOS)
			{
				lineSpace = mShortPressCaption.GetFontMetricDescent() / 4;
			}
			else
			{
				lineSpace = -(mShortPressCaption.GetFontMetricDescent() / 4);
			}
			var labelWidth = Xamarin.Forms.DependencyService.Get<IDependencyUtils>().GetMeasureText(mShortPressCaption);
			var shortPressCaptionBounds = new Rectangle(
				shortPressIconBounds.Right + 7,
				shortPressIconBounds.Center.Y - mShortPressCaption.FontSize / 2 + lineSpace,
				labelWidth,
				mShortPressCaption.FontSize
			);
			AbsoluteLayout.SetLayoutFlags(mShortPressCaption, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mShortPressCaption, shortPressCaptionBounds);
			FindElement(mShortPressCaption).Bounds = shortPressCaptionBounds;

			labelWidth = Xamarin.Forms.DependencyService.Get<IDependencyUtils>().GetMeasureText(mPointMemoryCaption);

			// Stacks the point-memory caption 7 above the short-press caption, adding both
			// descents back so the visible glyphs keep that gap.
			var pointMemoryCaptionBounds = new Rectangle(
				    shortPressCaptionBounds.X,
				    shortPressCaptionBounds.Y - 7 - mPointMemoryCaption.FontSize +
				    mShortPressCaption.GetFontMetricDescent() + mPointMemoryCaption.GetFontMetricDescent(),
				    labelWidth,
				    mPointMemoryCaption.FontSize // 14pt
			    );
			AbsoluteLayout.SetLayoutFlags(mPointMemoryCaption, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mPointMemoryCaption, pointMemoryCaptionBounds);
			FindElement(mPointMemoryCaption).Bounds = pointMemoryCaptionBounds;
		}

		#endregion Initialization

		#region Event Handler

		/// <summary>
		/// Controls at opacity 0 can still receive taps, so IsEnabled, set by the visibility logic,
		/// decides whether navigation happens. This handler and the list handler clear
		/// IsShouldReturnHomeFromTF, while the about button sets it.
		/// </summary>
		private void Recognizer_LastPlaceTapped(object sender, EventArgs e)
		{
			var control = sender as PlaceButton;
			if (control.IsEnabled)
			{
				App.Model.IsShouldReturnHomeFromTF = false;
				CardNavigation.Owner.ShowTimePlaceDetailQXGV1();
			}
		}

		private void Recognizer_AllPlaceTapped(object sender, EventArgs e)
		{
			var control = sender as PlaceButton;
			if (control.IsEnabled)
			{
				App.Model.IsShouldReturnHomeFromTF = false;
				CardNavigation.Owner.ShowTimePlaceListQXGV1();
			}
		}

		private void MAboutButton_Clicked(object sender, EventArgs e)
		{
			App.Model.IsShouldReturnHomeFromTF = true;
			CardNavigation.Owner.ShowWalkThroughQXGV1(true);
		}

		#endregion Event Handler

		#region Transition Animation

		/// <summary>
		/// 遷移画面アニメーションを行うコントロールを追加し、
		/// アニメーションの初期化を行う。
		/// </summary>
		/// <param name="willAppear">登場画面になるかどうか</param>
		/// <param name="aAnimate">アニメーションを行うかどうか</param>
		public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
		{
			// Builds one timeline normalised to 1500 ms, so 500 / duration is about 0.33. Buttons
			// and bases fade and slide during 0–0.33, the pointer pops during 0.33–0.47, and the
			// line grows during 0.47–0.93. Captions, labels and the watch menu fade during 0.8–1.
			Log.Debug("", "HomeTimePlaceCardQXGV3.InitTransitionAnimations({0}, {1})", willAppear, aAnimate);
			base.InitTransitionAnimations(willAppear, aAnimate);

			if (willAppear)
			{
				// Refreshes the labels and applies the instant state, including slide offsets and
				// clipping, before the animations below take over the opacities.
				UpdateLabels();

				// 矢印線やボタンの位置をアニメーション開始時の位置に設置
				UpdateViewVisibilities(false);

				var watchView = (WatchViewQXGV3)CardNavigation.WatchView;
				// The watch's menu layer is made transparent here and faded back in during the
				// last part of the timeline.
				watchView.FadeDordarioMenuMode4SwapCity(0); // DordarioMenuモードを透明に

				double duration = 1500;

				if (ChinaDetectionState == ChinaDetectionStates.InChina)
				{
					if (IsDataExist)
					{
						// ボタンをフェードイン
						CardAnimation cardTapBtnsFadeInAnimation = new CardAnimation(
							0,
							500 / duration,
							(o) =>
							{
								mLastPlaceButton.Opacity = o;
								mLastPlaceBase.Opacity = o;
								mAllPlaceButton.Opacity = o;
								mAllPlaceBase.Opacity = o;
							},
							0, 1
						);
						AddPageCardAnimation(cardTapBtnsFadeInAnimation);
					}
					else
					{
						CardAnimation cardTapBtnsFadeInAnimation = new CardAnimation(
							0,
							500 / duration,
							(o) =>
							{
								mAllPlaceButton.Opacity = o;
								mAllPlaceBase.Opacity = o;
								mAboutButton.Opacity = o;
							},
							0, 1
						);
						AddPageCardAnimation(cardTapBtnsFadeInAnimation);
					}
				}
				else if (ChinaDetectionState == ChinaDetectionStates.NotInChina)
				{
					if (IsDataExist)
					{
						// ボタンと矢印の背景をフェードイン
						CardAnimation cardTapBtnsFadeInAnimation = new CardAnimation(
							0,
							500 / duration,
							(o) =>
							{
								mLastPlaceButton.Opacity = o;
								mLastPlaceBase.Opacity = o;
								mAllPlaceButton.Opacity = o;
								mAllPlaceBase.Opacity = o;
								mMap.Opacity = o;
							},
							0, 1
						);
						AddPageCardAnimation(cardTapBtnsFadeInAnimation);
					}
					else
					{
						CardAnimation cardTapBtnsFadeInAnimation = new CardAnimation(
							0,
							500 / duration,
							(o) =>
							{
								mAllPlaceButton.Opacity = o;
								mAllPlaceBase.Opacity = o;
								mAboutButton.Opacity = o;
							},
							0, 1
						);
						AddPageCardAnimation(cardTapBtnsFadeInAnimation);
					}
				}
				// Bases slide from -100 to 0 with cubic easing. Without data only the all-place
				// base slides, since the last-place base stays hidden.
				if (ChinaDetectionState != ChinaDetectionStates.Unresolved)
				{
					if (IsDataExist)
					{
						// 矢印の背景とボタンの位置をスライド
						CardAnimation cardTapBtnsSlideAnimation = new CardAnimation(
							0,
							500 / duration,
							(o) =>
							{
								mLastPlaceBase.TranslationX = o;
								mAllPlaceBase.TranslationX = o;
							},
							-100, 0, Easing.CubicOut
						);
						AddPageCardAnimation(cardTapBtnsSlideAnimation);
					}
					else
					{
						CardAnimation cardTapBtnsSlideAnimation = new CardAnimation(
							0,
							500 / duration,
							(o) =>
							{
								mAllPlaceBase.TranslationX = o;
							},
							-100, 0, Easing.CubicOut
						);
						AddPageCardAnimation(cardTapBtnsSlideAnimation);
					}
				}
				if (ChinaDetectionState == ChinaDetectionStates.NotInChina && IsDataExist)
				{
					// ポインターをポップ
					CardAnimation pointPopAnimation = new CardAnimation(
						500 / duration,
						700 / duration,
						(o) =>
						{
							mLastPlacePointer.Opacity = o;
							// The pointer scales from half size to full size along an eased curve:
							// o = 0 gives 0.5 and o = 1 gives 1.0.
							double linear = Easing.CubicOut.Ease(o);
							double scaleBalance = 0.5 + (linear * 0.5);
							mLastPlacePointer.Scale = scaleBalance;
						},
						0, 1
					);
					AddPageCardAnimation(pointPopAnimation);
				}
				if (ChinaDetectionState == ChinaDetectionStates.NotInChina && IsDataExist)
				{
					// 矢印位線を伸ばす
					var pointerLineBounds = FindElement(mLastPlacePointerLine).Bounds;
					// The clip starts as the bottom one-pixel row and grows upward to the full
					// height. For a height of 80, o = 40 shows rows 40–80.
					mLastPlacePointerLine.ClippingRect = new Rectangle(
						0,
						pointerLineBounds.Height - 1,
						pointerLineBounds.Width,
						1
					);
					mLastPlacePointerLine.Opacity = 1;
					CardAnimation pointerLineAnimation = new CardAnimation(
						700 / duration, 1400 / duration,
						(o) =>
						{
							var clippingRect = new Rectangle(
								0,
								pointerLineBounds.Height - o,
								pointerLineBounds.Width,
								o
							);
							mLastPlacePointerLine.ClippingRect = clippingRect;
						},
						1,
						pointerLineBounds.Height,
						Easing.CubicOut
					);

					AddPageCardAnimation(pointerLineAnimation);
				}
				//ポイントメモリー説明ボタンをフェードイン
				CardAnimation cardBtnFadeInAnimation = new CardAnimation(
				  1200 / duration, 1,
				  (o) =>
				  {
					  mPointMemoryCaption.Opacity = o;
					  mShortPressIcon.Opacity = o;
					  mShortPressCaption.Opacity = o;
				  },
				  0, 1
			  );
				AddPageCardAnimation(cardBtnFadeInAnimation);
				if (ChinaDetectionState == ChinaDetectionStates.InChina)
				{
					if (IsDataExist)
					{
						// ラベルをフェードイン
						CardAnimation cardLabelFadeInAnimation = new CardAnimation(
							1200 / duration, 1,
							(o) =>
							{
								mLastPlaceDateLabel.Opacity = o;
							},
							0, 1
						);

						AddPageCardAnimation(cardLabelFadeInAnimation);
					}
				}
				else if (ChinaDetectionState == ChinaDetectionStates.NotInChina && IsDataExist)
				{
					// ラベルをフェードイン
					CardAnimation cardLabelFadeInAnimation = new CardAnimation(
						1200 / duration, 1,
						(o) =>
						{
							mLastPlaceDateLabel.Opacity = o;
							mLastPlaceCoordLabel.Opacity = o;
						},
						0, 1
					);

					AddPageCardAnimation(cardLabelFadeInAnimation);
				}
				// 時計のCasioMenuをフェードイン
				CardAnimation clockDordarioMenuFadeInAnimation = new CardAnimation(
					1200 / duration, 1,
					(o) =>
					{
						watchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_TimeAndPlace, o);
					},
					0, 1, Easing.Linear,
					() =>
					{
						// Completion callback that readies the watch view for the time-and-place
						// menu mode.
						watchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_TimeAndPlace);
					}
				);
				AddPageCardAnimation(clockDordarioMenuFadeInAnimation);
			}
			else
			{
				// 情報ラベルやボタンの位置をフェードアウト（最小）
				CardAnimation fadeoutAnimation = new CardAnimation(
					0, 1,
					(o) =>
					{
						mLastPlaceButton.Opacity = Math.Min(mLastPlaceButton.Opacity, o);
						mLastPlaceBase.Opacity = Math.Min(mLastPlaceBase.Opacity, o);
						mAllPlaceButton.Opacity = Math.Min(mAllPlaceButton.Opacity, o);
						mAllPlaceBase.Opacity = Math.Min(mAllPlaceBase.Opacity, o);
						mMap.Opacity = Math.Min(mMap.Opacity, o);
						mLastPlacePointer.Opacity = Math.Min(mLastPlacePointer.Opacity, o);
						mLastPlacePointerLine.Opacity = Math.Min(mLastPlacePointerLine.Opacity, o);
						mPointMemoryCaption.Opacity = Math.Min(mPointMemoryCaption.Opacity, o);
						mShortPressIcon.Opacity = Math.Min(mShortPressIcon.Opacity, o);
						mShortPressCaption.Opacity = Math.Min(mShortPressCaption.Opacity, o);
						mLastPlaceDateLabel.Opacity = Math.Min(mLastPlaceDateLabel.Opacity, o);
						mLastPlaceCoordLabel.Opacity = Math.Min(mLastPlaceCoordLabel.Opacity, o);
					},
					1, 0
				);
				AddPageCardAnimation(fadeoutAnimation);

			}
		}

		/// <summary>
		/// 遷移画面アニメーションの終了時に呼ばれる
		/// </summary>
		/// <param name="willAppear">登場画面になるかどうか</param>
		public override void OnTransitionAnimationFinished(bool willAppear)
		{
			Log.Debug("", "HomeTimePlaceCardQXGV3.OnTransitionAnimationFinished({0})", willAppear);
			base.OnTransitionAnimationFinished(willAppear);

			// Lifts the block on animated updates, switches the watch into the time-and-place menu
			// mode, then applies any queued visibility state at once and clears the flag.
			if (willAppear)
			{
				// 遷移アニメーションが完了したことを通知
				IsTransitionAnimationFinished = true;

				// DordarioMenuモードへ
				CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_TimeAndPlace);

				// 遷移アニメーション中にリクエストされたUI表示状態を更新。
				UpdateViewVisibilities(false);
			}
		}

		#endregion Transition Animation

		/// <summary>
		/// テキストの後に矢印が続く複合部品。
		/// </summary>
		private class PlaceButton : AbsoluteLayout
		{
			/// <summary>
			/// Padding added on every side of the label and icon to enlarge the tap area. It also
			/// sets the label's left offset.
			/// </summary>
			public static readonly double TapMargin = 10;
			public static readonly double TextSize = 19;
			public static readonly double IconSize = 12;

			private DordarioLabel mLabel;
			private DordarioImage mIcon;

			public string Text { set { mLabel.Text = value; } }
			public double FontSize { set { mLabel.FontSize = value; } }

			public PlaceButton(string automationId)
			{
				DordarioTheme theme = App.Model.AppTheme();

				mLabel = new DordarioLabel
				{
					AutomationId = automationId,
					DesignFont = DordarioLabel.ROBOTO_BOLD,
					TextColor = theme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON),
					FontSize = TextSize
				};

				this.Children.Add(mLabel);

				mIcon = new DordarioImage
				{
					Source = "qx_gv1_arrow",
				};

				this.Children.Add(mIcon);
			}

			/// <summary>
			/// Width is text + 10 gap + 12 icon + 2 × 10 margin, and height is 19 + 20. For
			/// example, 100 px of text gives a 142 × 39 button.
			/// </summary>
			public Size MeasureSize()
			{
				var labelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mLabel);
				return new Size(labelWidth + 10 + IconSize + TapMargin * 2, TextSize + TapMargin * 2);
			}

			protected override void LayoutChildren(double x, double y, double width, double height)
			{
				base.LayoutChildren(x, y, width, height);
				// Zero-size layout passes are skipped.
				if (width <= 0 || height <= 0) return;

				// 文字列は占有領域の中央に配置、矢印は縦中央に配置
				var labelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mLabel);
				// Centres the text vertically, corrected by half the descent. With a height of 39
				// and a descent of 4, the top is (39 - 19 - 2) / 2 = 9.
				var labelRect = new Rectangle(TapMargin, (height - TextSize - mLabel.GetFontMetricDescent() / 2) / 2, labelWidth, TextSize);
				AbsoluteLayout.SetLayoutBounds(mLabel, labelRect);

				// 矢印は縦中央
				var iconRect = new Rectangle(labelRect.Right + 10, (height - IconSize) / 2, IconSize, IconSize);
				AbsoluteLayout.SetLayoutBounds(mIcon, iconRect);
			}
		}
	}
}
