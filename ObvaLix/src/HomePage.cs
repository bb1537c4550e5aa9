/*
 * Builds the home screen shared by every watch model; each model-specific subclass is chosen by
 * Create and supplies the background, title logo, card items and default card. The constructor
 * puts a card navigation control and its card views into one AbsoluteLayout, with a title image on
 * top. UpdateView re-reads the current watch from BLEManager, detects connection changes against
 * IsConnectedLast, and then rebuilds the left slot of the bar. While connected that slot shows a
 * battery indicator; otherwise it shows an exchange button that opens a watch-selection overlay.
 * The bar is either the standard NavigationBar or, after ChangeHomeTopBar, a custom
 * HomeTopBarBase, and most bar code branches on IsUseNavigationBar to pick which one to change.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using DORDARIO_Lib.Native;

namespace ObvaLix
{
    /// <summary>
    /// 各機種のホーム画面
    /// </summary>
    public abstract partial class HomePage : GarrezoAppPage, IWatchProvider
    {
        /// <summary>
        /// Name of the connection animation, which OnDisappearingStarted aborts by this name.
        /// </summary>
        private static readonly string CONNECTED_ANIM_NAME = "home_connected_animation";

        public delegate void OnConnectionStateChangedHandler(bool isConnected);

        /// <summary>
        /// Starts with an empty handler, so InnerUpdateView can raise it without a null check.
        /// </summary>
        public event OnConnectionStateChangedHandler OnConnectionStateChanged = (isConnected) => { };
        /// <summary>
        /// May stay null; it is passed as it is to StartAnimationIfNecessary each time the battery
        /// animation starts.
        /// </summary>
        public event BatteryIndicatorView.OnBatteryAnimationHandler OnBatteryAnimation;

        /// <summary>
        /// Replaced by InnerUpdateView with the matching ConnectingWatch or registered watch, so
        /// its concrete type shows whether the watch is connected.
        /// </summary>
        public IWatch Watch { get; protected set; }

        protected AbsoluteLayout mLayout;

        /// <summary>
        /// Made by CreateNavigationControl in the constructor and disposed in
        /// OnDisappearingFinished once the page has left the navigation stack.
        /// </summary>
        private CardNavigationControl mCardNavigation;
        public CardNavigationControl CardNavigation
        {
            get { return this.mCardNavigation; }
        }
        /// <summary>
        /// Exists only while the watch is strictly connected; UpdateNavigationBar creates it and
        /// drops it, so every use checks it for null.
        /// </summary>
        private BatteryIndicatorView mBatteryIndicator;

        /// <summary>
        /// Takes the same left slot as the battery indicator and exists only while the watch is not
        /// strictly connected.
        /// </summary>
        protected BraroVex.DordarioImageButton mExchangeButton;

        /// <summary>
        /// Set by ShowBtOnOverlay and cleared by ShowSelectWatchPage.
        /// </summary>
        private BtOnOverlay mBtOnOverlay;
        private DordarioImage mTitleImage;
        
        internal View TitleImage
        {
            get { return this.mTitleImage; }
        }
        protected DordarioAnimatableImage mWatchMask;

        protected bool IsNewWatch { get; set; }
        /// <summary>
        /// Connection state seen by the last InnerUpdateView; it starts false, so a first update
        /// with a connected watch counts as a change.
        /// </summary>
        protected bool IsConnectedLast { get; set; }

        /// <summary>
        /// Loading overlay shown while a disconnect requested from SelectItemAsync is pending; it
        /// is removed when OnConnectionStateUpdated sees the final state.
        /// </summary>
        private LoadingOverlay mDisconnectOverlay;

        /// <summary>
        /// A null value is read as "appearing animation finished" by IsAppearingAnimationFinished
        /// and OnDisappearingFinished.
        /// </summary>
        protected Animation mAppearingAnimation;
        protected string mAppearingAnimName;
        protected uint mAppearingAnimDuration;

        /// <summary>
        /// When false, the battery indicator is never created and its start and stop calls do
        /// nothing.
        /// </summary>
        protected bool EnableBatteryIndicator { get; set; } = true;

        /// <summary>
        /// Only a setter; the battery indicator and exchange button are checked for null because at
        /// most one of them exists at a time.
        /// </summary>
        public override bool IsVisiblePageContent
        {
            set
            {
                this.mCardNavigation.IsVisibleCardContent = value;
                this.NavigationBar.RightButton.IsVisible = value;
                if(this.mBatteryIndicator != null)
                {
                    this.mBatteryIndicator.IsVisible = value;
                }
                if(this.mExchangeButton != null)
                {
                    this.mExchangeButton.IsVisible = value;
                }
            }
        }
        
        /// <summary>
        /// Set to false by ChangeHomeTopBar and never set back here, so after a custom top bar is
        /// installed, bar updates go to mCurrentHomeTopBar.
        /// </summary>
        protected bool IsUseNavigationBar { get; set; } = true;
        
        /// <summary>
        /// Taken once in the constructor; UpdateNavigationBar uses this theme, while
        /// SettingsNavigationEnabled reads the current App theme on each set.
        /// </summary>
        private IDordarioTheme mHomePageTheme;
        
        /// <summary>
        /// Empty by default; subclasses override this and TitleLogoSourceName, and the constructor
        /// reads both while it builds the page.
        /// </summary>
        protected virtual string BackgroundSourceName
        {
            get { return String.Empty; }
        }

        protected virtual string TitleLogoSourceName
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Created at most once and shown only while the last stored location point for this watch
        /// is valid.
        /// </summary>
        private LocationIndicatorOverlayQXSD9 mLocationIndicatorOverlay;

        /// <summary>
        /// Picks the page subclass from the watch model; any model not listed falls to the default
        /// branch and gets HomePageQXMZ1.
        /// </summary>
        public static HomePage Create(IWatch watch, bool isNewWatch)
        {
            switch (watch.WatchModel)
            {
                case WatchConstants.WatchModel.QXSB1: return new HomePageQXSB1(watch, isNewWatch);
                case WatchConstants.WatchModel.QXST8: return new HomePageQXST8(watch, isNewWatch);
                // Eternital00 falls through and shares HomePageQXSA8, in the same way that
                // Bushido4 shares HomePageQXGY8.
                case WatchConstants.WatchModel.Eternital00:
                case WatchConstants.WatchModel.QXSA8: return new HomePageQXSA8(watch, isNewWatch);
                case WatchConstants.WatchModel.QXGX7:
                    return new HomePageQXGX7(watch, isNewWatch);
                case WatchConstants.WatchModel.QXGV1:
                    return new HomePageQXGV1(watch, isNewWatch);
                case WatchConstants.WatchModel.QXSV3: return new HomePageQXSV3(watch, isNewWatch);
                case WatchConstants.WatchModel.QXUS9: return new HomePageQXUS9(watch, isNewWatch);
                case WatchConstants.WatchModel.QXSH5: return new HomePageQXSH5(watch, isNewWatch);
                case WatchConstants.WatchModel.Bushido4:
                case WatchConstants.WatchModel.QXGY8:
                    return new HomePageQXGY8(watch, isNewWatch);
                case WatchConstants.WatchModel.QXGV3:
                    return new HomePageQXGV3(watch, isNewWatch);
                case WatchConstants.WatchModel.QXSQ9: return new HomePageQXSQ9(watch, isNewWatch);
                case WatchConstants.WatchModel.QXSL9: return new HomePageQXSL9(watch, isNewWatch);
                case WatchConstants.WatchModel.QXSD9:
                    return new HomePageQXSD9(watch, isNewWatch);
                case WatchConstants.WatchModel.QXUN5:
                    return new HomePageQXUN5(watch, isNewWatch);
                case WatchConstants.WatchModel.QXMZ1:
                    return new HomePageQXMZ1(watch, isNewWatch);
                case WatchConstants.WatchModel.QXTF6:
                    return new HomePageQXTF6(watch, isNewWatch);
                case WatchConstants.WatchModel.QXTF7:
                    return new HomePageQXTF7(watch, isNewWatch);
                default:
                    return new HomePageQXMZ1(watch, isNewWatch);
            }
        }

        /// <summary>
        /// Card shown after construction and again whenever the connection state changes or
        /// ShowDefaultCard is called.
        /// </summary>
        protected virtual uint DefaultCardIndex
        {
            get { return 1; }
        }

        /// <summary>
        /// A custom top bar that replaces the NavigationBar after ChangeHomeTopBar; it holds
        /// 40-by-40 left and right buttons placed below the status bar.
        /// </summary>
        public class HomeTopBarBase: AbsoluteLayout
        {
            public static readonly string ThemeRightImageKey = "CasioNavigationBarRightImage";
            
            protected DordarioImage mImgLeft;
            protected DordarioImage mImgRight;
            
            public View ButtonRight { get; set; }
            public View ButtonLeft { get; set; }

            
            /// <summary>
            /// Left button pressed event handler.
            /// </summary>
            public event EventHandler LeftButtonTapped;
            /// <summary>
            /// Right button pressed event handler.
            /// </summary>
            public event EventHandler RightButtonTapped;
            
            public double TopMargin
            {
                get{
                    return DordarioViewConstants.STATUS_BAR_HEIGHT;
                }
            }

            /// <summary>
            /// Vertical center of the buttons, measured from TopMargin; subclasses can move the
            /// buttons by overriding it together with BarHeight.
            /// </summary>
            public virtual double VerticalLayoutCenter
            {
                get{
                    return 20;
                }
            }

            public virtual double BarHeight
            {
                get{
                    return 40; 
                }
            }

            public HomeTopBarBase(){
                
            }

            /// <summary>
            /// Must run before RightImage is set, because mImgRight is created here; the right
            /// image starts with no source, and the left image uses the exchange icon.
            /// </summary>
            public virtual void InitContent(IDordarioTheme aTheme){
                var theme = aTheme;

                this.mImgRight = new DordarioImage
                {
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(8, 0, 8, 0)
                };
                AbsoluteLayout.SetLayoutFlags(this.mImgRight, AbsoluteLayoutFlags.PositionProportional);
                // Proportional position (1, 0.5) puts the image at the right edge and centers it
                // vertically inside its button.
                AbsoluteLayout.SetLayoutBounds(this.mImgRight, new Rectangle(1, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                DordarioNavigationBarButton rightBtn;
                rightBtn = new DordarioNavigationBarButton();
                rightBtn.AutomationId = "ATNavigationButton_Right";
                rightBtn.Children.Add(mImgRight);
                rightBtn.WidthRequest = 40;
                rightBtn.HeightRequest = 40;
                rightBtn.Clicked += this.RightButton_Clicked;
                
                // Added through ChangeRightButton, so any earlier right button is first removed
                // from Children.
                this.ChangeRightButton(rightBtn);
                
                this.mImgLeft = new DordarioImage
                {
                    VerticalOptions = LayoutOptions.Center,
                    Source = theme.GetImageString(AppTheme.IMAGE_BARBUTTON_EXCHANGE),
                    Margin = new Thickness(8, 0, 8, 0),
                    WidthRequest = 25,
                    HeightRequest = 25
                };
                AbsoluteLayout.SetLayoutFlags(this.mImgLeft, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(this.mImgLeft, new Rectangle(0, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                var LeftBtn = new DordarioNavigationBarButton();
                LeftBtn.AutomationId = "ATButton_Exchange";
                LeftBtn.Children.Add(mImgLeft);
                LeftBtn.WidthRequest = 40;
                LeftBtn.HeightRequest = 40;
                LeftBtn.Clicked += this.LeftButton_Clicked;

                this.ChangeLeftButton(LeftBtn);

            }

            /// <summary>
            /// Swaps the right button; passing null removes the old one and leaves the slot empty.
            /// </summary>
            public void ChangeRightButton(DordarioNavigationBarButton aButton){
                if(this.ButtonRight != null){
                    this.Children.Remove(this.ButtonRight);
                    this.ButtonRight = null;
                }
                this.ButtonRight = aButton;
                if(aButton != null){
                    // Subtracting 20, half of a 40-unit button, centers the button on TopMargin +
                    // VerticalLayoutCenter; with the default 20 this gives posY = TopMargin, so
                    // the button fills the 40-unit BarHeight.
                    var posY = TopMargin + VerticalLayoutCenter - 20;
                    AbsoluteLayout.SetLayoutFlags(aButton, AbsoluteLayoutFlags.XProportional);
                    // With XProportional, an X of 1 aligns the button's right edge with the bar's
                    // right edge, while Y stays an absolute offset.
                    AbsoluteLayout.SetLayoutBounds(aButton, new Rectangle(1, posY, aButton.WidthRequest, aButton.HeightRequest));
                    this.Children.Add(aButton);
                }
            }

            /// <summary>
            /// Same as ChangeRightButton but aligned left at X 0; it accepts any View, which lets
            /// HomePage put the battery indicator or the exchange button here.
            /// </summary>
            public void ChangeLeftButton(View aButton){
                if(this.ButtonLeft != null){
                    this.Children.Remove(this.ButtonLeft);
                    this.ButtonLeft = null;
                }
                this.ButtonLeft = aButton;
                if(aButton != null){
                    var posY = TopMargin + VerticalLayoutCenter - 20;
                    AbsoluteLayout.SetLayoutFlags(aButton, AbsoluteLayoutFlags.XProportional);
                    AbsoluteLayout.SetLayoutBounds(aButton, new Rectangle(0, posY, aButton.WidthRequest, aButton.HeightRequest));
                    this.Children.Add(aButton);
                }
            }
            
            /// <summary>
            /// Setting null hides the image instead of leaving an empty image view visible.
            /// </summary>
            public Xamarin.Forms.ImageSource RightImage
            {
                set
                {
                    this.mImgRight.Source = value;
                    if (value != null)
                    {
                        this.mImgRight.IsVisible = true;
                    }
                    else
                    {
                        this.mImgRight.IsVisible = false;
                    }
                }
            }

            /// <summary>
            /// Forwards the clicked button as sender, not the bar; subscribers are added by
            /// HomePage.SettingsNavigationEnabled for the right button.
            /// </summary>
            protected void LeftButton_Clicked(object sender, EventArgs e)
            {
                if (this.LeftButtonTapped != null)
                {
                    this.LeftButtonTapped(sender, e);
                }
            }
            
            protected void RightButton_Clicked(object sender, System.EventArgs e)
            {
                if (this.RightButtonTapped != null)
                {
                    this.RightButtonTapped(sender, e);
                }
            }

            /// <summary>
            /// Empty hook, called by HomePage.UpdateHomeTopHeader with whether this page's watch is
            /// among the connecting watches.
            /// </summary>
            public virtual void UpdateConnected(bool aIsConnected){

            }

        }

#region Constructor
        /// <summary>
        /// Card items must exist before the navigation control is created, because they are passed
        /// to it and then linked back to it in the loop below.
        /// </summary>
        protected HomePage(IWatch watch, bool isNewWatch)
        {
            this.Watch = watch;
            this.IsNewWatch = isNewWatch;

            this.mHomePageTheme = App.Model.AppTheme();
            
            this.NavigationBar.BackgroundColor = Color.Transparent;
            // Clears the bar's left view so that UpdateNavigationBar can later push either the
            // battery indicator or the exchange button into an empty slot.
            this.NavigationBar.PopLeftView();
            
            // Lets the content run under the transparent bar, which is where OnSizeChanged places
            // the title image.
            this.ExpandContentToNavigationBar = true;

            this.mLayout = new AbsoluteLayout();
            AbsoluteLayout.SetLayoutFlags(this.mLayout, AbsoluteLayoutFlags.SizeProportional);
            AbsoluteLayout.SetLayoutBounds(this.mLayout, new Rectangle(0, 0, 1, 1));

            var cItems = this.CreateCardItems();

            this.mCardNavigation = this.CreateNavigationControl(this, this, this.BackgroundSourceName, cItems, this.DefaultCardIndex);
            AbsoluteLayout.SetLayoutFlags(this.mCardNavigation, AbsoluteLayoutFlags.SizeProportional);
            
            AbsoluteLayout.SetLayoutBounds(this.mCardNavigation, new Rectangle(0, 0, 1, 1));
            this.mLayout.Children.Add(this.mCardNavigation);

            // Each card element is placed either inside the card navigation behind the watch view
            // or directly on mLayout above it; elements with no View are skipped.
            foreach (var ci in cItems)
            {
                ci.CardNavigation = this.mCardNavigation;

                foreach(var civ in ci.Elements)
                {
                    if (civ.View != null)
                    {
                        if(civ.IsBehindWatch)
                        {
                            this.mCardNavigation.AddViewBehindWatch(civ.View);
                        }
                        else
                        {
                            this.mLayout.Children.Add(civ.View);
                        }
                    }
                }
            }

            // Added last, so it is drawn above the card navigation and the card views added before
            // it.
            this.mTitleImage = new DordarioImage { Source = this.TitleLogoSourceName };
            this.mLayout.Children.Add(this.mTitleImage);

            this.Content = this.mLayout;
        }
#endregion

        /// <summary>
        /// Entry point for a full refresh; it does nothing besides aborting animations once the
        /// page has disappeared.
        /// </summary>
        public void UpdateView()
        {
            this.AbortAllAnimations();
            if (this.State == PageState.Disappeared)
            {
                return;
            }
            
            // The battery animation is stopped before the refresh and restarted after it, because
            // InnerUpdateView may create or drop the battery indicator.
            this.StopBatteryIndicatorAnimation();
            this.InnerUpdateView();
            this.StartBatteryIndicatorAnimation();

            this.mCardNavigation.StartClockUpdater();

            // Turns user interaction back on after the refresh.
            this.Navigation.IsUserInteractionEnable = true;
        }

        /// <summary>
        /// The null-conditional call covers the disconnected state, in which no battery indicator
        /// exists.
        /// </summary>
        protected void StartBatteryIndicatorAnimation()
        {
            if (this.EnableBatteryIndicator)
            {
                this.mBatteryIndicator?.StartAnimationIfNecessary(this.OnBatteryAnimation);
            }
        }

        protected void StopBatteryIndicatorAnimation()
        {
            if (this.EnableBatteryIndicator)
            {
                this.mBatteryIndicator?.StopAnimation();
            }
        }
        
        /// <summary>
        /// Updates view.
        /// </summary>
        /// <returns>true if connection state is changed.</returns>
        protected bool InnerUpdateView()
        {

            // A connecting watch with another identifier is only logged, and Watch keeps its old
            // value in that case.
            var connectingWatch = DORDARIO_Lib.BLEManager.Instance.ConnectingWatch;
            if (connectingWatch != null)
            {
                if (connectingWatch.Identifier == this.Watch.Identifier)
                {
                    this.Watch = connectingWatch;
                }
                else
                {
                    Log.Warn(string.Empty, "unexpected watch (if AutoTimeConnect, no problem.)");
                }
            }
            else
            {
                // With no connecting watch, the registered entry with the same identifier is used;
                // if none matches, the last connected watch is used.
                this.Watch = DORDARIO_Lib.BLEManager.Instance.RegisteredWatches.Find(
                	obj => obj.Identifier == this.Watch.Identifier) ?? DORDARIO_Lib.BLEManager.Instance.LastConnectedWatch;
            }

            bool isConnecting = this.GetWatch() is ConnectingWatch;
            // Example: IsConnectedLast false and a ConnectingWatch now gives true, so the watch
            // view, card index, event and location overlay below are all updated once.
            bool isConnectionStateChanged = (isConnecting != this.IsConnectedLast);
            this.IsConnectedLast = isConnecting;

            this.InnerUpdateViewImpl(isConnectionStateChanged);

            if (isConnectionStateChanged)
            {
                this.CardNavigation.WatchView.IsConnected = isConnecting;
                // The card position is reset to DefaultCardIndex on each connect and each
                // disconnect.
                this.CardNavigation.SetCardIndex(this.DefaultCardIndex, false);

                this.OnConnectionStateChanged(isConnecting);
                
                // The location overlay only appears when the connection is a TimeConnect; every
                // other change hides it.
                if(isConnecting && DORDARIO_Lib.BLEManager.Instance.KindOfConnection == KindOfConnection.TimeConnect)
                {
                    this.ShowLocationIndicatorOverlayIfNeeded();
                }
                else
                {
                    this.HideLocationIndicatorOverlay();
                }
            }


            if (this.IsUseNavigationBar)
            {
                this.UpdateNavigationBar();
            }
            else
            {
                this.NavigationBar.Content.IsVisible = false;
                // With a custom top bar, the standard bar content is hidden and also moved 200
                // units up, out of view.
                this.NavigationBar.Content.TranslationY = -200;
            }

            return isConnectionStateChanged;
        }
        
        /// <summary>
        /// The base version refreshes the custom top bar and its buttons, since InnerUpdateView
        /// only calls UpdateNavigationBar itself when the standard bar is used; overrides must call
        /// base to keep this.
        /// </summary>
        protected virtual void InnerUpdateViewImpl(bool isConnectionStateChanged)
        {
            if (!this.IsUseNavigationBar)
            {
                this.UpdateHomeTopHeader();
                this.UpdateNavigationBar();
            }
        }
        
        /// <summary>
        /// Move to default card index.
        /// </summary>
        public void ShowDefaultCard()
        {
            this.mCardNavigation.SetCardIndex(this.DefaultCardIndex, false);
        }

        /// <summary>
        /// Jumps to the fixed card index 2, whatever DefaultCardIndex is.
        /// </summary>
        public void ShowMudmasterStepCard()
        {
            this.mCardNavigation.SetCardIndex(2, false);
        }
        
        /// <summary>
        /// Resets the card animation and the watch position each time the page starts to appear.
        /// </summary>
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            this.NavigationBar.SeparatorColor = Color.Transparent;
            
            this.mCardNavigation.ResetAnimation();
            this.mCardNavigation.UpdateWatchPosition();
        }
        
        public override void OnSizeChanged()
        {
            base.OnSizeChanged();
            
            // Puts the 10-unit-tall title image on the vertical center of the bar content, just
            // below the status bar.
            var titleY = DordarioViewConstants.STATUS_BAR_HEIGHT + this.NavigationBar.Content.Bounds.Size.Height/2 - 5;
            // Centers the 210-unit-wide logo across the screen; for a 375-unit content width, x =
            // (375 - 210) / 2 = 82.5.
            AbsoluteLayout.SetLayoutBounds(this.mTitleImage, new Rectangle((this.Navigation.ContentsArea.Width - 210)/2, titleY, 210, 10));

            if(this.mCardNavigation != null)
            { 
                // The null check is needed because this can run before the constructor has created
                // the card navigation.
                this.mCardNavigation.InitializeLayout(this.Navigation.ContentsArea.Width , this.Navigation.ContentsArea.Height, true);
            }
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            
            if(!this.IsUseNavigationBar)
            {
            	this.UpdateHomeTopHeader();
            	this.UpdateNavigationBar();
            }

            // The location permission prompt is hidden before the location overlay is shown, so
            // both are never on screen together.
            if(App.Model.IsConnected && DORDARIO_Lib.BLEManager.Instance.KindOfConnection == KindOfConnection.TimeConnect)
            {
                this.HideLocationPermission();
                this.ShowLocationIndicatorOverlayIfNeeded();
            }

            // Demo mode skips the permission check and leaves reconnection as it is.
            if (!App.Model.IsDemoMode)
            {
                this.CheckLocationPermission();
                App.Model.SetReconnectionEnabled(true);
            }

            // Undoes the SetWatchSettingMode call made by ShowBtOnOverlay.
            App.Model.ClearWatchSettingMode();
        }

        /// <summary>
        /// Stops timers and animations that would otherwise keep running after the page has gone.
        /// </summary>
        protected override void OnDisappearingStarted()
        {
            base.OnDisappearingStarted();
            
            this.mCardNavigation.StopWatchMoveAnimationTimer();
            this.mCardNavigation.StopClockUpdater();

            this.mCardNavigation.OnDisappearingStarted();
            
            // Detaches the cancel handler and hides the selection overlay, but keeps the
            // mBtOnOverlay reference.
            if (this.mBtOnOverlay != null)
            {
                this.mBtOnOverlay.OnCancel -= this.MBtOnOverlay_OnCancel;
                this.Navigation.HideOverlay(this.mBtOnOverlay);
            }

            if (this.EnableBatteryIndicator)
            {
                this.mBatteryIndicator?.StopAnimation();
            }
            
            this.AbortAnimation(CONNECTED_ANIM_NAME);

            this.HideLocationPermission();
        }

        protected override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();
            
            this.HideLocationIndicatorOverlay();
            this.mCardNavigation.OnDisappearingFinished();
            // The card navigation is disposed only when PageIndex gives a negative index for this
            // page; a page still in the stack keeps its cards for when it appears again.
            if (this.Navigation.PageIndex(this) < 0)
            {
                this.mCardNavigation.Dispose();
            }
            
            // If the appearing animation had not finished, subclasses are told through the same
            // hook used when it is aborted.
            if (this.mAppearingAnimation != null)
            {
                this.OnAppearingAnimationAborted();
            }

        }

        /// <summary>
        /// An abort matching the appearing animation name clears that name and calls the subclass
        /// hook; every other name is passed to the card navigation.
        /// </summary>
        protected override void OnAnimationAborted(string name)
        {
            base.OnAnimationAborted(name);
            
            if (name == this.mAppearingAnimName)
            {
                this.mAppearingAnimName = null;
                if(this.mAppearingAnimation != null)
                {
                    this.OnAppearingAnimationAborted();
                }
            }
            else
            {
            	this.mCardNavigation.OnAnimationAborted(name);
            }
        }

        protected virtual void OnAppearingAnimationAborted()
        {

        }
        
        /// <summary>
        /// Initialized and Appearing give false, Appeared gives true once mAppearingAnimation is
        /// null, and Disappearing, Disappeared or any other state give true.
        /// </summary>
        internal bool IsAppearingAnimationFinished
        {
            get{
                
                switch(this.State)
                {
                    case PageState.Initialized:
                    case PageState.Appearing:
                        {
                            return false;
                        }
                    case PageState.Appeared:
                        {
                            return this.mAppearingAnimation == null;
                        }
                    case PageState.Disappearing:
                    case PageState.Disappeared:
                        default:
                            {
                                return true;
                            }
                }
            }
        }

        /// <summary>
        /// Kept in a field so that the same delegate instance can be unsubscribed when the setting
        /// changes or is set again.
        /// </summary>
        private EventHandler mSettingsNavigationHandler;
        
        private bool mSettingsNavigationEnabled;
        /// <summary>
        /// With a custom top bar this drives its right button directly; without one, the value goes
        /// to the base page.
        /// </summary>
        public override bool SettingsNavigationEnabled
        {
            set
            {
                if(this.mCurrentHomeTopBar != null){

                    // Removing the old handler first stops repeated sets from adding one more
                    // settings handler to the button each time.
                    if(this.mSettingsNavigationHandler != null){
                        this.mCurrentHomeTopBar.RightButtonTapped -= this.mSettingsNavigationHandler;
                        this.mSettingsNavigationHandler = null;
                    }
                    
                    if(value){
                        this.mCurrentHomeTopBar.RightImage = App.Model.AppTheme().GetImageString(AppTheme.IMAGE_BARBUTTON_SETTING);
                    
                        this.mSettingsNavigationHandler = (s,e) => {
                            this.OnSettingsNavigationClicked();
                        };
                        this.mCurrentHomeTopBar.RightButtonTapped += this.mSettingsNavigationHandler;
                    }else{
                        this.mCurrentHomeTopBar.RightImage = null;
                    }

                    mSettingsNavigationEnabled = value;
                }else{
                    base.SettingsNavigationEnabled = value;
                }

                
            }
        }

        /// <summary>
        /// Switches the app theme to this watch's model before pushing the settings page, so the
        /// page opens with that model's theme.
        /// </summary>
        protected override void OnSettingsNavigationClicked()
        {
            if(this.Watch != null)
            {
                App.Model.ChangeTheme(this.Watch.WatchModel);
            }
            
            var settingPage = new SettingsPage();
            
            this.Navigation.Push(settingPage, AppModel.CreateBackgroundView(), true, null);
        }

        protected override bool OnBackButtonPressed()
        {
            // The card navigation gets the back press first, then demo mode handling, and the base
            // page only if neither of them used it.
            var ret = this.mCardNavigation.OnBackButtonPressed();
            if(!ret)
            {
                if(App.Model.IsDemoMode)
                {
                    // If user presses the back button in the Demo Mode, turn off the mode and come back to the function select page.
                    App.Model.EscapeDemoMode(true);
                    ret = true;
                }
            }
            if(!ret)
            {
                ret = base.OnBackButtonPressed();
            }
            return ret;
        }
        
        /// <summary>
        /// Empty hook for subclasses.
        /// </summary>
        protected virtual void PrepareConnectedAnimation()
        {
        }

        /// <summary>
        /// Runs only after SelectItemAsync has requested a disconnect; it ignores intermediate
        /// states and, once the watch is CONNECTED or Disconnected, unsubscribes itself, removes
        /// the loading overlay and moves to the selected watch.
        /// </summary>
        protected void OnConnectionStateUpdated(object sender, ConnectionStateUpdateEventArgs e)
        {
            var state = e.ConnectionState;
            if (state == ConnectionState.CONNECTED || state == ConnectionState.Disconnected)
            {
                if (this.mDisconnectOverlay != null)
                {
                    BLEManager.Instance.OnConnectionStateUpdated -= this.OnConnectionStateUpdated;
                    this.Navigation.HideOverlay(this.mDisconnectOverlay);
                    this.mDisconnectOverlay = null;
                }
                this.ShowSelectWatchPage();
            }
        }

        protected void MExchangeButton_ClickedAsync(object sender, EventArgs e)
        {
            this.ShowBtOnOverlay();
        }

        /// <summary>
        /// Puts the app into watch setting mode; cancelling the overlay clears it again through
        /// MBtOnOverlay_OnCancel.
        /// </summary>
        private void ShowBtOnOverlay()
        {
            //Change theme and palette to default for a watch model
            App.Model.SetWatchSettingMode();

            this.mBtOnOverlay = new BtOnOverlay();
            this.mBtOnOverlay.WidthRequest = this.Navigation.ContentsArea.Width;
            this.mBtOnOverlay.HeightRequest = this.Navigation.ContentsArea.Height;
            AbsoluteLayout.SetLayoutBounds(this.mBtOnOverlay, new Rectangle(0, 0, this.Navigation.ContentsArea.Width, this.Navigation.ContentsArea.Height));
            this.mBtOnOverlay.ListRegisteredWatch = DORDARIO_Lib.BLEManager.Instance.RegisteredWatches;

            // Tells the overlay which registered watch belongs to this page.
            this.mBtOnOverlay.BehindWatch = this.Watch.Identifier;

            this.Navigation.ShowOverlay(this.mBtOnOverlay);
            
            // Handlers are attached after the overlay is shown; SelectItemAsync detaches itself
            // when it runs.
            this.mBtOnOverlay.ItemSelected += this.SelectItemAsync;
            this.mBtOnOverlay.OnCancel += this.MBtOnOverlay_OnCancel;

            SendScreenTracker(Resx.AppResources.sr_bton_guide);
        }

        /// <summary>
        /// Async void, because it is an event handler; a failure after the await cannot reach the
        /// caller.
        /// </summary>
        async void SelectItemAsync(object sender, EventArgs e)
        {
            // Unsubscribing first means further selections are ignored while the alert is open;
            // the handler is attached again only if the user cancels.
            this.mBtOnOverlay.ItemSelected -= this.SelectItemAsync;

            var watch = DORDARIO_Lib.BLEManager.Instance.ConnectingWatch;
            if (watch != null)
            {
                // Picking the watch that is already connected just returns home and closes the
                // overlay, without disconnecting.
                if (this.mBtOnOverlay.SelectWatch != null && this.mBtOnOverlay.SelectWatch.Identifier == watch.Identifier)
                {
                    App.Model.BackToHomePage(null, null, false);
                    this.Navigation.HideOverlay(this.mBtOnOverlay);
                    return;
                }
                else
                {
                    string msg = Resx.AppResources.to_connect_to_another_watch_you_need_to_cancel_the_connection_with_this_watch_cancel_the_connection;
                    // Returns true when the user confirms with OK, which starts the disconnect
                    // below.
                    bool result = await this.DisplayAlert(null, msg, Resx.AppResources.ok, Resx.AppResources.cancel);
                    if (result)
                    {
                        this.Navigation.HideOverlay(this.mBtOnOverlay);

                        // Removes any disconnect overlay still pending from an earlier attempt, so
                        // there is never more than one subscription or loading overlay.
                        if (this.mDisconnectOverlay != null)
                        {
                            DORDARIO_Lib.BLEManager.Instance.OnConnectionStateUpdated -= this.OnConnectionStateUpdated;
                            this.Navigation.HideOverlay(this.mDisconnectOverlay);
                            this.mDisconnectOverlay = null;
                        }

                        // Subscribes before calling DisconnectWatch, so the state update caused by
                        // the disconnect is not missed.
                        DORDARIO_Lib.BLEManager.Instance.OnConnectionStateUpdated += this.OnConnectionStateUpdated;
                        this.mDisconnectOverlay = new LoadingOverlay();
                        this.Navigation.ShowOverlay(this.mDisconnectOverlay);

                        DORDARIO_Lib.BLEManager.Instance.DisconnectWatch(watch.Identifier);
                    }
                    else
                    {
                        this.mBtOnOverlay.ItemSelected += this.SelectItemAsync;
                    }
                }
            }
            else
            {
                // With no connecting watch there is nothing to disconnect, so the app moves on at
                // once.
                this.ShowSelectWatchPage();
            }
        }

        private void MBtOnOverlay_OnCancel(object sender, EventArgs e)
        {
            App.Model.ClearWatchSettingMode();
        }

        /// <summary>
        /// Does nothing when no selection overlay exists; otherwise it pushes a home page for the
        /// selected watch or, with no selection, a model selection page, then closes the overlay.
        /// </summary>
        private void ShowSelectWatchPage()
        {
            if (this.mBtOnOverlay != null)
            {
                if (this.mBtOnOverlay.SelectWatch != null)
                {
                    var watch = this.mBtOnOverlay.SelectWatch;
                    App.Model.ChangeTheme(watch.WatchModel);
                    App.Model.UpdateLastConnectedWatch(watch);

                    var isNewWatch = false;
                    var homePage = Create(watch, isNewWatch);
                    
                    // The push is animated only on iOS, and RemoveAllBackgroundPages is passed
                    // along so the pages behind it can be cleared.
                    this.Navigation.Push(homePage, AppModel.CreateBackgroundView(), Device.RuntimePlatform == Device.iOS, null, this.Navigation.RemoveAllBackgroundPages);
                }
                else
                {
					// With no watch selected, the theme of the fixed GMW_B5000 model is used for
					// the model selection page.
					App.Model.ChangeTheme(WatchConstants.WatchModel.GMW_B5000);
                    
                    var modelSelectPage = new ModelSelectPage(true);

                    this.Navigation.Push(modelSelectPage, AppModel.CreateBackgroundView(), true, null);
                }

                this.Navigation.HideOverlay(this.mBtOnOverlay);
                this.mBtOnOverlay.OnCancel -= this.MBtOnOverlay_OnCancel;
                this.mBtOnOverlay = null;
            }
        }

        /// <summary>
        /// Updates the bar before showing the popup, so its left slot already matches the current
        /// connection state.
        /// </summary>
        public override void ShowBtOffPopup()
        {
            this.UpdateNavigationBar();
            base.ShowBtOffPopup();
        }

        /// <summary>
        /// Keeps exactly one left control: the battery indicator while strictly connected, the
        /// exchange button otherwise; models for which IsAlwaysConnectWatchModel is true keep their
        /// left slot as it is.
        /// </summary>
        protected void UpdateNavigationBar()
        {
            var theme = this.mHomePageTheme;
            
            // ナビゲーションバーの更新
            if (App.Model != null && !App.Model.IsAlwaysConnectWatchModel(this.Watch.WatchModel))
            {
                if (App.Model.IsConnectedStrictly)
                {
                    if (this.IsUseNavigationBar) {
                        if (this.mExchangeButton != null)
                        {
                            // Pops the bar's left view, which in this state is the exchange
                            // button, so that the battery indicator can take its place.
                            this.NavigationBar.PopLeftView();
                   
                            this.mExchangeButton.Clicked -= this.MExchangeButton_ClickedAsync;
                            this.mExchangeButton = null;
                        }
                        if (this.EnableBatteryIndicator)
                        {
                            if(this.mBatteryIndicator == null)
                            {
                                this.mBatteryIndicator = new BatteryIndicatorView(this);
                
                                this.NavigationBar.PushLeftView(this.mBatteryIndicator);
                            }
                            // The battery level is copied on every update, not only when the
                            // indicator is created.
                            var connectingWatch = (App.Model.ConnectingWatch as ConnectingWatch);
                            this.mBatteryIndicator.BatteryLevel = connectingWatch.BatteryLevel;
                        }
                    }else if(this.mCurrentHomeTopBar != null){ 
                        // In the custom top bar case, the exchange button is not removed from the
                        // bar here; ChangeLeftButton below replaces it.
                        if (this.mExchangeButton != null)
                        {
                            
                            this.mExchangeButton.Clicked -= this.MExchangeButton_ClickedAsync;
                            this.mExchangeButton = null;
                        }
                        if (this.EnableBatteryIndicator)
                        {
                            if(this.mBatteryIndicator == null)
                            {
                                this.mBatteryIndicator = new BatteryIndicatorView(this);
                                this.mBatteryIndicator.WidthRequest = 40;
                                this.mBatteryIndicator.HeightRequest = 40;
                                this.mCurrentHomeTopBar.ChangeLeftButton(this.mBatteryIndicator);
                            }
                            var connectingWatch = (App.Model.ConnectingWatch as ConnectingWatch);
                            this.mBatteryIndicator.BatteryLevel = connectingWatch.BatteryLevel;
                        }else{
                            // With the battery indicator turned off, a connected watch leaves the
                            // custom bar's left slot empty.
                            this.mCurrentHomeTopBar.ChangeLeftButton(null);
                        }
                    }
                }
                else
                {
                    if (this.IsUseNavigationBar) {

                        // The indicator's animation is stopped before the reference is dropped, so
                        // it does not keep running after removal.
                        if (this.EnableBatteryIndicator && this.mBatteryIndicator != null)
                        {
                            this.NavigationBar.PopLeftView();
                            
                            this.mBatteryIndicator.StopAnimation();
                            this.mBatteryIndicator = null;
                        }
                        // Created only when missing, so repeated updates while disconnected do not
                        // push more buttons.
                        if (this.mExchangeButton == null)
                        {
                            this.mExchangeButton = new DordarioImageButton
                            {
                                Margin = new Thickness(9, 0, 0, 0),
                                Source = theme.GetImageString(AppTheme.IMAGE_BARBUTTON_EXCHANGE),
                            };
                            this.mExchangeButton.AutomationId = "ATButton_Exchange";
                            this.mExchangeButton.Clicked += this.MExchangeButton_ClickedAsync;
                    
                            this.NavigationBar.PushLeftView(this.mExchangeButton);
                        }
                    }else if(this.mCurrentHomeTopBar != null){
                        
                        // For the custom top bar, ChangeLeftButton below removes the old indicator
                        // from the layout when the exchange button is added.
                        if (this.EnableBatteryIndicator && this.mBatteryIndicator != null)
                        {
                            this.mBatteryIndicator.StopAnimation();
                            this.mBatteryIndicator = null;
                        }
                        if (this.mExchangeButton == null)
                        {
                            this.mExchangeButton = new DordarioImageButton
                            {
                                Margin = new Thickness(9, 0, 0, 0),
                                Source = theme.GetImageString(AppTheme.IMAGE_BARBUTTON_EXCHANGE),
                                WidthRequest = 40,
                                HeightRequest = 40,
                            };
                            this.mExchangeButton.AutomationId = "ATButton_Exchange";
                            this.mExchangeButton.Clicked += this.MExchangeButton_ClickedAsync;
                            
                            this.mCurrentHomeTopBar.ChangeLeftButton(this.mExchangeButton);
                        }
                        
                    }
                    
                }
            }
            
            // Always on after an update; in demo mode the button stays visible but is disabled
            // below.
            this.SettingsNavigationEnabled = true;
            
            // The settings button is enabled in every running mode except DEMO.
            var isSettingEnabled = Library.Instance.RunningMode != RunningMode.DEMO;
            
            if(this.IsUseNavigationBar){
                var rightButton = this.NavigationBar.RightButton; 
                rightButton.IsEnabled = isSettingEnabled;
            }else {
            
                if (this.mCurrentHomeTopBar != null)
                {
                    var rightButton = this.mCurrentHomeTopBar.ButtonRight; 
                    if (rightButton != null)
                    {
                        // Sets IsEnabled through the DordarioNavigationBarButton type when the
                        // button is one, and through View otherwise.
                        var casioNaviButton = rightButton as DordarioNavigationBarButton;
                        if(casioNaviButton != null)
                        {
                            casioNaviButton.IsEnabled = isSettingEnabled;
                        }else{
                            rightButton.IsEnabled = isSettingEnabled;
                        }
                    }
                }
                
            }
        }
        
        /// <summary>
        /// Part of IWatchProvider; the constructor passes this page to CreateNavigationControl as
        /// the provider.
        /// </summary>
        public IWatch GetWatch()
        {
            return this.Watch;
        }

        /// <summary>
        /// Reads the time information from whichever concrete watch type Watch holds at the moment.
        /// </summary>
        public CityTimeInfo HTCityTimeInfo()
        {
            var watch = this.GetWatch();
            if (watch is ConnectingWatch)
            {
                return (watch as ConnectingWatch).HTCityTimeInfo;
            }
            else if(watch is RegisteredWatch)
            {
                return (watch as RegisteredWatch).HTCityTimeInfo;
            }

            // Reached for a null watch or for any other IWatch implementation.
            return null;
        }
        
        private HomeTopBarBase mCurrentHomeTopBar;
        
        public HomeTopBarBase CurrentHomeTopBar{
            get { return this.mCurrentHomeTopBar; }
        }
        
        /// <summary>
        /// Setting the same bar again does nothing; any change, even to null, switches the page
        /// away from the standard NavigationBar for good.
        /// </summary>
        public void ChangeHomeTopBar(HomeTopBarBase aHomeTopBar){
            if(this.mCurrentHomeTopBar != aHomeTopBar){
                this.IsUseNavigationBar = false;
                // Content is the mLayout set in the constructor, so this cast gives the page's
                // root layout.
                var layout = this.Content as AbsoluteLayout;
                if(this.mCurrentHomeTopBar != null){
                    layout.Children.Remove(this.mCurrentHomeTopBar);
                    this.mCurrentHomeTopBar = null;
                }
                if(aHomeTopBar != null){
                    layout.Children.Add(aHomeTopBar);
                    this.mCurrentHomeTopBar = aHomeTopBar;
                    // The bar spans the full content width and is TopMargin + BarHeight tall; with
                    // a status bar height of 24 and the default BarHeight of 40 that is 64.
                    var height = this.mCurrentHomeTopBar.TopMargin + this.mCurrentHomeTopBar.BarHeight;
                    var rect  =new Rectangle(0,0, App.Model.Navigation.ContentsArea.Width , height);
                    AbsoluteLayout.SetLayoutBounds(this.mCurrentHomeTopBar, rect);
                }
               
                this.UpdateHomeTopHeader();
            }
        }
        
        /// <summary>
        /// Counts as connected when any of BLEManager's connecting watches has this page's watch
        /// identifier.
        /// </summary>
        private void UpdateHomeTopHeader(){
            if(this.mCurrentHomeTopBar != null){
                 var isConnecting = DORDARIO_Lib.BLEManager.Instance.ConnectingWatches.Any(e => e.Identifier == this.Watch.Identifier);
                 this.mCurrentHomeTopBar.UpdateConnected(isConnecting);
            }
        }
        
        /// <summary>
        /// Uses the last location point stored for this watch's identifier; an invalid point hides
        /// the overlay.
        /// </summary>
        private void ShowLocationIndicatorOverlayIfNeeded()
        {
            var locationPoint = App.Model.LoadLastLocationPoint(this.Watch.Identifier);
            if(locationPoint.IsValid)
            {
                // Shows the overlay only if none is shown yet, so repeated calls do not stack
                // overlays.
                if(this.mLocationIndicatorOverlay == null)
                {
                    this.mLocationIndicatorOverlay = new LocationIndicatorOverlayQXSD9();
                    this.Navigation.ShowOverlay(this.mLocationIndicatorOverlay);
                }
            }
            else
            {
                this.HideLocationIndicatorOverlay();
            }
        }
        /// <summary>
        /// Safe to call repeatedly; the field is cleared so a later show creates a new overlay.
        /// </summary>
        private void HideLocationIndicatorOverlay()
        {
            if(this.mLocationIndicatorOverlay != null)
            {
                this.Navigation.HideOverlay(this.mLocationIndicatorOverlay);
                this.mLocationIndicatorOverlay = null;
            }
        }
    }
}
