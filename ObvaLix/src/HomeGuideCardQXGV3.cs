using DORDARIO_Lib;
using BraroVex;
using System;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{
	/// <summary>
	/// HOMEタブのガイドボタンのCardItem
	/// </summary>
	internal class HomeGuideCardQXGV3 : CardItem
	{
		/// <summary>
		/// Builds every element once; later lifecycle methods reach them through these fields, so
		/// they stay non-null until DisposeItem.
		/// </summary>
		public HomeGuideCardQXGV3( GarrezoAppPage owner, IWatchProvider watchProvider )
		{
			Owner = owner;
			mWatchProvider = watchProvider;

			// タブアイコン
			TabTitle = "cmn_st_navi_guide";
			TabTitleOffImage = "cmn_st_navi_guide_off";
			TabTitleWidth = 30;
			TabTitleHeight = 12;

			// Only used below to colour the balloon's connecting line.
			var theme = App.Model.AppTheme();
			SwipeAnimDuration = 500;
			PageShowAnimDuration = 900;
			PageHideAnimDuration = 300;

			//ウォッチのニックネーム（又はウォッチのモデル名）
			{
				var label = new DordarioLabel()
				{
					AutomationId = "ATLabel_Nickname",
					DesignFont = DordarioLabel.ROBOTO_REGULAR,
					Text = "",
					TextColor = WATCH_NAME_TEXT_COLOR,
					FontSize = 14,
					HorizontalTextAlignment = TextAlignment.Center,
				};
				mWatchNameLabel = label;
				Elements.Add( new CardItemElement()
				{
					View = mWatchNameLabel,
				} );
			}

			// 「コネクトアプリ入門ガイド」の白丸ボタン
			{
				mShowGuideButton = new HomeGuideUsageButton( AppResources.view_guide )
				{
					AutomationId = "ATButton_Guide",
					NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.Roboto
				};
				mShowGuideButton.Clicked += MShowGuideButton_Clicked;
				Elements.Add( new CardItemElement()
				{
					View = mShowGuideButton,
				} );
			}

			// 初めての接続準備案内のバルーン
			{
				mBalloonView = new DordarioBalloonView();
				Elements.Add( new CardItemElement()
				{
					View = mBalloonView,
				} );
			}
			{
				// The connect and disconnect pointers are stacked at the same bounds; the
				// transition code decides which one becomes visible by opacity.
				mPopConnectPointer = new DordarioImage()
				{
					Source = "cmn_st_figure_attention_connect",
				};
				Elements.Add( new CardItemElement()
				{
					View = mPopConnectPointer,
				} );
			}
			{
				mPopDisconnectPointer = new DordarioImage()
				{
					Source = "cmn_st_figure_attention_disconnect",
				};
				Elements.Add( new CardItemElement()
				{
					View = mPopDisconnectPointer,
				} );
			}
			{
				mPopLine = new DordarioAnimatableImage( 1, 74 )
				{
					BackgroundColor = theme.GetBackgroundColor( AppTheme.COLOR_GUIDE_BALLOON_TITLE ),
				};
				Elements.Add( new CardItemElement()
				{
					View = mPopLine,
				} );
			}
		}

		public override void OnAppearingStarted( bool isPageTransition = false )
		{
			Log.Debug( "", "HomeGuideCardQXGV3.OnAppearingStarted({0})", isPageTransition );
			base.OnAppearingStarted( isPageTransition );

			// The watch menu mode is switched here only on a page transition; otherwise
			// OnTransitionAnimationFinished sets it when the appearing animation ends.
			if( isPageTransition )
			{
				CardNavigation.WatchView.ChangeDordarioMenuMode( CurrentWatchMode );
			}

			if( CardNavigation is CardNavigationControlQXGV3 navigation )
			{
				navigation.IsVisibleNavigationBarBackground = false;
			}

			// Stays empty when there is no watch, so the label shows nothing instead of failing.
			string watchName = "";
			if( Watch is RegisteredWatch registeredWatch )
			{
				watchName = registeredWatch.NickName;
			}
			else if( Watch is ConnectingWatch connectingWatch )
			{
				watchName = connectingWatch.NickName;
			}
			else if( Watch != null )
			{
				watchName = WatchUtils.GetShortModelName( Watch.WatchModel );
			}
			mWatchNameLabel.Text = watchName;

			// 操作バルーン
			{
				string title;
				string message;

				// A connecting watch gets the short-press "cancel" hint; any other state,
				// including no watch, gets the hold-to-connect hint.
				if( Watch is ConnectingWatch )
				{
					title = AppResources.shortpress;
					message = AppResources.to_cancel_the_connection_please_press_connect_button;
				}
				else
				{
					title = AppResources.hold_3_s;
					message = AppResources.to_connect_please_push_this_button_on_the_watch;
				}

				mBalloonView.Title = title;
				mBalloonView.Message = message;
				// Needed after changing text so the balloon re-measures before the next layout
				// pass.
				mBalloonView.UpdateLayout();
			}
		}

		public override void LayoutContents( double parentWidth, double parentHeight )
		{
			base.LayoutContents( parentWidth, parentHeight );

			double watchWidth = CardNavigation.WatchView.BODY_WIDTH;
			double watchHeight = CardNavigation.WatchView.BODY_HEIGHT;

			double watchPosX = parentWidth / 2;
			double watchPosY;
			// On 4:3 screens the watch centre follows the card height (e.g. height 600 gives Y
			// 280); other screens use a fixed centre of 264.
			if( App.ScreenType == App.AppScreenType.ScreenType4_3 )
			{
				watchPosY = parentHeight / 2 - 20;
			}
			else
			{
				watchPosY = 264;
			}
			WatchBounds = new Rectangle(
				watchPosX - watchWidth / 2, watchPosY - watchHeight / 2,
				watchWidth, watchHeight );

			//ウォッチニックネーム
			{
				FindElement( mWatchNameLabel ).Bounds = new Rectangle(
					0, 72 + DordarioViewConstants.STATUS_BAR_HEIGHT,
					parentWidth, mWatchNameLabel.FontSize + 10 );
			}

			//バルーン
			{
				// A 260-wide balloon centred on the watch whose top is 116 below the watch
				// centre.
				var balloonBounds = new Rectangle(
					watchPosX - 130, watchPosY + 116,
					260, 78 );
				FindElement( mBalloonView ).Bounds = balloonBounds;
				// The line's bottom touches the balloon's top edge, 30 in from the balloon's left.
				var lineBounds = new Rectangle(
					balloonBounds.X + 30, balloonBounds.Y - mPopLine.DisplayingHeight,
					mPopLine.DisplayingWidth, mPopLine.DisplayingHeight );
				FindElement( mPopLine ).Bounds = lineBounds;
				// A 53x53 pointer whose centre sits on the line's top end (26.5 is half of 53), so
				// the line appears to come out of the pointer.
				var pointerBounds = new Rectangle(
					balloonBounds.X + 4, lineBounds.Y - 26.5,
					53, 53 );
				FindElement( mPopDisconnectPointer ).Bounds = pointerBounds;
				FindElement( mPopConnectPointer ).Bounds = pointerBounds;
			}

			// 「使いかた」ボタン
			{
				bool is16_9 = App.ScreenType == App.AppScreenType.ScreenType16_9;

				double buttonWidth = mShowGuideButton.Width;
				double buttonHeight = mShowGuideButton.Height;
				double buttonPosX = ( parentWidth - buttonWidth ) / 2;
				// Pinned above the tab bar with a 40 gap on 16:9 screens and 10 otherwise, less
				// the button's own bottom offset.
				double buttonPosY = parentHeight - CardNavigationControl.TAB_HEIGHT - ( is16_9 ? 40 : 10 ) - mShowGuideButton.OffsetBottom;
				FindElement( mShowGuideButton ).Bounds = new Rectangle(
					buttonPosX, buttonPosY,
					buttonWidth, buttonHeight );
			}
		}

		protected override void DisposeItem()
		{
			mWatchNameLabel = null;

			// Unhooked before the field is cleared so the handler no longer holds this card; base
			// runs last, after this card's fields are released.
			mShowGuideButton.Clicked -= MShowGuideButton_Clicked;
			mShowGuideButton = null;

			mBalloonView = null;
			mPopConnectPointer = null;
			mPopDisconnectPointer = null;
			mPopLine = null;

			base.DisposeItem();
		}

		public override void InitTransitionAnimations( bool willAppear, bool aAnimate )
		{
			base.InitTransitionAnimations( willAppear, aAnimate );

			// Both pointers are listed so the hidden one is also reset to 0 before any animation
			// starts.
			View[] details = new View[]
			{
				mWatchNameLabel,
				mShowGuideButton,
				mPopDisconnectPointer,
				mPopConnectPointer,
				mPopLine,
				mBalloonView,
			};

			if( willAppear )
			{
				foreach( View view in details )
				{
					view.Opacity = 0;
				}

				var casioGuideView = (WatchViewQXGV3)CardNavigation.WatchView;
				casioGuideView.FadeDordarioMenuMode4SwapCity( 0.0 );
				casioGuideView.Prepare4Transition( CurrentWatchMode );
				casioGuideView.FadeDordarioMenuMode( CurrentWatchMode, 1.0 );
				casioGuideView.Opacity = 1;

				// ウォッチニックネーム、「使いかた」ボタン
				{
					mWatchNameLabel.IsVisible = true;
					mShowGuideButton.IsVisible = true;
					// Timings are fractions of PageShowAnimDuration (900): name and button fade
					// over 0-400 ms, pointer 100-300 ms, line 300-700 ms, balloon 500-900 ms.
					var anim = new CardAnimation(
						0,
						400.0 / PageShowAnimDuration,
						( double value ) =>
						{
							mWatchNameLabel.Opacity = value;
							mShowGuideButton.Opacity = value;
						},
						0,
						1,
						Easing.Linear,
						null,
						() =>
						{
							mWatchNameLabel.Opacity = 1;
							mShowGuideButton.Opacity = 1;
						} );
					AddPageCardAnimation( anim );
				}

				// ポインタ
				{
					// Only the pointer matching the current state is animated; the other keeps the
					// opacity 0 set above.
					View popPointer = Watch is ConnectingWatch ? mPopDisconnectPointer : mPopConnectPointer;
					var anim = new CardAnimation(
						100.0 / PageShowAnimDuration,
						300.0 / PageShowAnimDuration,
						( double value ) =>
						{
							popPointer.Opacity = value;
							// Grows from 90% to full size while fading in.
							popPointer.Scale = 0.9 + 0.1 * Easing.CubicOut.Ease( value );
						},
						0,
						1,
						Easing.Linear,
						null,
						() =>
						{
							popPointer.Opacity = 1;
							popPointer.Scale = 1;
						} );
					AddPageCardAnimation( anim );
				}

				// ライン
				{
					// The line is revealed downward by clipping, starting from 10% of its height.
					double minimumHeight = mPopLine.Height * 0.1;

					mPopLine.ClippingRect = new Rectangle(
						0, 0, mPopLine.Width, minimumHeight );

					var anim = new CardAnimation(
						300.0 / PageShowAnimDuration,
						700.0 / PageShowAnimDuration,
						( height ) =>
						{
							// The line was set to opacity 0 above, so it is made visible on the
							// first frame of its reveal instead of being faded.
							if( mPopLine.Opacity <= 0 )
							{
								mPopLine.Opacity = 1;
							}
							mPopLine.ClippingRect = new Rectangle(
								0, 0, mPopLine.Width, height );
						},
						minimumHeight,
						mPopLine.Height,
						Easing.CubicOut,
						null,
						() =>
						{
							mPopLine.ClippingRect = new Rectangle(
								0, 0, mPopLine.Width, mPopLine.Height );
						} );
					AddPageCardAnimation( anim );
				}

				// バルーン
				{
					var anim = new CardAnimation(
						500.0 / PageShowAnimDuration,
						1.0,
						( double value ) =>
						{
							mBalloonView.Opacity = value;
						},
						0,
						1,
						Easing.Linear,
						null,
						() =>
						{
							mBalloonView.Opacity = 1;
						} );
					AddPageCardAnimation( anim );
				}
			}
			else
			{
				var anim = new CardAnimation(
					0.0,
					1.0,
					( double value ) =>
					{
						foreach( View view in details )
						{
							// Math.Min keeps views that are already dimmer from brightening while
							// everything fades out together.
							view.Opacity = Math.Min( view.Opacity, value );
						}
					},
					1,
					0,
					Easing.Linear,
					null,
					null );
				AddPageCardAnimation( anim );
			}
		}

		public override void OnTransitionAnimationFinished( bool willAppear )
		{
			base.OnTransitionAnimationFinished( willAppear );

			// The pointers are left out here; only the active one is forced below, so the inactive
			// one stays at 0.
			View[] details = new View[]
			{
				mWatchNameLabel,
				mShowGuideButton,
				mPopLine,
				mBalloonView,
			};
			View popPointer = Watch is ConnectingWatch ? mPopDisconnectPointer : mPopConnectPointer;

			if( willAppear )
			{
				foreach( View view in details )
				{
					view.Opacity = 1;
				}
				popPointer.Opacity = 1;
				popPointer.Scale = 1;
				// Removes any leftover clipping in case the reveal was cut short.
				mPopLine.ClippingRect = new Rectangle(
					0, 0, mPopLine.Width, mPopLine.Height );

				CardNavigation.WatchView.ChangeDordarioMenuMode( CurrentWatchMode );
			}
			else
			{
				foreach( View view in details )
				{
					view.Opacity = 0;
				}
				popPointer.Opacity = 0;
				popPointer.Scale = 1;
			}
		}


		private WatchView.WatchMode CurrentWatchMode
		{
			get
			{
				// Mirrors the balloon text choice: "Postconnect" while connecting, "Preconnect"
				// otherwise.
				if( Watch is ConnectingWatch )
				{
					return WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect;
				}
				else
				{
					return WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect;
				}
			}
		}

		private void MShowGuideButton_Clicked( object sender, EventArgs e )
		{
			var page = GuideCategoryPage.Create( Watch );
			Owner.Navigation.Push( page, true );
		}


		private readonly GarrezoAppPage Owner;

		private readonly IWatchProvider mWatchProvider;

		private IWatch Watch
		{
			get
			{
				// Null when there is no provider or no watch; callers treat null as "no watch".
				return mWatchProvider?.GetWatch();
			}
		}

		private DordarioLabel mWatchNameLabel;
		private static readonly Color WATCH_NAME_TEXT_COLOR = Color.FromRgb( 26, 26, 26 );

		private HomeGuideUsageButton mShowGuideButton;

		private DordarioBalloonView mBalloonView;
		private DordarioImage mPopConnectPointer;
		private DordarioImage mPopDisconnectPointer;
		private DordarioAnimatableImage mPopLine;
	}
}
