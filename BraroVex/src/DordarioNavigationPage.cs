using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Root page of the app. It keeps a stack of DordarioContentPage, shows the top one with its
    /// background view, and drives each page's StartAppearing/FinishAppearing and
    /// StartDisappearing/FinishDisappearing. Overlays are shown above every page.
    /// A transition asked for while another one runs waits for it, unless it is forced, which
    /// finishes the running one at once.
    /// </summary>
    public class DordarioNavigationPage : ContentPage
    {
        private static readonly string TRANSITION_HANDLE = "DordarioNavigationPage_Transition";
        private static readonly uint TRANSITION_LENGTH = 300;

        /// <summary>
        /// Space that the phone keeps for itself around the contents (cut-outs, system bars).
        /// </summary>
        public static Thickness ContentsAreaMargin { get; set; } = new Thickness(0);

        /// <summary>
        /// Raised with the background view of the page that has come to the top.
        /// </summary>
        public event Action<View> OnBackgroundChanged;

        /// <summary>
        /// Milliseconds an animated pop waits before it starts.
        /// </summary>
        public int PopDelay { get; set; }

        public bool IsForeground { get; private set; } = true;

        private class PageEntry
        {
            public DordarioContentPage Page;
            public AbsoluteLayout Frame;
            public View Background;
        }

        private readonly List<PageEntry> mPages = new List<PageEntry>();
        private readonly List<IDordarioOverlay> mOverlays = new List<IDordarioOverlay>();
        private readonly List<Action> mPendings = new List<Action>();
        private readonly AbsoluteLayout mRoot;
        private readonly AbsoluteLayout mBackgroundLayer;
        private readonly AbsoluteLayout mPageLayer;
        private readonly BoxView mStatusBarBackground;
        private Action mFinishTransition;

        public DordarioNavigationPage(DordarioContentPage aPage, View aBackground, bool aAnimated)
            : this()
        {
            Push(aPage, aBackground, aAnimated, null, null, false);
        }

        /// <summary>
        /// Creates the saved pages again, bottom first; the last one is shown.
        /// </summary>
        public DordarioNavigationPage(List<DordarioContentPageSaveData> aSaveData, View aBackground)
            : this()
        {
            var app = Application.Current as IBraroVex;
            for (int i = 0; i < aSaveData.Count; i++) {
                var page = app.CreateInstance(aSaveData[i].ClassName);
                if (i < aSaveData.Count - 1) {
                    InsertPage(page, (uint)i, null);
                } else {
                    Push(page, aBackground, false, null, null, false);
                }
            }
        }

        private DordarioNavigationPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = Color.Black;

            mBackgroundLayer = CreateLayer();
            mPageLayer = CreateLayer();
            mStatusBarBackground = new BoxView {
                BackgroundColor = Color.Black,
                IsVisible = false,
            };
            AbsoluteLayout.SetLayoutFlags(mStatusBarBackground, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(mStatusBarBackground, new Rectangle(0, 0, 1, DordarioViewConstants.STATUS_BAR_HEIGHT));

            mRoot = new AbsoluteLayout {
                Children = { mBackgroundLayer, mPageLayer, mStatusBarBackground },
            };
            Content = mRoot;
        }

        private static AbsoluteLayout CreateLayer()
        {
            var layer = new AbsoluteLayout();
            AbsoluteLayout.SetLayoutFlags(layer, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(layer, new Rectangle(0, 0, 1, 1));
            return layer;
        }

        /// <summary>
        /// The area the pages lay themselves out in: the page less ContentsAreaMargin.
        /// </summary>
        public Rectangle ContentsArea {
            get {
                return new Rectangle(ContentsAreaMargin.Left, ContentsAreaMargin.Top,
                    Width - ContentsAreaMargin.HorizontalThickness, Height - ContentsAreaMargin.VerticalThickness);
            }
        }

        /// <summary>
        /// While false, touches on the pages and overlays are ignored.
        /// </summary>
        public bool IsUserInteractionEnable {
            get { return !mRoot.InputTransparent; }
            set { mRoot.InputTransparent = !value; }
        }

        public int CountPages {
            get { return mPages.Count; }
        }

        public DordarioContentPage PageAt(int aIndex)
        {
            return mPages[aIndex].Page;
        }

        /// <summary>
        /// Index of aPage from the bottom of the stack, or -1.
        /// </summary>
        public int PageIndex(DordarioContentPage aPage)
        {
            return mPages.FindIndex(e => e.Page == aPage);
        }

        private PageEntry Top {
            get { return mPages.Count > 0 ? mPages[mPages.Count - 1] : null; }
        }

        public void Push(DordarioContentPage aPage)
        {
            Push(aPage, true);
        }

        public void Push(DordarioContentPage aPage, View aBackground)
        {
            Push(aPage, aBackground, true, null);
        }

        public void Push(DordarioContentPage aPage, bool animeated, PageTransitionAnimationCreator aTransitionAnimationCreator = null, Action aFinished = null, bool aForce = false)
        {
            Push(aPage, Top?.Background, animeated, aTransitionAnimationCreator, aFinished, aForce);
        }

        public void Push(DordarioContentPage aPage, View aBackground, bool animeated, PageTransitionAnimationCreator aTransitionAnimationCreator, Action aFinished = null, bool aForce = false)
        {
            RunTransition(aForce, () => {
                var from = Top;
                var to = Attach(aPage, aBackground, (uint)mPages.Count);
                Transit(from, to, animeated, aTransitionAnimationCreator, () => {
                    if (from != null) {
                        from.Frame.IsVisible = false;
                    }
                }, false, aFinished);
            });
        }

        public void Pop()
        {
            Pop(true);
        }

        public void Pop(bool animated, PageTransitionAnimationCreator aTransitionAnimationCreator = null, Action aFinished = null, bool aForce = false)
        {
            RunTransition(aForce, () => {
                if (mPages.Count < 2) {
                    FinishTransition(aFinished);
                    return;
                }
                PopTop(mPages[mPages.Count - 2], animated, aTransitionAnimationCreator, aFinished);
            });
        }

        /// <summary>
        /// Pops every page above aPage; the pages between are dropped without being shown.
        /// </summary>
        public void PopTo(DordarioContentPage aPage, bool animated = true, PageTransitionAnimationCreator aTransitionAnimationCreator = null, Action aFinished = null, bool aForce = false)
        {
            RunTransition(aForce, () => {
                int index = PageIndex(aPage);
                if (index < 0 || index == mPages.Count - 1) {
                    FinishTransition(aFinished);
                    return;
                }
                for (int i = mPages.Count - 2; i > index; i--) {
                    Detach(mPages[i]);
                }
                PopTop(mPages[index], animated, aTransitionAnimationCreator, aFinished);
            });
        }

        /// <summary>
        /// Puts aPage into the stack at aIndex without showing it; an index at or past the top
        /// pushes it.
        /// </summary>
        public void InsertPage(DordarioContentPage aPage, uint aIndex, View aBackground)
        {
            if (aIndex >= mPages.Count) {
                Push(aPage, aBackground, false, null);
                return;
            }
            var entry = Attach(aPage, aBackground, aIndex);
            if (entry.Background != null) {
                entry.Background.IsVisible = false;
            }
        }

        /// <summary>
        /// Drops a page that is not the top one.
        /// </summary>
        public void RemovePage(DordarioContentPage aPage)
        {
            int index = PageIndex(aPage);
            if (index >= 0 && index < mPages.Count - 1) {
                Detach(mPages[index]);
            }
        }

        public void RemoveAllBackgroundPages()
        {
            RemoveAllBackgroundPages(null);
        }

        /// <summary>
        /// Drops every page below the top one.
        /// </summary>
        public void RemoveAllBackgroundPages(Action aFinished)
        {
            while (mPages.Count > 1) {
                Detach(mPages[0]);
            }
            aFinished?.Invoke();
        }

        public void ShowOverlay(IDordarioOverlay aOverlay)
        {
            if (mOverlays.Contains(aOverlay)) {
                return;
            }
            mOverlays.Add(aOverlay);
            aOverlay.Show(this, mRoot);
        }

        public void HideOverlay(IDordarioOverlay aOverlay)
        {
            if (mOverlays.Remove(aOverlay)) {
                aOverlay.OnCancel();
                var view = aOverlay as View;
                if (view != null) {
                    mRoot.Children.Remove(view);
                }
            }
        }

        public void ShowStatusBarBackground(DordarioContentPage aPage)
        {
            if (Top?.Page == aPage) {
                mStatusBarBackground.IsVisible = true;
            }
        }

        public void HideStatusBarBackground(DordarioContentPage aPage)
        {
            if (Top?.Page == aPage) {
                mStatusBarBackground.IsVisible = false;
            }
        }

        /// <summary>
        /// The top overlay takes the back button first; without one the top page does, and a page
        /// that does not handle it is popped.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (mOverlays.Count > 0) {
                mOverlays[mOverlays.Count - 1].SendBackButtonPressed();
                return true;
            }
            if (!IsUserInteractionEnable || mFinishTransition != null) {
                return true;
            }
            var top = Top;
            if (top == null) {
                return false;
            }
            if (top.Page.SendBackButtonPressed()) {
                return true;
            }
            if (mPages.Count > 1) {
                Pop();
                return true;
            }
            return false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            IsForeground = true;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            IsForeground = false;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            foreach (var entry in mPages.ToArray()) {
                entry.Page.RequestSetSize(width, height);
            }
        }

        private PageEntry Attach(DordarioContentPage aPage, View aBackground, uint aIndex)
        {
            // Hidden until Transit shows it.
            var frame = CreateLayer();
            frame.IsVisible = false;
            frame.Children.Add(aPage.PageContent);
            frame.Children.Add(aPage.NavigationBar.Content);
            var entry = new PageEntry { Page = aPage, Frame = frame, Background = aBackground };
            mPages.Insert((int)aIndex, entry);
            mPageLayer.Children.Insert((int)aIndex, frame);
            if (aBackground != null && !mBackgroundLayer.Children.Contains(aBackground)) {
                AbsoluteLayout.SetLayoutFlags(aBackground, AbsoluteLayoutFlags.All);
                AbsoluteLayout.SetLayoutBounds(aBackground, new Rectangle(0, 0, 1, 1));
                mBackgroundLayer.Children.Add(aBackground);
            }
            aPage.Navigation = this;
            return entry;
        }

        private void Detach(PageEntry aEntry)
        {
            Remove(aEntry);
            aEntry.Page.Dispose();
        }

        private void Remove(PageEntry aEntry)
        {
            mPages.Remove(aEntry);
            mPageLayer.Children.Remove(aEntry.Frame);
            if (aEntry.Background != null && !mPages.Exists(e => e.Background == aEntry.Background)) {
                mBackgroundLayer.Children.Remove(aEntry.Background);
            }
        }

        private void PopTop(PageEntry aTo, bool aAnimated, PageTransitionAnimationCreator aCreator, Action aFinished)
        {
            var from = Top;
            // Overlays shown over the popped page go with it.
            foreach (var overlay in mOverlays.ToArray()) {
                if (overlay.IsCancelAtPop()) {
                    HideOverlay(overlay);
                }
            }
            Action start = () => Transit(from, aTo, aAnimated, aCreator, () => Remove(from), true, aFinished);
            if (aAnimated && PopDelay > 0) {
                Device.StartTimer(TimeSpan.FromMilliseconds(PopDelay), () => {
                    start();
                    return false;
                });
            } else {
                start();
            }
        }

        /// <summary>
        /// Runs the lifecycle of both pages around the animation. A page is laid out when it is
        /// first shown, after StartAppearing has handed it its data. aCleanUp runs before aFrom
        /// finishes disappearing, so a popped page is already out of the stack then; it is
        /// disposed afterwards when aDisposeFrom is set.
        /// </summary>
        private void Transit(PageEntry aFrom, PageEntry aTo, bool aAnimated, PageTransitionAnimationCreator aCreator, Action aCleanUp, bool aDisposeFrom, Action aFinished)
        {
            bool interaction = IsUserInteractionEnable;
            IsUserInteractionEnable = false;
            aFrom?.Page.StartDisappearing();
            aTo.Page.StartAppearing();
            if (aTo.Page.Width < 0 && Width > 0 && Height > 0) {
                aTo.Page.RequestSetSize(Width, Height);
            }
            aTo.Frame.IsVisible = true;
            ShowBackground(aTo);

            bool done = false;
            mFinishTransition = () => {
                if (done) {
                    return;
                }
                done = true;
                mFinishTransition = null;
                aCleanUp?.Invoke();
                aFrom?.Page.FinishDisappearing();
                if (aDisposeFrom) {
                    aFrom.Page.Dispose();
                }
                aTo.Page.FinishAppearing();
                IsUserInteractionEnable = interaction;
                FinishTransition(aFinished);
            };

            if (aAnimated && aFrom != null) {
                var animation = aCreator != null ? aCreator(aFrom.Page, aTo.Page) : null;
                if (animation == null) {
                    // Default: a pushed page fades in over the old one, a popped page fades out.
                    var fading = Top;
                    double start = fading == aTo ? 0 : 1;
                    animation = new Animation(v => fading.Frame.Opacity = v, start, 1 - start);
                }
                animation.Commit(this, TRANSITION_HANDLE, 16, TRANSITION_LENGTH, Easing.Linear, (v, aborted) => mFinishTransition?.Invoke());
            } else {
                mFinishTransition();
            }
        }

        private void ShowBackground(PageEntry aEntry)
        {
            foreach (var entry in mPages) {
                if (entry.Background != null) {
                    entry.Background.IsVisible = entry.Background == aEntry.Background;
                }
            }
            if (aEntry.Background != null) {
                OnBackgroundChanged?.Invoke(aEntry.Background);
            }
        }

        private void RunTransition(bool aForce, Action aTransition)
        {
            if (mFinishTransition != null) {
                if (!aForce) {
                    mPendings.Add(aTransition);
                    return;
                }
                this.AbortAnimation(TRANSITION_HANDLE);
                mFinishTransition?.Invoke();
            }
            aTransition();
        }

        /// <summary>
        /// As with Xamarin.Forms, a navigation's completion runs when it has finished, after the
        /// code that asked for it.
        /// </summary>
        private void FinishTransition(Action aFinished)
        {
            Device.BeginInvokeOnMainThread(() => {
                aFinished?.Invoke();
                if (mFinishTransition == null && mPendings.Count > 0) {
                    var next = mPendings[0];
                    mPendings.RemoveAt(0);
                    next();
                }
            });
        }
    }
}
