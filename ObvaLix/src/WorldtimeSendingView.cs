/*
 * Plays a two-phase "sending" overlay on top of a world-time map. StartView crossfades from a
 * static map cover to the live map view, places a marker at the source city, and fades in the
 * date, the clock and a wait message. FinishView and the end of that first animation meet through
 * mWaitFinishAnimation, and whichever of the two comes second starts FinishAnimation.
 * FinishAnimation moves the map to the destination city, swaps the marker label, rolls the date
 * and clock to the destination time, and shows the "set" message before calling the caller's
 * finish action. The constructor must run first, because MakeSendView builds every view the
 * animations touch.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    class WorldtimeSendingView : ContentView, IDisposable
    {
        /// <summary>
        /// Page that runs both animations; its State also decides whether FinishAnimation runs at
        /// all.
        /// </summary>
        readonly DordarioContentPage mOwner;
        readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);
        readonly LocationManager mLocationManager = LocationManager.Instance;
        View mMapImage;
        /// <summary>
        /// Four corner images placed around the marker, rotated 0, 90, 180 and 270 degrees in
        /// MakeSendView. Both animations move each one along its own diagonal.
        /// </summary>
        DordarioImage[] mMapTargetImage = new DordarioImage[4];
        DordarioDateView mDateView;
        DordarioDigitalClockView mClockView;
        DordarioLabel mSendingMessageLabel;
        DordarioLabel mSentMessageLabel;
        AnimLoadingView mLoadingView;
        Layout mDateTimeLayout;
        AbsoluteLayout mMapPoint;
        DordarioLabel mMapPointLabel;
        View mCoverView;
        /// <summary>
        /// These three base pieces are created only when the theme supplies both a left and a right
        /// base image. Otherwise all three stay null, so every use checks mMapPointLabelBaseLeft
        /// first.
        /// </summary>
        Image mMapPointLabelBaseLeft;
        Image mMapPointLabelBaseRight;
        BoxView mMapPointLabelBaseCenter;
        /// <summary>
        /// Point.Zero means the marker has not been placed yet. The first frame of StartView's
        /// crossfade fills it in once, and FinishAnimation reuses it when it re-places the label.
        /// </summary>
        Point mCityCoord = Point.Zero;
        IWorldtimeMapView mMapView;
        float mVerticalOffset;
        bool mIsChina;

        readonly City mFromCity;
        readonly bool mIsFromPointerVisible;
        readonly City mToCity;
        Action mFinishAction;
        /// <summary>
        /// Handshake flag shared by StartView's end action and FinishView. The first of the two to
        /// run only sets it, and the second calls FinishAnimation. Nothing resets it, so it assumes
        /// one StartView/FinishView pair per instance.
        /// </summary>
        bool mWaitFinishAnimation;

        /// <summary>
        /// Set to false when StartView begins and to true when its animation ends.
        /// </summary>
        public bool IsSendingAnimationFinished { get; private set; }

        public WorldtimeSendingView(DordarioContentPage owner,
                                    View mapCoverView,
                                    City fromCity,
                                    bool isFromPointerVisible,
                                    City toCity,
                                    bool isChina)
        {
            mOwner = owner;
            mFromCity = fromCity;
            mIsFromPointerVisible = isFromPointerVisible;
            mToCity = toCity;
            mMapImage = mapCoverView;
            mIsChina = isChina;

            // MakeSendView assigns all the view fields, so it must run before the opacity and time
            // setup below.
            Content = MakeSendView();

            // The date and clock start at the source city's time. FinishAnimation later rolls them
            // toward the destination time.
            DateTime time = mFromCity.CityTimeInfo.DateTime;
            mDateView.Update(time);
            mClockView.Update(time);
            // The wait message starts hidden and 10 units up; StartView fades it in and slides it
            // down to 0.
            mSendingMessageLabel.Opacity = 0;
            mSendingMessageLabel.TranslationY = -10;
            mSentMessageLabel.Opacity = 0;
            mSentMessageLabel.TranslationY = -10;
            mDateTimeLayout.Opacity = 0;
            mMapPoint.Opacity = 0;
            mMapPointLabel.Opacity = 0;
            mCoverView.Opacity = 0;
            if (mMapPointLabelBaseLeft != null)
            {
                mMapPointLabelBaseLeft.Opacity = 0;
                mMapPointLabelBaseRight.Opacity = 0;
                mMapPointLabelBaseCenter.Opacity = 0;
            }

            // Only the loading dial is visible at first; every other overlay element fades in from
            // StartView.
            mLoadingView.Opacity = 1;
        }


        public void Dispose()
        {
            // Null-conditional because FinishAnimation's end action sets mLoadingView to null.
            mLoadingView?.AbortAnimation();
            mMapImage = null;
        }

        public void StartView(long startOffset, IWorldtimeMapView mapView, float verticalOffset)
        {
            IsSendingAnimationFinished = false;
            mMapView = mapView;
            mVerticalOffset = verticalOffset;

            // Phases that have already elapsed are skipped by shifting every offset back by delay,
            // capped at 1000. Example: startOffset 400 gives a total of 2900, with the crossfade
            // at 600 and the texts at 1400. A startOffset of 1500 is capped to 1000, giving a
            // total of 2300, with the crossfade at 0 and the texts at 800.
            long delay = Math.Min(startOffset, 1000);
            uint duration = (uint)(3300 - delay);

            mLoadingView.StartAnimation();
            Animation animation = new Animation();

            // Used for its Width and Opacity; the cast assumes the map view is a View.
            View mapViewView = mMapView as View;
            double alpha = App.Model.AppTheme().GetSize(AppTheme.SIZE_WORLD_LOADING_COVER_ALPHA);

            AnimUtils.AddAnimation(animation, new Action<double>((v) => {
                // The marker position is worked out on the first frame rather than in StartView,
                // so it uses the map view's Width at that moment.
                if (mCityCoord == Xamarin.Forms.Point.Zero)
                {
                    // With the source pointer hidden, or city number 0, the marker goes to a fixed
                    // spot: horizontally centred and 120 units down. Otherwise it follows the map
                    // view's LastMovedCoord.
                    if (!mIsFromPointerVisible || mFromCity.CityNo == 0)
                    {
                        mCityCoord = new Point(mapViewView.Width / 2, 120);
                        LayoutMapPoint(mCityCoord);
                    }
                    else
                    {
                        mCityCoord = mMapView.LastMovedCoord;
                        LayoutMapPoint(mCityCoord);
                    }
                }
                // Crossfade: the static cover fades out while the live map fades in. The tint
                // cover only reaches the theme's alpha, not full opacity.
                mCoverView.Opacity = v * alpha;
                mMapImage.Opacity = 1 - v;
                mapViewView.Opacity = v;
            }), 
            duration, 1000 - delay, 600, 0, 1, Easing.Linear);
            // The source city's label and its base pieces appear only when the source pointer is
            // visible. The marker, date, clock and wait message fade in either way.
            AnimUtils.AddAnimation(animation, new Action<double>((v) => {
                mDateTimeLayout.Opacity = v;
                mMapPoint.Opacity = v;
                if (mIsFromPointerVisible)
                {
                    mMapPointLabel.Opacity = v;
                    if (mMapPointLabelBaseLeft != null)
                    {
                        mMapPointLabelBaseLeft.Opacity = v;
                        mMapPointLabelBaseRight.Opacity = v;
                        mMapPointLabelBaseCenter.Opacity = v;
                    }
                }
                mSendingMessageLabel.Opacity = v;
            }), 
            duration, 1800 - delay, 300, 0, 1, Easing.Linear);
            AnimUtils.AddAnimation(animation, new Action<double>((v) => {
                // Slides the wait message from -10 to 0 with an ease-out, alongside its fade-in.
                mSendingMessageLabel.TranslationY = -10 * (1 - v);
            }), 
            duration, 1800 - delay, 300, 0, 1, Easing.CubicOut);

            // If FinishView has already run, the finish phase starts at once. Otherwise the flag
            // is left set so that FinishView starts it.
            Action endAction = () => {
                IsSendingAnimationFinished = true;
                if (mWaitFinishAnimation)
                {
                    FinishAnimation();
                }
                else
                {
                    mWaitFinishAnimation = true;
                }
            };
            mOwner.StartAnimation(animation, duration, null, endAction, 20);
        }

        public void FinishView(Action finish)
        {
            // The action is stored before the handshake, so it is already in place when
            // FinishAnimation's end action invokes it.
            mFinishAction = finish;
            if (mWaitFinishAnimation)
            {
                FinishAnimation();
            }
            else
            {
                mWaitFinishAnimation = true;
            }
        }

        private void FinishAnimation()
        {
            // If the page is not in the Appeared state, nothing animates and the stored finish
            // action is never invoked.
            if (mOwner.State != DordarioContentPage.PageState.Appeared)
            {
                return;
            }

            Animation animation = new Animation();
            // Over the first 300, each corner image moves 0 to 5 units outward along its diagonal.
            // Index 0 goes right and up, 1 right and down, 2 left and down, 3 left and up. The
            // segment at 2000 brings them back.
            AnimUtils.AddAnimation(animation, new Action<double>((v) => {
                mMapTargetImage[0].TranslationX = v;
                mMapTargetImage[0].TranslationY = -v;
                mMapTargetImage[1].TranslationX = v;
                mMapTargetImage[1].TranslationY = v;
                mMapTargetImage[2].TranslationX = -v;
                mMapTargetImage[2].TranslationY = v;
                mMapTargetImage[3].TranslationX = -v;
                mMapTargetImage[3].TranslationY = -v;
            }), 
            7400, 0, 300, 0, 5, Easing.CubicOut);
            bool mapAnimStarted = false;
            // The local flag makes the map move start only on the first frame of this segment, at
            // offset 400.
            AnimUtils.AddAnimation(animation, new Action<double>((v) => {
                if (!mapAnimStarted)
                {
                    mapAnimStarted = true;
                    // DST is set on the object from mToCity.Clone, not on mToCity itself. Its time
                    // zone is then passed to MoveTo.
                    City toCity = mToCity.Clone;
                    toCity.DstSetting = CityConstants.DstSetting.DST;
                    double latitude;
                    double longitude;
                    // City number 0 has no coordinates of its own here, so the map's default
                    // latitude and longitude are used.
                    if (toCity.CityNo == 0)
                    {
                        latitude = WorldtimePage.MAP_DEFAULT_LATITUDE;
                        longitude = WorldtimePage.MAP_DEFAULT_LONGITUDE;
                    }
                    else
                    {
                        latitude = toCity.Latitude;
                        longitude = toCity.Longitude;
                    }

                    mMapView.MoveTo(latitude, longitude, mVerticalOffset, true, 1300, toCity.CityTimeInfo.TimeZone);

                }
                // Values run from 1 to 0, fading the wait message out while it slides down from 0
                // to 10.
                mSendingMessageLabel.Opacity = v;
            }), 
            7400, 400, 900, 1, 0, Easing.Linear);
            AnimUtils.AddAnimation(animation, new Action<double>((v) => {
                mSendingMessageLabel.TranslationY = v;
            }), 
            7400, 400, 900, 0, 10, Easing.CubicOut);
            AnimUtils.AddAnimation(animation, new Action<double>((v) => {
                // The source city label and its base fade out between 400 and 700.
                mMapPointLabel.Opacity = v;
                if (mMapPointLabelBaseLeft != null)
                {
                    mMapPointLabelBaseLeft.Opacity = v;
                    mMapPointLabelBaseRight.Opacity = v;
                    mMapPointLabelBaseCenter.Opacity = v;
                }
            }), 
            7400, 400, 300, 1, 0, Easing.Linear);
            // For destination city number 0 the label stays hidden. Otherwise, at 1700 the label
            // text becomes the destination name and is re-laid out at the same coordinate, since
            // its width changes. It then fades back in.
            if (mToCity.CityNo != 0)
            {
                bool setCityName = false;
                AnimUtils.AddAnimation(animation, new Action<double>((v) => {
                    if (!setCityName)
                    {
                        setCityName = true;
                        mMapPointLabel.Text = mToCity.CityName;
                        LayoutMapPoint(mCityCoord);
                    }
                    mMapPointLabel.Opacity = v;
                    if (mMapPointLabelBaseLeft != null)
                    {
                        mMapPointLabelBaseLeft.Opacity = v;
                        mMapPointLabelBaseRight.Opacity = v;
                        mMapPointLabelBaseCenter.Opacity = v;
                    }
                }), 
                7400, 1700, 300, 0, 1, Easing.Linear);
            }

            DateTime from = mFromCity.CityTimeInfo.DateTime;
            DateTime to = mToCity.CityTimeInfo.DateTime;
            // The span is taken once, but each frame adds a fraction of it to the source city's
            // current time, so the clock keeps ticking during the roll. Example: source 10:00 and
            // destination 19:00 give a 9-hour span; at v = 0.5 the display shows the source time
            // plus 4.5 hours.
            TimeSpan javaSpan = to - from;
            AnimUtils.AddAnimation(animation, new Action<double>((v) => {
                DateTime current = mFromCity.CityTimeInfo.DateTime;
                double toHours = javaSpan.TotalHours * v;
                DateTime target = current.AddHours(toHours);
                mDateView.Update(target);
                mClockView.Update(target);
            }), 
            7400, 2000, 500, 0, 1, Easing.Linear);

            // Reverse of the first segment: the corner images move from 5 back to 0, closing in on
            // the marker.
            AnimUtils.AddAnimation(animation, new Action<double>((v) => {
                mMapTargetImage[0].TranslationX = v;
                mMapTargetImage[0].TranslationY = -v;
                mMapTargetImage[1].TranslationX = v;
                mMapTargetImage[1].TranslationY = v;
                mMapTargetImage[2].TranslationX = -v;
                mMapTargetImage[2].TranslationY = v;
                mMapTargetImage[3].TranslationX = -v;
                mMapTargetImage[3].TranslationY = -v;
            }), 
            7400, 2000, 300, 5, 0, Easing.CubicOut);
            // The loading dial fades out while it grows from 1 to 4 times its size, both between
            // 2000 and 2500.
            AnimUtils.AddAnimation(animation, new Action<double>((v) => { 
                mLoadingView.Opacity = v; 
            }), 
            7400, 2000, 500, 1, 0, Easing.Linear);
            AnimUtils.AddAnimation(animation, new Action<double>((v) => { 
                mLoadingView.Scale = v; 
            }), 
            7400, 2000, 500, 1, 4, Easing.CubicIn);

            // The "set" message fades in and slides from -10 to 0, mirroring how the wait message
            // entered.
            AnimUtils.AddAnimation(animation, new Action<double>((v) => {
                mSentMessageLabel.Opacity = v;
            }), 
            7400, 3000, 300, 0, 1, Easing.Linear);
            AnimUtils.AddAnimation(animation, new Action<double>((v) => {
                mSentMessageLabel.TranslationY = v;
            }), 
            7400, 3000, 300, -10, 0, Easing.CubicOut);

            // Stops the dial and drops the reference, then runs the caller's action if one was
            // given to FinishView.
            Action endAction = () => {
                AbsoluteLayout mainLayout = (AbsoluteLayout)Content;
                mLoadingView.AbortAnimation();
                mLoadingView = null;
                mFinishAction?.Invoke();
            };
            mOwner.StartAnimation(animation, 7400, null, endAction, 20);
        }

        /// <summary>
        /// Stacks, bottom to top: the full-size tint cover, the marker group, the label base
        /// pieces, the city label, the date/clock column and the two bottom messages. Sizes here
        /// are absolute units, and the positions of the centred items are proportional.
        /// </summary>
        private Layout<View> MakeSendView()
        {
            DordarioTheme theme = App.Model.AppTheme();

            string mapImageName;
            string pointerImageName;
            // The China case uses fixed image names; otherwise both images come from the theme.
            if (mIsChina)
            {
                mapImageName = "cmn_st_figure_map_select";
                pointerImageName = "cmn_st_figure_map_select_loading_dial";
            }
            else
            {
                mapImageName = theme.GetImageString(AppTheme.IMAGE_WORLD_SELECT_BASE);
                pointerImageName = theme.GetImageString(AppTheme.IMAGE_WORLD_LOADING_DIAL);
            }

            mCoverView = new BoxView
            {
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_WORLD_LOADING_COVER),
            };
            AbsoluteLayout.SetLayoutFlags(mCoverView, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(mCoverView, new Rectangle(0, 0, 1, 1));

            mMapPoint = new AbsoluteLayout();
            DordarioImage pointImage = new DordarioImage
            {
                Source = mapImageName,
            };
            AbsoluteLayout.SetLayoutFlags(pointImage, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(pointImage, new Rectangle(0.5, 0.5, 50, 50));
            mMapPoint.Children.Add(pointImage);

            // Four copies of one corner image, each turned a further 90 degrees, sit on top of the
            // marker. The animations then spread them apart.
            for (int i = 0; i < 4; i++)
            {
                mMapTargetImage[i] = new DordarioImage
                {
                    Source = "cmn_figure_map_select_target",
                    Rotation = i * 90,
                };
                AbsoluteLayout.SetLayoutFlags(mMapTargetImage[i], AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(mMapTargetImage[i], new Rectangle(0.5, 0.5, 50, 50));
                mMapPoint.Children.Add(mMapTargetImage[i]);
            }

            var cityImage = new DordarioImage
            {
                Source = "cmn_figure_map_select_center",
            };
            AbsoluteLayout.SetLayoutFlags(cityImage, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(cityImage, new Rectangle(0.5, 0.5, 50, 50));
            mMapPoint.Children.Add(cityImage);

            mLoadingView = new AnimLoadingView();
            AbsoluteLayout.SetLayoutFlags(mLoadingView, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(mLoadingView, new Rectangle(0.5, 0.5, 86, 86));
            mLoadingView.Initialize(pointerImageName, 86, 86);
            mMapPoint.Children.Add(mLoadingView);

            // The label starts with the source city name only when the source pointer is visible.
            // An empty label makes LayoutMapPoint give the base pieces zero width.
            mMapPointLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_MapPoint",
                Text = mIsFromPointerVisible ? mFromCity.CityName : "",
                DesignFont = theme.GetDesignFont(AppTheme.FONT_WORLD_CITY_NAME),
            };
            mMapPointLabel.FontSize = theme.GetSize(AppTheme.SIZE_WORLD_SELECTED_CITY_NAME);
            mMapPointLabel.TextColor = theme.GetTextColor(AppTheme.COLOR_WORLD_MAP_SELECTED_CITY);
            string leftName = theme.GetImageString(AppTheme.IMAGE_WORLD_CITY_NAME_BASE_LEFT);
            string rightName = theme.GetImageString(AppTheme.IMAGE_WORLD_CITY_NAME_BASE_RIGHT);
            // The base is three pieces: fixed 7-wide left and right ends and a centre strip as
            // wide as the measured label text. All are 15 units high. LayoutMapPoint sets their
            // real positions later.
            if (!string.IsNullOrEmpty(rightName) && !string.IsNullOrEmpty(leftName))
            {
                double width = 7;
                double height = 7 + 8;
                double centerWidth = mUtil.GetMeasureText(mMapPointLabel);
                mMapPointLabelBaseLeft = new Image
                {
                    Source = leftName,
                    Aspect = Aspect.Fill,
                    Opacity = 0,
                };
                AbsoluteLayout.SetLayoutBounds(mMapPointLabelBaseLeft, new Rectangle(0, 0, width, height));
                mMapPointLabelBaseCenter = new BoxView
                {
                    InputTransparent = true,
                    BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_WORLD_MAP_SELECTED_CITY_BASE),
                    Opacity = 0,
                };
                AbsoluteLayout.SetLayoutBounds(mMapPointLabelBaseCenter, new Rectangle(0, 0, centerWidth, height));
                mMapPointLabelBaseRight = new Image
                {
                    Source = rightName,
                    Aspect = Aspect.Fill,
                    Opacity = 0,
                };
                AbsoluteLayout.SetLayoutBounds(mMapPointLabelBaseRight, new Rectangle(0, 0, width, height));
            }

            mDateView = new DordarioDateView
            {
                AutomationId = "ATLabel_Date",
                DesignFont = theme.GetDesignFont(AppTheme.FONT_WORLD_SENDING_DATE),
                FontSize = 15,
                TextColor = theme.GetTextColor(AppTheme.COLOR_WORLD_SENDING_TEXT),
                HorizontalOptions = LayoutOptions.Center,
            };

            mClockView = new DordarioDigitalClockView
            {
                AutomationId = "ATLabel_Clock",
                DesignFont = theme.GetDesignFont(AppTheme.FONT_WORLD_SENDING_TIME),
                FontSize = theme.GetSize(AppTheme.SIZE_WORLD_SENDING_TIME),
                IsSecondTimeVisible = false,
                TextColor = theme.GetTextColor(AppTheme.COLOR_WORLD_SENDING_TEXT),
            };

            mDateTimeLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 10,
                Children =
                {
                    mDateView, mClockView,
                },
            };
            AbsoluteLayout.SetLayoutFlags(mDateTimeLayout, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(mDateTimeLayout, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // The 160 bottom margin lifts both messages above the bottom edge of the overlay. The
            // two messages share the same spot and are switched by opacity.
            mSendingMessageLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Wait",
                FontSize = 13,
                TextColor = theme.GetTextColor(AppTheme.COLOR_WORLD_SENDING_TEXT),
                HorizontalOptions = LayoutOptions.Center,
                Text = Resx.AppResources.please_wait,
                Margin = new Thickness(0, 0, 0, 160),
                Opacity = 0,
            };
            AbsoluteLayout.SetLayoutFlags(mSendingMessageLabel, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(mSendingMessageLabel, new Rectangle(0.5, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            mSentMessageLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Set",
                FontSize = 13,
                TextColor = theme.GetTextColor(AppTheme.COLOR_WORLD_SENDING_TEXT),
                HorizontalOptions = LayoutOptions.Center,
                Text = Resx.AppResources.world_time_was_set,
                Margin = new Thickness(0, 0, 0, 160),
            };
            AbsoluteLayout.SetLayoutFlags(mSentMessageLabel, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(mSentMessageLabel, new Rectangle(0.5, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var mainLayout = new AbsoluteLayout
            {
                BackgroundColor = Color.Transparent,
                Children =
                {
                    mCoverView,
                    mMapPoint,
                    mMapPointLabel,
                    mDateTimeLayout,
                    mSendingMessageLabel,
                    mSentMessageLabel,
                },
            };
            // Each Insert at index 2 pushes the previous one up. The final order is cover, marker,
            // centre, right, left, then the label, so the base is drawn below the label text.
            if (mMapPointLabelBaseLeft != null)
            {
                mainLayout.Children.Insert(2, mMapPointLabelBaseLeft);
                mainLayout.Children.Insert(2, mMapPointLabelBaseRight);
                mainLayout.Children.Insert(2, mMapPointLabelBaseCenter);
            }
            AbsoluteLayout.SetLayoutFlags(mainLayout, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(mainLayout, new Rectangle(0, 0, 1, 1));

            return mainLayout;
        }

        /// <summary>
        /// Centres the 72x72 marker group on the coordinate. It also centres the label
        /// horizontally, with its top 43 units above the coordinate, and wraps the base pieces
        /// around the label.
        /// </summary>
        private void LayoutMapPoint(Point aPosCityCoord)
        {
            AbsoluteLayout.SetLayoutFlags(mMapPoint, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mMapPoint, new Rectangle(aPosCityCoord.X - 36, aPosCityCoord.Y - 36, 72, 72));

            // Measured text width, so this must run again whenever the label text changes.
            double labelWidth = mUtil.GetMeasureText(mMapPointLabel);
            AbsoluteLayout.SetLayoutFlags(mMapPointLabel, AbsoluteLayoutFlags.None);
            Rectangle rect = new Rectangle(aPosCityCoord.X - labelWidth / 2,
                                                  aPosCityCoord.Y - 43,
                                                  AbsoluteLayout.AutoSize,
                                                  AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutBounds(mMapPointLabel, rect);

            if (mMapPointLabelBaseLeft != null)
            {
                // On Android the centre strip is 2 units wider and shifted 1 unit left,
                // overlapping each end piece by 1 unit. Example with labelWidth 60 and x = X-38:
                // left spans X-38 to X-31, centre X-32 to X+30, right X+30 to X+37.
                double adjust = 0;
                if (Device.RuntimePlatform == Device.Android)
                {
                    adjust = 1;
                }

                double leftWidth = 7;
                double rightWidth = 7;
                double centerWidth = labelWidth + adjust * 2;

                // With empty text all three widths become 0, so x equals the coordinate's X and
                // the base collapses.
                if (string.IsNullOrEmpty(mMapPointLabel.Text))
                {
                    leftWidth = 0;
                    rightWidth = 0;
                    centerWidth = 0;
                }
                double width = leftWidth + rightWidth + centerWidth;

                // Uses the centre strip's current rendered Height rather than its initial 15-unit
                // bounds.
                double height = mMapPointLabelBaseCenter.Height;
                double x = aPosCityCoord.X - width / 2;
                // Centres the base vertically on a band as tall as the label's font size, measured
                // from the label's top. If the base is taller than the font size, it starts above
                // the label.
                double y = rect.Y + (mMapPointLabel.FontSize - height) / 2;
                AbsoluteLayout.SetLayoutBounds(mMapPointLabelBaseLeft, new Rectangle(x, y, leftWidth, height));
                AbsoluteLayout.SetLayoutBounds(mMapPointLabelBaseCenter, new Rectangle(x + leftWidth - adjust, y, centerWidth, height));
                AbsoluteLayout.SetLayoutBounds(mMapPointLabelBaseRight, new Rectangle(x + leftWidth + labelWidth + adjust, y, rightWidth, height));
            }
        }
    }
}
