/*
 * Hosts a page that lays out its own content view and custom navigation bar inside the outer area
 * that DordarioNavigationPage supplies. Lifecycle runs through StartAppearing, FinishAppearing,
 * StartDisappearing and FinishDisappearing; each one updates State and then calls a virtual hook.
 * A shared watch view and its shadow can be inserted into the content layout at a child index
 * recorded when appearing finishes. Alerts and action sheets are requested through MessagingCenter
 * and answered through the task each one returns. Animations are committed under names the page
 * tracks, so they can be aborted together when the page starts to disappear.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Page driven by an explicit Start/Finish lifecycle from DordarioNavigationPage instead of
    /// OnAppearing/OnDisappearing; once Disposed, lifecycle and animation calls return without
    /// effect.
    /// </summary>
    public class DordarioContentPage : ContentPage, IDisposable
    {
        /// <summary>
        /// Unknown is the value until the first lifecycle call. Disposed is terminal: the
        /// lifecycle, layout and animation entry points return early once it is set, and only
        /// Dispose assigns it.
        /// </summary>
        public enum PageState
        {
            Unknown = -1,

            Initialized = 0,
            Appearing,
            Appeared,

            Disappearing,
            Disappeared,

            Disposed,
        }

        public PageState State {
            get {
                return mState;
            }
            private set {
                mState = value;
            }
        }

        /// <summary>
        /// Set once by the constructor; the parameterless constructor passes "common".
        /// </summary>
        public string AppCategory { get; private set; }

        public DordarioNavigationBar NavigationBar { get; private set; }

        private DordarioPageContentView mPageContent;
        public DordarioPageContentView PageContent {
            get {
                return mPageContent;
            }
        }
        /// <summary>
        /// Hides ContentPage.Content so page content goes into the DordarioPageContentView wrapper
        /// that RequestSetSize positions below the navigation bar.
        /// </summary>
        public new View Content {
            get {
                return mPageContent.Content;
            }
            set {
                mPageContent.Content = value;
            }
        }

        /// <summary>
        /// When true, RequestSetSize gives the content the whole outer area, so it lies under the
        /// navigation bar; when false, the content starts at the bar's bottom edge.
        /// </summary>
        private bool mExpandContentToNavigationBar;
        public bool ExpandContentToNavigationBar {
            get {
                return mExpandContentToNavigationBar;
            }
            set {
                mExpandContentToNavigationBar = value;

                if (mExpandContentToNavigationBar != value) {
                    RequestSetSize(Width, Height);
                }
            }
        }

        /// <summary>
        /// This fixed handle is shared by the show and hide button animations and is never added to
        /// mAnimations. AbortAnimation therefore reaches it through its untracked branch, and
        /// AbortAllAnimations does not stop it.
        /// </summary>
        private static string ANIMATION_HANDLE = "ANIMATION_BUTTON";
        Animation animations = new Animation();
        /// <summary>
        /// Holds the names of animations started through StartAnimation that have neither completed
        /// nor been aborted.
        /// </summary>
        List<string> mAnimations = new List<string>();

        private PageState mState = PageState.Unknown;

        private DordarioNavigationPage mNavigation;
        public DordarioNavigationPage Navigation {
            get {
                return mNavigation;
            }
            set {
                mNavigation = value;
                NavigationBar.Navigation = value;
            }
        }
        /// <summary>
        /// Hides Page.Title so that setting a title also updates the custom bar's label.
        /// </summary>
        public new string Title {
            get {
                return base.Title;
            }
            set {
                base.Title = value;
                NavigationBar.LabelText = value;
            }
        }

        private bool mUseSharedWatchView;
        public bool UseSharedWatchView {
            get {
                return mUseSharedWatchView;
            }
        }
        /// <summary>
        /// Child index in the content layout where the shared watch view and its shadow are
        /// inserted. It is 0 until FinishAppearing records the view's position, and -1 if IndexOf
        /// did not find the view; RegisterSharedWatchShadow treats a negative index as no slot.
        /// </summary>
        private int SharedWatchIndex { get; set; }
        /// <summary>
        /// A width of 0, as with Rectangle.Zero, makes RegisterSharedWatchView leave the view's own
        /// layout bounds alone.
        /// </summary>
        public Rectangle SharedWatchBounds { get; set; } = Rectangle.Zero;
        public View SharedWatchView { get; private set; }
        public View SharedWatchShadow { get; private set; }

        private bool mStatusBarBackgroundVisible;
        public bool StatusBarBackgroundVisible {
            get {
                return mStatusBarBackgroundVisible;
            }
            // The flag is stored even without a navigation page, but the show or hide call happens
            // only when Navigation is set. Assigning Navigation later does not replay it.
            set {
                mStatusBarBackgroundVisible = value;
                if (Navigation != null) {
                    if (mStatusBarBackgroundVisible) {
                        Navigation.ShowStatusBarBackground(this);
                    } else {
                        Navigation.HideStatusBarBackground(this);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless the page content is a Layout&lt;View&gt;. A previously registered
        /// view is removed first, so only one is held at a time. Inserting at SharedWatchIndex puts
        /// the new view back in the child slot recorded on appearing.
        /// </summary>
        internal void RegisterSharedWatchView(View view) {
            var layout = PageContent.Content as Layout<View>;
            if (layout != null) {
                if (SharedWatchView != null) {
                    layout.Children.Remove(SharedWatchView);
                    SharedWatchView = null;
                }
                if (SharedWatchBounds.Size.Width > 0) {
                    AbsoluteLayout.SetLayoutBounds(view, SharedWatchBounds);
                }
                layout.Children.Insert(SharedWatchIndex, view);
                SharedWatchView = view;
            }
        }

        /// <summary>
        /// Unlike RegisterSharedWatchView, this always applies SharedWatchBounds and skips
        /// registration for a negative index. When the shadow is inserted at the same index after
        /// the view, it comes before the view in the child list.
        /// </summary>
        internal void RegisterSharedWatchShadow(View view) {
            var layout = PageContent.Content as Layout<View>;
            if (layout != null && SharedWatchIndex >= 0) {
                if (SharedWatchShadow != null) {
                    layout.Children.Remove(SharedWatchShadow);
                    SharedWatchShadow = null;
                }
                AbsoluteLayout.SetLayoutBounds(view, SharedWatchBounds);
                layout.Children.Insert(SharedWatchIndex, view);
                SharedWatchShadow = view;
            }
        }

        internal void UnregisterSharedWatchShadow() {
            if (SharedWatchShadow != null) {
                (PageContent.Content as Layout<View>).Children.Remove(SharedWatchShadow);
                SharedWatchShadow = null;
            }
        }

        internal void UnregisterSharedWatchView() {
            if (SharedWatchView != null) {
                (PageContent.Content as Layout<View>).Children.Remove(SharedWatchView);
                SharedWatchView = null;
            }
        }

        public DordarioContentPage()
            : this("common")
        {
        }

        /// <summary>
        /// Content reads and writes through mPageContent, so nothing in this constructor may touch
        /// Content before the last line creates the wrapper.
        /// </summary>
        public DordarioContentPage(string appCategory)
        {
            AppCategory = appCategory;

            NavigationBar = new DordarioNavigationBar();

            // Hides the platform navigation bar because DordarioNavigationBar is drawn in its
            // place.
            NavigationPage.SetHasNavigationBar(this, false);

            Padding = new Thickness(0, Device.OnPlatform(0, 0, 0), 0, 0);

            this.BackgroundColor = Color.Transparent;

            mPageContent = new DordarioPageContentView();
        }

        /// <summary>
        /// The finalizer queues the same teardown as an explicit Dispose on the main thread.
        /// </summary>
        ~DordarioContentPage()
        {
            Device.BeginInvokeOnMainThread(Dispose);
        }

        /// <summary>
        /// State becomes Disposed first, so lifecycle, layout and animation calls return early from
        /// then on. Shared views are detached and images disposed while the view tree is still
        /// reachable; only then are the content, the bar's content and the references cleared.
        /// SuppressFinalize stops the finalizer from queuing this teardown a second time after an
        /// explicit call.
        /// </summary>
        public virtual void Dispose()
        {
            GC.SuppressFinalize(this);
            State = PageState.Disposed;
            UnregisterSharedWatchView();
            UnregisterSharedWatchShadow();
            DisposeImages(Content);
            DisposeImages(NavigationBar);
            Content = null;
            if (NavigationBar != null) {
                NavigationBar.Content = null;
                NavigationBar = null;
            }
            mNavigation = null;
        }

        /// <summary>
        /// Requires Navigation to be set, because its ContentsArea defines the outer rectangle.
        /// </summary>
        public void RequestSetSize(double width, double height)
        {
            if (State == PageState.Disposed) {
                return;
            }

            var outer = Navigation.ContentsArea;
            Rectangle navigationBarBounds;
            Rectangle pageAreaBounds;
            if (outer.Top > 0) {
                // ステータスバーでふさがっている部分は無視する場合.
                navigationBarBounds = new Rectangle(outer.Left, outer.Top, outer.Width, DordarioViewConstants.NAVIGATION_BAR_HEIGHT);
                if (ExpandContentToNavigationBar) {
                    pageAreaBounds = outer;
                } else {
                    // Example, assuming a bar height of 44: outer (0, 20, 320, 548) gives the bar
                    // (0, 20, 320, 44) and the content (0, 64, 320, 504).
                    pageAreaBounds = new Rectangle(outer.Left, navigationBarBounds.Bottom, outer.Width, outer.Height - navigationBarBounds.Height);
                }
            } else {
                // ステータスバーでふさがっている部分をフルに使う場合.
                navigationBarBounds = new Rectangle(0, DordarioViewConstants.STATUS_BAR_HEIGHT, outer.Width, DordarioViewConstants.NAVIGATION_BAR_HEIGHT);
                if (ExpandContentToNavigationBar) {
                    pageAreaBounds = outer;
                } else {
                    // Here the height subtracts the bar's bottom, which includes the status bar
                    // offset. Assuming a status bar of 20 and a bar of 44, an outer height of 568
                    // gives content from y 64 with height 504.
                    pageAreaBounds = new Rectangle(0, navigationBarBounds.Bottom, outer.Width, outer.Height - navigationBarBounds.Bottom);
                }
            }

            // Update
            AbsoluteLayout.SetLayoutBounds(PageContent, pageAreaBounds);
            AbsoluteLayout.SetLayoutBounds(NavigationBar.Content,navigationBarBounds);
            NavigationBar.AdjustNavigationItems(navigationBarBounds);

            // Passes the size to the base page, then lets derived pages react through
            // OnSizeChanged.
            base.SizeAllocated(width, height);
            OnSizeChanged();
        }

        public virtual bool VerifyLayoutCompletion()
        {
            // Layout counts as complete when the content wrapper is as wide as the navigation
            // page; a disposed page always reports complete.
            return (State == PageState.Disposed || DordarioViewUtils.IsSameSize(PageContent.Width, Navigation.Width));
        }

        /// <summary>
        /// Returns true when the page is disposed, has no content, or the content already spans the
        /// contents area. Otherwise it queues a forced layout and returns false so the caller can
        /// check again.
        /// </summary>
        protected bool VerifyStackLayoutCompletion()
        {
            if (State != PageState.Disposed && PageContent.Content != null) {
                if (DordarioViewUtils.IsSameSize(PageContent.Content.Width, Navigation.ContentsArea.Width)) {
                    return true;
                } else {
                    Device.BeginInvokeOnMainThread(() => {
                        // State and content are checked again because the page may be disposed, or
                        // its content cleared, before the queued call runs.
                        if (State != PageState.Disposed && PageContent.Content != null) {

                            var availableHeight = Navigation.ContentsArea.Height;
                            if (!ExpandContentToNavigationBar) {
                                // Without expansion, the status bar and navigation bar heights are
                                // subtracted. This matches the content height RequestSetSize
                                // computes when the outer area starts at y 0.
                                availableHeight -= (DordarioViewConstants.STATUS_BAR_HEIGHT + DordarioViewConstants.NAVIGATION_BAR_HEIGHT);
                            }

                            PageContent.Content.Layout(new Rectangle(0, 0, Navigation.ContentsArea.Width, availableHeight));
                        }
                    });
                    return false;
                }
            }
            return true;
        }

        // 派生クラスは寸法変化に応じた処理を記述できる.
        public virtual void OnSizeChanged()
        {
        }

        /// <summary>
        /// Sealed and throwing, so derived pages cannot rely on the platform appear and disappear
        /// callbacks; the base call runs before the exception.
        /// </summary>
        protected sealed override void OnAppearing()
        {
            base.OnAppearing();
            throw new NotSupportedException("This method is not used in this app.");
        }

        protected sealed override void OnDisappearing()
        {
            base.OnDisappearing();
            throw new NotSupportedException("This method is not used in this app.");
        }

        public void StartAppearing()
        {
            if (State == PageState.Disposed) {
                return;
            }

            State = PageState.Appearing;
            OnAppearingStarted();

            // Reapplies the stored bounds, so the shared watch view sits where the page expects it
            // when it starts appearing.
            if (UseSharedWatchView && SharedWatchView != null) {
                AbsoluteLayout.SetLayoutBounds(SharedWatchView, SharedWatchBounds);
            }
        }

        public void FinishAppearing()
        {
            if (State == PageState.Disposed) {
                return;
            }

            mPageContent.DisableMultitouch();

            State = PageState.Appeared;
            OnAppearingFinished();

            if (UseSharedWatchView && SharedWatchView != null) {
                var layout = PageContent.Content as Layout<View>;
                // Records the view's current child index, so later register calls reinsert a
                // replacement in the same slot.
                SharedWatchIndex = layout.Children.IndexOf(SharedWatchView);
            }
        }

        public void StartDisappearing()
        {
            if (State == PageState.Disposed) {
                return;
            }

            State = PageState.Disappearing;

            // Tracked animations are stopped before OnDisappearingStarted, whose base version also
            // stops the button animation under ANIMATION_HANDLE.
            AbortAllAnimations();

            OnDisappearingStarted();
        }

        public void FinishDisappearing()
        {
            if (State == PageState.Disposed) {
                return;
            }

            State = PageState.Disappeared;

            OnDisappearingFinished();

            // Only the shadow is removed once disappearing finishes; the shared watch view stays
            // registered.
            if (SharedWatchShadow != null) {
                (PageContent.Content as Layout<View>).Children.Remove(SharedWatchShadow);
                SharedWatchShadow = null;
            }
        }

        protected virtual void OnAppearingStarted()
        {
        }

        protected virtual void OnAppearingFinished()
        {
        }

        protected virtual void OnDisappearingStarted()
        {
            if (State == PageState.Disposed) {
                return;
            }

            AbortAnimation(ANIMATION_HANDLE);
        }

        protected virtual void OnDisappearingFinished()
        {
            var pageIndex = Navigation.PageIndex(this);
            // Cleanup runs unless this page is the top page. With three pages, index 1 compares
            // against 2 and cleans up, and index -1 (no longer in the stack) also cleans up; index
            // 2 skips.
            if (pageIndex == -1 || pageIndex != (Navigation.CountPages -1)) {
                UnfocusControl(Content);
                UnfocusControl(NavigationBar);
                // DismissAlert only covers the "Dordario.SendAlert" channel; alerts shown through
                // ShowAlert are left open.
                DismissAlert();
                DismissActionSheet();
            }
        }

        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
        {
            var args = new DordarioActionSheetArguments(title, cancel, destruction, buttons, false);
            // The arguments carry their own Result; the returned task finishes when a subscriber
            // to this message sets it.
            MessagingCenter.Send(this, "Dordario.ShowActionSheet", args);
            return args.Result.Task;
        }

        public void DismissActionSheet()
        {
            string[] buttons = {};
            // Sends the same message as DisplayActionSheet, with empty texts and the final flag
            // set to true, which marks it as a dismissal.
            var args = new DordarioActionSheetArguments("", "", "", buttons, true);
            MessagingCenter.Send(this, "Dordario.ShowActionSheet", args);
        }

        public Task DisplayAlert(string title, string message, string cancel)
        {
            // Passes null as accept, so only the cancel button is requested; the Task<bool> is
            // returned as a plain Task.
            return DisplayAlert(title, message, null, cancel);
        }

        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            // Both null and empty cancel text throw ArgumentNullException before any message is
            // sent.
            if (string.IsNullOrEmpty(cancel)) {
                throw new ArgumentNullException("cancel");
            }

            var args = new DordarioAlertArguments(title, message, accept, cancel, false);
            MessagingCenter.Send(this, "Dordario.SendAlert", args);
            return args.Result.Task;
        }

        public void DismissAlert()
        {
            var args = new DordarioAlertArguments("", "", "", "", true);
            MessagingCenter.Send(this, "Dordario.SendAlert", args);
        }


        public Task ShowAlert(string title, string message, string cancel)
        {
            if (string.IsNullOrEmpty(cancel)) {
                throw new ArgumentNullException("cancel");
            }

            var args = new DordarioShowAlertArguments(title, message, null, cancel, false);
            // This uses a separate message name from DisplayAlert; DismissGlobalAlert is its
            // matching dismissal.
            MessagingCenter.Send(this, "Dordario.ShowAlert", args);
            return args.Result.Task;
        }

        public void DismissGlobalAlert()
        {
            var args = new DordarioShowAlertArguments("", "", "", "", true);
            MessagingCenter.Send(this, "Dordario.ShowAlert", args);
        }
            
        // SetButton
        public void ShowSettingButtonAnimation(DordarioButton aButton)
        {
            double startX = 0.0;
            double endX = 0.0;

            ShowSettingButtonAnimation(aButton, startX, endX);
        }

        public void ShowSettingButtonAnimation(DordarioButton aButton, double aFinalXPos, double aFinalYPos)
        {
            ShowSettingButtonAnimation(aButton, 200, aFinalXPos, aFinalYPos);
        }

        /// <summary>
        /// The button animates from its current translation down to zero (v runs 1-&gt;0), so
        /// aFinalXPos/aFinalYPos are not used here. The shared handle means that starting a new
        /// show/hide cancels the previous one.
        /// </summary>
        public void ShowSettingButtonAnimation(DordarioButton aButton , uint aLength, double aFinalXPos, double aFinalYPos)
        {
            // Aborting first stops a running show or hide, so the button's current translation
            // becomes the starting point.
            AbortAnimation(ANIMATION_HANDLE);

            var startX = aButton.TranslationX;
            var startY = aButton.TranslationY;

            // Example: a button resting at TranslationY 60 sits at 30 when v is 0.5 and at 0 when
            // v reaches 0.
            Action<double> a = v => {
                aButton.TranslationX = v * startX;
                aButton.TranslationY = v * startY;
            };

            animations = new Animation();
            DordarioAnimUtils.AddAnimation(animations, a, aLength, 0, aLength, 1, 0, Easing.CubicOut);
            // Commits with a 20 ms tick over the same length as the segment.
            animations.Commit(this, ANIMATION_HANDLE, 20, aLength);
        }


        public void HideSettingButtonAnimation(DordarioButton aButton)
        {
            double startX = 0.0;
            // The defaults leave X at 0 and move the button down by its height plus one; a button
            // 48 high ends at TranslationY 49.
            double endX = aButton.Height + 1;

            HideSettingButtonAnimation(aButton, startX, endX);
        }

        public void HideSettingButtonAnimation(DordarioButton aButton, double aFinalXPos, double aFinalYPos)
        {
            HideSettingButtonAnimation(aButton, 200, aFinalXPos, aFinalYPos);
        }

        public void HideSettingButtonAnimation(DordarioButton aButton , uint aLength, double aFinalXPos, double aFinalYPos)
        {
            
            AbortAnimation(ANIMATION_HANDLE);

            // v runs from 0 to 1, so the button starts from zero translation, whatever its current
            // offset, and ends at the final offset.
            Action<double> a = v => {
                aButton.TranslationX = v * aFinalXPos;
                aButton.TranslationY = v * aFinalYPos;
            };

            animations = new Animation();
            DordarioAnimUtils.AddAnimation(animations, a, aLength, 0, aLength, 0, 1, Easing.CubicIn);
            animations.Commit(this, ANIMATION_HANDLE, 20, aLength);
        }

        /// <summary>
        /// Descends through layouts, ContentView and ScrollView content, unfocusing DordarioEntry
        /// instances. A DordarioSearchBar passed in directly is left unchanged.
        /// </summary>
        protected void UnfocusControl(View aView)
        {
            if (aView != null) {
                if (aView is DordarioEntry) {
                    (aView as DordarioEntry).Unfocus();
                } else if (aView is Layout<View>) {
                    UnfocusLayout(aView as Layout<View>);
                } else if (aView is ContentView) {
                    var content = (aView as ContentView).Content;
                    UnfocusControl(content);
                } else if (aView is ScrollView) {
                    var content = (aView as ScrollView).Content;
                    UnfocusControl(content);
                }
            }
        }

        /// <summary>
        /// Unlike UnfocusControl, this also unfocuses DordarioSearchBar children. ScrollView
        /// children are not entered.
        /// </summary>
        protected void UnfocusLayout(Layout<View> aLayout)
        {
            if (aLayout != null) {
                foreach (var child in aLayout.Children) {
                    if (child is DordarioEntry) {
                        (child as DordarioEntry).Unfocus();
                    } else if (child is DordarioSearchBar) {
                        (child as DordarioSearchBar).Unfocus();
                    } else if (child is Layout<View>) {
                        UnfocusLayout(child as Layout<View>);
                    } else if (child is ContentView) {
                        UnfocusControl(child as ContentView);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the unfocus walk: DordarioImage instances found directly, inside layouts, or
        /// inside ContentView and ScrollView content are disposed.
        /// </summary>
        protected void DisposeImages(View aView)
        {
            if (aView != null) {
                if (aView is DordarioImage) {
                    (aView as DordarioImage).Dispose();
                } else if (aView is Layout<View>) {
                    DisposeLayout(aView as Layout<View>);
                } else if (aView is ContentView) {
                    var content = (aView as ContentView).Content;
                    DisposeImages(content);
                } else if (aView is ScrollView) {
                    var content = (aView as ScrollView).Content;
                    DisposeImages(content);
                }
            }
        }
        /// <summary>
        /// Like UnfocusLayout, this does not enter ScrollView children. A ContentView child is
        /// handed to DisposeImages, which unwraps its content.
        /// </summary>
        protected void DisposeLayout(Layout<View> aLayout)
        {
            if (aLayout != null) {
                foreach (var child in aLayout.Children) {
                    if (child is DordarioImage) {
                        (child as DordarioImage).Dispose();
                    } else if (child is Layout<View>) {
                        DisposeLayout(child as Layout<View>);
                    } else if (child is ContentView) {
                        DisposeImages(child as ContentView);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the generated name for use with AbortAnimation, or null for a disposed page.
        /// </summary>
        public string StartAnimation(Animation animation, uint duration, Easing easing = null, Action finished = null, uint rate = 16)
        {
            if (State == PageState.Disposed) {
                return null;
            }
            // The name is unique for each call through the tick count and a new Guid, and is
            // tracked until the animation completes.
            var name = GetType().Name + "_anim_" + DateTime.Now.Ticks + "_" + Guid.NewGuid().ToString("N");
            animation.Commit(this, name, rate, duration, easing, (pos, aborted) => {
                // Completion removes the name and runs finished only when the animation was not
                // aborted; aborted names are removed by the abort methods instead.
                if (!aborted) {
                    mAnimations.Remove(name);
                    finished?.Invoke();
                }
            });
            mAnimations.Add(name);
            return name;
        }

        public void AbortAnimation(string name)
        {
            if (State == PageState.Disposed) {
                return;
            }

            // A tracked name is dropped and, if still running, aborted and reported through
            // OnAnimationAborted. Untracked names such as ANIMATION_HANDLE are aborted without
            // that callback.
            if (mAnimations.Contains(name)) {
                mAnimations.Remove(name);
                if (this.AnimationIsRunning(name)) {
                    AnimationExtensions.AbortAnimation(this, name);
                    OnAnimationAborted(name);
                }
            } else {
                AnimationExtensions.AbortAnimation(this, name);
            }
        }
        public void AbortAllAnimations()
        {
            if (State == PageState.Disposed) {
                return;
            }

            // Aborted names are collected and the list is cleared before the callbacks run, so an
            // override that starts or aborts animations does not change mAnimations during the
            // foreach.
            var aborteds = new List<string>();
            foreach (var a in mAnimations) {
                if (this.AnimationIsRunning(a)) {
                    AnimationExtensions.AbortAnimation(this, a);
                    aborteds.Add(a);
                }
            }
            mAnimations.Clear();
            foreach (var a in aborteds) {
                OnAnimationAborted(a);
            }
        }

        /// <summary>
        /// Called once for each tracked animation that was stopped while still running.
        /// </summary>
        protected virtual void OnAnimationAborted(string name)
        {
        }
    }
}
