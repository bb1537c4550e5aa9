/*
 * Builds a popup for a newly found watch: a card with a close button, a title, a logo image and
 * the model name on top, and a register button below it. Subclasses, chosen by the static factory
 * from a watch model, override the logo, the model name and the logo's top margin. The card is
 * built only once both the show and hide event setters have been given handlers. Closing,
 * registering, pressing back or erasing the popup fades the card out, runs the base cancel or OK
 * action, and raises the hide-overlay event.
 */
using System;
using BraroVex;
using ObvaLix.Resx;
using DORDARIO_Lib;
using Xamarin.Forms;
using AdobeAnalytics;

namespace ObvaLix
{
    abstract class DetectWatchPopup : DordarioPopupBase
    {
        /// <summary>
        /// Image source for the logo. Subclasses override it per model.
        /// </summary>
        protected virtual string BrandLogName
        {
            get { return "cmn_gm_title_logo_pop"; }
        }

        /// <summary>
        /// Text shown under the logo. DoOK also passes it to analytics, so overriding it changes
        /// both the label and the reported value.
        /// </summary>
        protected virtual string ModelName
        {
            get { return WatchUtils.GetShortModelName(WatchConstants.WatchModel.QXSB1); }
        }

        /// <summary>
        /// Vertical gap in layout units between the title text and the logo image.
        /// </summary>
        protected virtual double TopMaginOfImage
        {
            get { return 50; }
        }

        /// <summary>
        /// Null until Update runs. The fade helpers and the close, OK and back handlers all act on
        /// it.
        /// </summary>
        private RelativeLayout mPopupLayout;

        public event EventHandler OnShowOverlay;
        /// <summary>
        /// Write-only property. Null clears every show handler, and any other value adds one. Each
        /// assignment made while both events have handlers calls Update, which builds a new card
        /// and adds it to Children.
        /// </summary>
        public EventHandler ShowEvent
        {
            set
            {
                if (value == null)
                {
                    OnShowOverlay = null;
                }
                else
                {
                    OnShowOverlay += value;
                }

                if (OnShowOverlay != null && OnHideOverlay != null)
                {
                    Update();
                }
            }
        }

        public event EventHandler OnHideOverlay;
        /// <summary>
        /// Mirror of ShowEvent for the hide handlers. Whichever of the two setters completes the
        /// pair triggers Update.
        /// </summary>
        public EventHandler HideEvent
        {
            set
            {
                if (value == null)
                {
                    OnHideOverlay = null;
                }
                else
                {
                    OnHideOverlay += value;
                }

                if (OnShowOverlay != null && OnHideOverlay != null)
                {
                    Update();
                }
            }
        }

        public DetectWatchPopup()
        {
            BackgroundColor = Color.FromUint(0x01000000);
        }

        /// <summary>
        /// Maps each listed model to its subclass. Unlisted values fall to the default, which gives
        /// the same subclass as the QXMZ1 case.
        /// </summary>
        public static DetectWatchPopup Create(WatchConstants.WatchModel aWatchModel)
        {
            switch (aWatchModel)
            {
                case WatchConstants.WatchModel.QXSB1:
                    return new DetectWatchPopupQXSB1();

                case WatchConstants.WatchModel.QXST8:
                    return new DetectWatchPopupQXST8();

                case WatchConstants.WatchModel.QXSA8:
                    return new DetectWatchPopupQXSA8();

                case WatchConstants.WatchModel.QXGX7:
                    return new DetectWatchPopupQXGX7();

                case WatchConstants.WatchModel.QXGV1:
                    return new DetectWatchPopupQXGV1();

                case WatchConstants.WatchModel.QXSV3:
                    return new DetectWatchPopupQXSV3();

                case WatchConstants.WatchModel.QXUS9:
                    return new DetectWatchPopupQXUS9();

                case WatchConstants.WatchModel.QXSH5:
                    return new DetectWatchPopupQXSH5();

                case WatchConstants.WatchModel.QXGY8:
                    return new DetectWatchPopupQXGY8();

                case WatchConstants.WatchModel.QXGV3:
                    return new DetectWatchPopupQXGV3();

                case WatchConstants.WatchModel.QXSQ9:
                    return new DetectWatchPopupQXSQ9();

                case WatchConstants.WatchModel.QXSL9:
                    return new DetectWatchPopupQXSL9();

                case WatchConstants.WatchModel.QXSD9:
                    return new DetectWatchPopupQXSD9();

                case WatchConstants.WatchModel.QXSN8:
                    return new DetectWatchPopupQXSN8();

                case WatchConstants.WatchModel.QXGN4:
                    return new DetectWatchPopupQXGN4();

                case WatchConstants.WatchModel.QXMZ1:
                    return new DetectWatchPopupQXMZ1();

                case WatchConstants.WatchModel.QXTF6:
                    return new DetectWatchPopupQXTF6();

                case WatchConstants.WatchModel.QXTF7:
                    return new DetectWatchPopupQXTF7();

                case WatchConstants.WatchModel.QXUN5:
                    return new DetectWatchPopupQXUN5();

                default:
                    //	デフォルト
                    return new DetectWatchPopupQXMZ1();
            }
        }

        /// <summary>
        /// Creates the controls, places them with RelativeLayout constraints, wires the button
        /// handlers, then fades the card in and raises the show-overlay event.
        /// </summary>
        void Update()
        {
            //	アプリのテーマ取得
            IDordarioTheme lAppTheme = App.Model.AppTheme();

            //	表示コンテンツ
            var lButtonOK = new DordarioImageButton
            {
                AutomationId = "ATButton_Close",
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                Padding = new Thickness(15, 15, 15, 15),
                Source = "cmn_btn_close.png"
            };

            // Only the top two corners are rounded. The bottom frame rounds only its bottom
            // corners, so the two frames stacked together read as one card.
            var mTopBoxFrame = new DordarioShapeView()
            {
                Shape = DordarioShapeView.ShapeType.RoundRect,
                BackgroundColor = lAppTheme.GetBackgroundColor(AppTheme.COLOR_POPUP),
                BorderWidth = 0,
                Corner = new[] { true, true, false, false },
                CornerRadius = 4
            };

            var lTitleText = new DordarioLabel
            {
                AutomationId = "ATLabel_Text",
                Margin = new Thickness(15, 0, 15, 0),
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = 12,
                LineSpacingExtra = 3f,
                Text = AppResources.a_new_watch_was_found
            };

            var lLogoImage = new DordarioImage
            {
                Margin = new Thickness(0, 0, 0, 0),
                HorizontalOptions = LayoutOptions.Center,
                Source = BrandLogName
            };

            var lModelText = new DordarioLabel
            {
                AutomationId = "ATLabel_ModelName",
                Margin = new Thickness(15, 0, 15, 0),
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = 15,
                Text = ModelName
            };

            var mBottomBoxFrame = new DordarioShapeView()
            {
                Shape = DordarioShapeView.ShapeType.RoundRect,
                BorderWidth = 0,
                Corner = new[] { false, false, true, true },
                CornerRadius = 4,
                BackgroundColor = Color.FromRgb(255, 255, 255)
            };

            var lRegisterButton = new DordarioImageButton
            {
                AutomationId = "ATButton_RegistWatch",
                BackgroundColor = lAppTheme.GetBackgroundColor(DordarioButton.ThemeKey),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Children = {
                    new DordarioLabel
                    {
                        AutomationId = "ATLabel_RegistWatch",
                        HeightRequest = 65,
                        WidthRequest = 250,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        FontSize = 14,
                        Text = AppResources.register_the_watch_to_the_app
                    }
                }
            };

            //	レイアウト
            mPopupLayout = new RelativeLayout();

            // The top frame is 250 wide and 200 tall. X centres it: with a parent width of 400, x
            // = 200 - 125 = 75. Y centres the 265 total height (200 top plus 65 bottom). On
            // Android with a height of 600, y = 300 - 132.5 = 167.5. On iOS, 20 is added to the
            // height first, which shifts the card down by 10.
            mPopupLayout.Children.Add(mTopBoxFrame,
                Constraint.RelativeToParent((p) => { return p.Width / 2 - 125; }),
                Constraint.RelativeToParent((p) => { return (p.Height + Device.OnPlatform(20, 0, 0)) / 2 - (265 / 2.0); }),
                Constraint.Constant(250),
                Constraint.Constant(200));

            // A 44x44 hit area. Its left edge sits 50 in from the frame's right edge, so it ends 6
            // inside it, and its top is 6 below the frame's top.
            mPopupLayout.Children.Add(lButtonOK,
                Constraint.RelativeToView(mTopBoxFrame, (relativeLayout, view) => { return view.X + view.Width - 50; }),
                Constraint.RelativeToView(mTopBoxFrame, (relativeLayout, view) => { return view.Y + 6; }),
                Constraint.Constant(44),
                Constraint.Constant(44));

            // Starts just under the close button and takes the top frame's width. The lambda
            // ignores its parent argument and reads the frame's width.
            mPopupLayout.Children.Add(lTitleText,
                Constraint.RelativeToView(mTopBoxFrame, (relativeLayout, view) => { return view.X; }),
                Constraint.RelativeToView(lButtonOK, (relativeLayout, view) => { return view.Y + view.Height; }),
                Constraint.RelativeToParent((p) => { return mTopBoxFrame.Width; }));

            // Each constraint in this chain depends on the one above it: title, then logo
            // (TopMaginOfImage below), then model text (30 below the logo).
            mPopupLayout.Children.Add(lLogoImage,
                Constraint.RelativeToView(mTopBoxFrame, (relativeLayout, view) => { return view.X; }),
                Constraint.RelativeToView(lTitleText, (relativeLayout, view) => { return view.Y + view.Height + TopMaginOfImage; }),
                Constraint.RelativeToParent((p) => { return mTopBoxFrame.Width; }));

            mPopupLayout.Children.Add(lModelText,
                Constraint.RelativeToView(mTopBoxFrame, (relativeLayout, view) => { return view.X; }),
                Constraint.RelativeToView(lLogoImage, (relativeLayout, view) => { return view.Y + view.Height + 30; }),
                Constraint.RelativeToParent((p) => { return mTopBoxFrame.Width; }));

            // Placed directly under the top frame at the same x and width, with a fixed height of
            // 65 that matches the 265 used in the centring.
            mPopupLayout.Children.Add(mBottomBoxFrame,
                Constraint.RelativeToView(mTopBoxFrame, (relativeLayout, view) => { return view.X; }),
                Constraint.RelativeToView(mTopBoxFrame, (relativeLayout, view) => { return view.Y + view.Height; }),
                Constraint.RelativeToParent((p) => { return mTopBoxFrame.Width; }),
                Constraint.Constant(65));

            // The register button exactly covers the bottom frame, so the whole lower strip is its
            // tap area.
            mPopupLayout.Children.Add(lRegisterButton,
                Constraint.RelativeToView(mBottomBoxFrame, (relativeLayout, view) => { return view.X; }),
                Constraint.RelativeToView(mBottomBoxFrame, (relativeLayout, view) => { return view.Y; }),
                Constraint.RelativeToParent((p) => { return mBottomBoxFrame.Width; }),
                Constraint.RelativeToParent((p) => { return mBottomBoxFrame.Height; }));

            // These are AbsoluteLayout attached properties. They take effect only if the popup's
            // parent layout is an AbsoluteLayout, where they centre the card proportionally at its
            // natural size.
            AbsoluteLayout.SetLayoutFlags(mPopupLayout, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(mPopupLayout, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            //	表示
            lButtonOK.Clicked += DoCancel;
            // Close maps to the cancel path and register maps to the OK path.
            lRegisterButton.Clicked += DoOK;

            lRegisterButton.IsVisible = true;
            lButtonOK.IsVisible = true;
            Children.Add(mPopupLayout);

            // Fading in runs before the show event, so listeners are notified as the card starts
            // to appear.
            ShowLayoutAnimation(mPopupLayout);
            ExecShowOverlay();
        }

        /// <summary>
        /// Fades the card out, runs the base cancel action, then raises the hide-overlay event.
        /// </summary>
        void DoCancel(object sender, EventArgs e)
        {
            HideLayoutAnimation(mPopupLayout);
            ExecCancel();
            ExecHideOverlay();
        }

        /// <summary>
        /// Records the connection in analytics before hiding the card, then runs the base OK action
        /// and raises the hide event.
        /// </summary>
        void DoOK(object sender, EventArgs e)
        {
            AdobeMobileAnalytics lAdobeInstance = AdobeMobileAnalytics.Instance;
            lAdobeInstance.ActionFirstClockConnection(ModelName);
            HideLayoutAnimation(mPopupLayout);
            ExecOk();
            ExecHideOverlay();
        }

        /// <summary>
        /// Fades to full opacity over 100 ms with linear easing. The null check is on the argument,
        /// but the animation targets mPopupLayout; every caller passes that same field.
        /// </summary>
        void ShowLayoutAnimation(View aLayout)
        {
            if (aLayout != null)
            {
                mPopupLayout.FadeTo(1.0, 100, Easing.Linear);
            }
        }

        /// <summary>
        /// Fades to zero opacity over 100 ms. Hiding the card this way leaves it in Children.
        /// </summary>
        void HideLayoutAnimation(View aLayout)
        {
            if (aLayout != null)
            {
                mPopupLayout.FadeTo(0.0, 100, Easing.Linear);
            }
        }

        /// <summary>
        /// Follows the same steps as DoCancel, so a hardware back press behaves like the close
        /// button.
        /// </summary>
        public override bool SendBackButtonPressed()
        {
            HideLayoutAnimation(mPopupLayout);
            ExecCancel();
            ExecHideOverlay();

            return false;
        }

        /// <summary>
        /// Raises the event with this popup as the sender and empty EventArgs. It does nothing when
        /// no handler is attached.
        /// </summary>
        public void ExecShowOverlay()
        {
            if (OnShowOverlay != null)
            {
                OnShowOverlay(this, new EventArgs());
            }
        }

        public void ExecHideOverlay()
        {
            if (OnHideOverlay != null)
            {
                OnHideOverlay(this, new EventArgs());
            }
        }

        /// <summary>
        /// Runs the base erase logic first, then raises the hide event, so listeners learn the
        /// popup is gone even when it is removed without a button press.
        /// </summary>
        protected override void ExecErased()
        {
            base.ExecErased();
            ExecHideOverlay();
        }
    }
}
