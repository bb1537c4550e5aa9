/*
 * Builds the home guide card for the QXTF6 watch: the watch name, a button that opens the guide,
 * and a balloon, line and pointer that annotate the watch body. Their content depends on whether
 * the provided watch is a ConnectingWatch. The constructor registers each view as a card element,
 * and OnAppearingStarted fills in the name and balloon text. LayoutContents positions everything
 * around a watch centred at 44% of the card height, and InitTransitionAnimations schedules fades
 * timed as fractions of PageShowAnimDuration. OnTransitionAnimationFinished snaps the views to
 * their final state, and DisposeItem detaches the button handler and releases the views.
 */
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;


namespace ObvaLix
{
    internal class HomeGuideCardQXTF6 : CardItem
    {
      /// <summary>
      /// Page whose Navigation receives the guide page when the button is clicked.
      /// </summary>
      readonly GarrezoAppPage Owner;
      readonly IWatchProvider mWatchProvider;


      static readonly Xamarin.Forms.Color WATCH_NAME_TEXT_COLOR = Xamarin.Forms.Color.White;


      DordarioLabel mWatchNameLabel;
      HomeGuideUsageButton mShowGuideButton;
      DordarioBalloonView mBalloonView;
      DordarioImage mPopConnectPointer;
      DordarioImage mPopDisconnectPointer;
      DordarioAnimatableImage mPopLine;


      /// <summary>
      /// 表示中のウォッチ。ウォッチがセレクトされていない場合はnull。
      /// </summary>
      IWatch Watch => mWatchProvider?.GetWatch();


      /// <summary>
      /// A connected watch selects the post-connect menu mode; anything else, including no watch,
      /// selects the pre-connect mode. The watch is read from the provider on each access, so the
      /// mode follows the current connection state.
      /// </summary>
      WatchView.WatchMode CurrentWatchMode => (Watch is ConnectingWatch) ?
        WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect : WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect;


      /// <summary>
      /// constructor
      /// </summary>
      public HomeGuideCardQXTF6(GarrezoAppPage owner, IWatchProvider watchProvider)
      {
        Owner = owner;
        mWatchProvider = watchProvider;

        TabTitle = Resx.AppResources.guide_a;

        DordarioTheme appTheme = App.Model.AppTheme();

        // PageShowAnimDuration of 1200 is the denominator for every appear timing in
        // InitTransitionAnimations, so changing it rescales all of those fractions.
        SwipeAnimDuration = 600; // ページ遷移時のスワイプアニメーション
        PageShowAnimDuration = 1200; // 表示時にページ内アニメーションで要する時間
        PageHideAnimDuration = 300; // 消失時にページ内アニメーションで要する時間

        // watch name for top page
        mWatchNameLabel = new DordarioLabel
        {
          AutomationId = "ATLabel_Nickname",
          Text = "",
          TextColor = WATCH_NAME_TEXT_COLOR,
          FontSize = 14,
          HorizontalTextAlignment = TextAlignment.Center,
        };

        Elements.Add(new CardItemElement { View = mWatchNameLabel });

        // show guideボタン
        mShowGuideButton = new HomeGuideUsageButton(Resx.AppResources.view_guide)
        {
          AutomationId = "ATButton_Guide"
        };
        // Unsubscribed in DisposeItem.
        mShowGuideButton.Clicked += MShowGuideButton_Clicked;

        Elements.Add(new CardItemElement { View = mShowGuideButton });

        // ポップバルーン
        mBalloonView = new DordarioBalloonView();

        Elements.Add(new CardItemElement { View = mBalloonView });

        // ポップ矢印(接続済みの場合は「CONNECT」部分、そうでない場合は「LIGHT」部分)
        mPopConnectPointer = new DordarioImage
        {
          Source = "cmn_figure_attention_connect_animetarget", //滑らかなアニメーションのため、このガイドでは付録の「cmn_s_figure_attention_connect」を使用しない
        };

        Elements.Add(new CardItemElement { View = mPopConnectPointer });

        mPopDisconnectPointer = new DordarioImage
        {
          Source = "cmn_st_figure_attention_disconnect", 
        };

        Elements.Add(new CardItemElement { View = mPopDisconnectPointer });

        // ポップ矢印のライン
        mPopLine = new DordarioAnimatableImage(1, 116)
        {
          BackgroundColor = appTheme.GetBackgroundColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE), 
        };

        Elements.Add(new CardItemElement { View = mPopLine });
      }


      public override void OnAppearingStarted(bool isPageTransition = false)
      {
        base.OnAppearingStarted(isPageTransition);

        // The watch view's menu mode is switched here only when the card appears through a page
        // transition; OnTransitionAnimationFinished also sets it once an appearing transition
        // completes.
        if(isPageTransition)
        {
          // 事前接続しているときと事前接続していない時とでウォッチの表示モードを切り替える
          CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
        }

        // ウォッチ名を変更する
        string watchNameStr = "";
        // A null watch leaves the name empty. Registered and connecting watches show their
        // nickname, and any other watch shows its short model name.
        if(Watch != null)
        {
          if(Watch is RegisteredWatch)
          {
            watchNameStr = ((RegisteredWatch)Watch).NickName;
          }
          else if((Watch is ConnectingWatch))
          {
            watchNameStr = ((ConnectingWatch)Watch).NickName;
          }
          else
          {
            watchNameStr = WatchUtils.GetShortModelName(Watch.WatchModel);
          }
        }

        mWatchNameLabel.Text = watchNameStr;

        // ポップバルーンを変更する
        string balloonTitle;
        string balloonMessage;
        string balloonAlterMessage;
        // A connected watch gets the shortpress disconnect hint with no alternative text. Any
        // other state, including no watch, gets the hold_15_s connect hint plus the
        // stopwatch/timer note as AlternativeMessage.
        if(Watch is ConnectingWatch)
        {
          balloonTitle = Resx.AppResources.shortpress;
          balloonMessage = Resx.AppResources.to_cancel_the_connection_please_press_connect_button;
          balloonAlterMessage = null;
        }
        else
        {
          balloonTitle = Resx.AppResources.hold_15_s;
          balloonMessage = Resx.AppResources.to_connect_please_push_this_button_on_the_watch;
          balloonAlterMessage = Resx.AppResources.since_the_watch_cannot_be_connected_while_the_stopwatch_or_timer_is_running;
        }
        mBalloonView.Title = balloonTitle;
        mBalloonView.Message = balloonMessage;
        mBalloonView.AlternativeMessage = balloonAlterMessage;
        mBalloonView.UpdateLayout();
      }


      public override void OnDisappearingStarted(bool isPageTransition)
      {
        // The balloon animation is stopped before the base handling runs;
        // OnTransitionAnimationFinished starts it again on the next appearance.
        mBalloonView.StopAnimation();

        base.OnDisappearingStarted(isPageTransition);
      }


      public override void LayoutContents(double parentWidth, double parentHeight)
      {
        base.LayoutContents(parentWidth, parentHeight);

        double watchWidth = CardNavigation.WatchView.BODY_WIDTH;
        double watchHeight = CardNavigation.WatchView.BODY_HEIGHT;
        double bodyCenterX = (parentWidth / 2);
        // The watch is centred horizontally and placed vertically at 44% of the card height; for a
        // 375×667 card that puts its centre at (187.5, 293.48).
        double bodyCenterY = (parentHeight * 0.44);
        WatchBounds = new Rectangle(
          bodyCenterX - (watchWidth / 2.0),
          bodyCenterY - (watchHeight / 2.0),
          watchWidth, watchHeight);

        // ウォッチ名テキスト
        FindElement(mWatchNameLabel).Bounds = new Rectangle(
          0, 72 + DordarioViewConstants.STATUS_BAR_HEIGHT, parentWidth, mWatchNameLabel.FontSize + 10);

        // ポップババルーン
        Rectangle popBalloonBounds = new Rectangle(bodyCenterX - 130, bodyCenterY + 116, 260, 78);
        // The balloon is 260×78, centred under the watch, with its top 116 below the watch centre.
        FindElement(mBalloonView).Bounds = popBalloonBounds;

        // ポップの線
        Rectangle popBalloonLineBounds = new Rectangle(bodyCenterX + 117 + 2.5, bodyCenterY, mPopLine.DisplayingWidth, mPopLine.DisplayingHeight);
        // The line starts at the height of the watch centre, 119.5 to the right of centre.
        FindElement(mPopLine).Bounds = popBalloonLineBounds;

        // ポップの矢印
        Rectangle popDisconnectPointerRect = new Rectangle(bodyCenterX + 117 - 26.5 + 3, bodyCenterY - 26.5, 53, 53);
        // The 53×53 disconnect pointer is centred on (centre X + 120, centre Y), next to the top
        // of the line.
        FindElement(mPopDisconnectPointer).Bounds = popDisconnectPointerRect;

        // The connect pointer is 60×60 at centre X + 90, with its top 146 above the balloon top,
        // which is 30 above the watch centre.
        Rectangle popConnectPointerRect = new Rectangle(bodyCenterX + 90, popBalloonBounds.Top - 146, 60, 60);
        FindElement(mPopConnectPointer).Bounds = popConnectPointerRect;

        // show guideボタン
        bool isFullScreenMode = (App.ScreenType == App.AppScreenType.ScreenType16_9);
        double wShowGuideButton = mShowGuideButton.Width;
        double hShowGuideButton = mShowGuideButton.Height;
        double xShowGuideButton = (parentWidth - wShowGuideButton) / 2;
        // The button is anchored above the tab bar with a clearance of 40 in 16:9 screen mode and
        // 10 otherwise, further raised by its OffsetBottom. Its current Width and Height are used
        // as they are.
        double yShowGuideButton = parentHeight - CardNavigationControl.TAB_HEIGHT - (isFullScreenMode ? 40 : 10) - mShowGuideButton.OffsetBottom;
        FindElement(mShowGuideButton).Bounds =
          new Rectangle(xShowGuideButton, yShowGuideButton, wShowGuideButton, hShowGuideButton);
      }


      protected override void DisposeItem()
      {
        mWatchNameLabel = null;

        // Removing the handler before dropping the button also removes the button's delegate
        // reference back to this card.
        mShowGuideButton.Clicked -= MShowGuideButton_Clicked;
        mShowGuideButton = null;

        mBalloonView = null;

        mPopConnectPointer = null;
        mPopDisconnectPointer = null;
        mPopLine = null;

        base.DisposeItem();
      }


      public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
      {
        base.InitTransitionAnimations(willAppear, aAnimate);

        View[] animationViews = new View[]
        {
          mWatchNameLabel,
          mShowGuideButton,
          mPopDisconnectPointer,
          mPopConnectPointer,
          mPopLine,
          mBalloonView
        };

        // アニメーションの初期化
        if(willAppear)
        {
          // ビュー表示前
          foreach(View view in animationViews)
          {
            // Every animated view starts hidden. Only one of the two pointers is faded in below,
            // so the other one stays at 0.
            view.Opacity = 0;
          }

          WatchView watchView = CardNavigation.WatchView;
          watchView.Prepare4Transition(CurrentWatchMode); 

          {// CASIOメニュー表示の変更
            // Times are fractions of PageShowAnimDuration; with 1200, the span 0–400 ms becomes 0
            // to 0.333.
            CardAnimation anim = new CardAnimation(0, 400.0 / PageShowAnimDuration, 
              (double aLinearValue)=>
              {
                watchView.FadeDordarioMenuMode(CurrentWatchMode, aLinearValue);
              },
              0, 1, Easing.Linear);

            AddPageCardAnimation(anim);
          }

          // Only the pointer for the current connection state is faded in. The disconnect pointer
          // fades over 500–900 ms (0.417–0.75), and the connect pointer over 0–800 ms (0–0.667).
          if(Watch is ConnectingWatch)
          {// 切断用インジケータ
            CardAnimation anim = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, 
              (double aLinearValue)=>
              {
                mPopDisconnectPointer.Opacity = aLinearValue;
              },
              0, 1, Easing.Linear);

            AddPageCardAnimation(anim);
          }
          else
          {// 接続用インジケータ
            CardAnimation anim = new CardAnimation(0, 800.0 / PageShowAnimDuration, 
            (double aLinearValue)=>
              {
                mPopConnectPointer.Opacity = aLinearValue;
              },
              0, 1, Easing.Linear);

            AddPageCardAnimation(anim);
          }

          {// ウォッチ名，ショーガイドボタン
            mWatchNameLabel.IsVisible = true;
            mShowGuideButton.IsVisible = true;

            // The final callback sets both opacities to exactly 1, the value the interpolation
            // ends at.
            CardAnimation anim = new CardAnimation(0, 400.0 / PageShowAnimDuration, 
              (double aLinearValue)=>
              {
                mWatchNameLabel.Opacity = aLinearValue;
                mShowGuideButton.Opacity = aLinearValue;
              },
              0, 1, Easing.Linear, null,
              ()=>
              {
                mWatchNameLabel.Opacity = 1;
                mShowGuideButton.Opacity = 1;
              });

            AddPageCardAnimation(anim);
          }

          {// ライン
            CardAnimation anim = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, 
              (double aLinearValue)=>
              {
                mPopLine.Opacity = aLinearValue;
              },
              0, 1, Easing.Linear, null,
              ()=>
              {
                mPopLine.Opacity = 1;
              });

            AddPageCardAnimation(anim);
          }

          {// ライン深化アニメーション
            double yTop = mPopLine.Height * 0.1;

            mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, yTop);

            CardAnimation anim = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, 
              (double aLinearValue)=>
              {
                mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, aLinearValue);
              },
              yTop, mPopLine.Height, Easing.CubicOut, null,
              ()=>
              {
                mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, mPopLine.Height);
              });

            AddPageCardAnimation(anim);
          }

          {// ポップバルーン
            // The balloon fades in last, over 800–1200 ms, ending at fraction 1.0.
            CardAnimation anim = new CardAnimation(800.0 / PageShowAnimDuration, 1200.0 / PageShowAnimDuration, 
              (double aLinearValue)=>
              {
                mBalloonView.Opacity = aLinearValue;
              },
              0, 1, Easing.Linear, null,
              ()=>
              {
                mBalloonView.Opacity = 1;
              });

            AddPageCardAnimation(anim);
          }
        }
        else
        {
          // このページの消失時
          CardAnimation anim = new CardAnimation(0, 1, 
            (double aLinearValue)=>
            {
              // Taking the minimum with the falling value means no view brightens during the hide.
              // A view already at 0.3 stays there until the value drops below 0.3, and the unused
              // pointer stays at 0.
              foreach(View view in animationViews)
              {
                view.Opacity = System.Math.Min(view.Opacity, aLinearValue);
              }
            },
            1, 0, Easing.Linear);

          AddPageCardAnimation(anim);
        }
      }


      public override void OnTransitionAnimationFinished(bool willAppear)
      {
        base.OnTransitionAnimationFinished(willAppear);

        View [] viewsToShow = new View [] 
        {
          mWatchNameLabel,
          mShowGuideButton,
          mPopLine,
          mBalloonView,
        };
        // Only the pointer that matches the current connection state is set here; the other keeps
        // whatever opacity it already has.
        DordarioImage visibleConnectionPointer = ((Watch is ConnectingWatch) ? mPopDisconnectPointer : mPopConnectPointer);

        if(willAppear)
        {
          foreach(View view in viewsToShow)
          {
            view.Opacity = 1;
          }
          visibleConnectionPointer.Opacity = 1;

          // Resets the clip to the full line height regardless of how far the clip animation
          // progressed.
          mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, mPopLine.Height);

          // The balloon animation starts only once the appear transition has finished;
          // OnDisappearingStarted stops it.
          mBalloonView.StartAnimationIfNecessary();

          CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
        }
        else
        {
          foreach(View view in viewsToShow)
          {
            view.Opacity = 0;
          }
          visibleConnectionPointer.Opacity = 0;
        }
      }


      /// <summary>
      /// [SHOW GUIDE]ボタンを押したとき
      /// </summary>
      void MShowGuideButton_Clicked(object sender, System.EventArgs e)
      {
        // Watch is read at click time, may be null when no watch is selected, and is passed as is
        // to GuideCategoryPage.Create.
        Owner.Navigation.Push(GuideCategoryPage.Create(Watch));
      }
    }
}
