using System;
using System.Collections.Generic;
using System.Linq;
using BraroVex;
using DORDARIO_Lib;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// The cards of a home page: the background, the watch that moves to each card's WatchBounds,
    /// the tabs (made by each model's subclass), the card index and the swipe between cards.
    /// A swipe runs TransitionAnimPosition from 0 to 1 through the animations added with
    /// AddSwipeCardAnimation, then shows the new card through SetCardIndexImplNoAnim.
    /// </summary>
    public class CardNavigationControl : AbsoluteLayout
    {
        /// <summary>
        /// A horizontal line drawn over LineWidth of its bounds. LineAlignment tells the side it
        /// is cut from: Right (default) keeps the left part, Left keeps the right part.
        /// </summary>
        public class ClippingLine : AbsoluteLayout
        {
            public enum Alignment
            {
                Right,
                Left,
            }

            readonly BoxView mLine = new BoxView();
            double mLineWidth = -1;
            Alignment mLineAlignment = Alignment.Right;

            public Color LineColor
            {
                get { return mLine.Color; }
                set { mLine.Color = value; }
            }

            public Alignment LineAlignment
            {
                get { return mLineAlignment; }
                set
                {
                    mLineAlignment = value;
                    UpdateLine();
                }
            }

            public ClippingLine()
            {
                IsClippedToBounds = true;
                Children.Add(mLine);
                SizeChanged += (sender, e) => UpdateLine();
            }

            public void LineWidth(double w)
            {
                mLineWidth = w;
                UpdateLine();
            }

            void UpdateLine()
            {
                var bounds = AbsoluteLayout.GetLayoutBounds(this);
                var width = (bounds.Width > 0) ? bounds.Width : Width;
                var height = (bounds.Height > 0) ? bounds.Height : Height;
                if (width <= 0)
                {
                    return;
                }
                var lineWidth = (mLineWidth < 0) ? width : Math.Max(0, Math.Min(mLineWidth, width));
                var x = (mLineAlignment == Alignment.Left) ? width - lineWidth : 0;
                AbsoluteLayout.SetLayoutBounds(mLine, new Rectangle(x, 0, lineWidth, Math.Max(1, height)));
            }
        }

        /// <summary>
        /// Gives the time of one city of the watch (HT or WT, read at each tick) to the clock
        /// updater.
        /// </summary>
        class WatchCityTimeProvider : IDordarioTimeProvider
        {
            readonly Func<City> mCity;

            public WatchCityTimeProvider(Func<City> aCity)
            {
                mCity = aCity;
            }

            public DateTime GetTime()
            {
                return new RawTimeProvider(mCity()).GetTime();
            }
        }

        /// <summary>
        /// Sets each registered clock view to the time of its provider on every clock update.
        /// </summary>
        class Clocks : IDordarioWorldtimeWatchView
        {
            public readonly Dictionary<IDordarioClockView, IDordarioTimeProvider> Providers = new Dictionary<IDordarioClockView, IDordarioTimeProvider>();

            public void Update(DateTime hometime, DateTime worldtime)
            {
                foreach (var pair in Providers.ToArray())
                {
                    pair.Key.Update(pair.Value.GetTime());
                }
            }
        }

        /// <summary>
        /// The tab band: from its upper line (TAB_HEIGHT above the bottom) down to the centre line
        /// BORDER_OFFSET above the bottom, the height of the 30 high edge images beside the
        /// focused tab.
        /// </summary>
        public const double TAB_HEIGHT = 41;
        public const double BORDER_OFFSET = 11;
        public const double TAB_TEXT_SIZE = 13;
        public const double UNFOCUS_ALPHA = 0.4;
        public static readonly Color FOCUS_COLOR = Color.White;
        public static readonly Color UNFOCUS_COLOR = Color.FromHex("#b4b4b4");

        const string SWIPE_ANIM_NAME = "CardNavigationControl_Swipe";
        /// <summary>
        /// A release sooner than this after the swipe began counts as a flick.
        /// </summary>
        const double FLICK_TIME_MS = 300;
        const double SWIPE_START_DISTANCE = 10;

        /// <summary>
        /// Duration in ms of the running swipe: the longer of the two cards' SwipeAnimDuration.
        /// </summary>
        public static double SwipeAnimDuration { get; private set; } = 400;

        public GarrezoAppPage Owner { get; }
        public IList<CardItem> CardItems { get; }
        public uint CardIndex { get; protected set; }
        public uint PrevCardIndex { get; protected set; }
        public CardItem CurrentCard => CardItems[(int)CardIndex];

        internal WatchView WatchView { get; private set; }
        public double WATCH_WIDTH => WatchView.BODY_WIDTH;
        public double WATCH_HEIGHT => WatchView.BODY_HEIGHT;

        public View BackgroundView { get; private set; }

        public View LeftBorder { get; protected set; }
        public View RightBorder { get; protected set; }
        public View CenterBorder { get; protected set; }
        public View TabLeftEdge { get; protected set; }
        public View TabRightEdge { get; protected set; }

        public DordarioClockUpdater ClockUpdater { get; }
        public bool IsClockUpdaterRunning => ClockUpdater.IsRunning;

        public bool IsFlickEnable { get; set; } = true;
        /// <summary>
        /// Distance a swipe must cover to change the card when it is not a flick.
        /// </summary>
        public float FlickThreshold { get; set; } = 100;

        /// <summary>
        /// Position of the running swipe, 0 (old card) to 1 (new card).
        /// </summary>
        public double TransitionAnimPosition { get; private set; }

        bool mIsVisibleCardContent = true;
        public bool IsVisibleCardContent
        {
            get { return mIsVisibleCardContent; }
            set
            {
                mIsVisibleCardContent = value;
                SetBackgroundOnly(value);
            }
        }

        /// <summary>
        /// Name of the card show or hide animation started on Owner, if one runs.
        /// </summary>
        protected string mCardAnimationName;

        readonly IWatchProvider mWatchProvider;
        readonly Clocks mClocks = new Clocks();
        readonly List<CardAnimation> mSwipeCardAnimations = new List<CardAnimation>();

        bool mIsSwiping;
        uint mSwipeFromIndex;
        double mSwipeTotalX;
        DateTime mSwipeStartTime;

        public CardNavigationControl(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0)
            : this(owner, watchProvider, new DordarioImage { Source = backgroundImage, Aspect = Aspect.Fill }, cardItems, defaultItemIndex)
        {
        }

        public CardNavigationControl(GarrezoAppPage owner, IWatchProvider watchProvider, View bgView, IList<CardItem> cardItems, uint defaultItemIndex = 0)
        {
            Owner = owner;
            mWatchProvider = watchProvider;
            CardItems = cardItems;
            CardIndex = defaultItemIndex;
            PrevCardIndex = defaultItemIndex;
            IsClippedToBounds = true;

            BackgroundView = bgView;
            Children.Add(BackgroundView);

            var watch = watchProvider.GetWatch();
            WatchView = WatchView.Create(watch.WatchModel, WatchView.WatchMode.DordarioMenu);
            Children.Add(WatchView);

            ClockUpdater = new DordarioClockUpdater(
                new WatchCityTimeProvider(() => GetCity(true)),
                new WatchCityTimeProvider(() => GetCity(false)));
            ClockUpdater.RegisterWatch(WatchView);
            ClockUpdater.RegisterWatch(mClocks);

            foreach (var item in CardItems)
            {
                item.CardNavigation = this;
            }

            // Each view that CreateTabs adds takes taps; FindTab tells which tab a tap is on.
            var firstTabView = Children.Count;
            CreateTabs();
            for (var i = firstTabView; i < Children.Count; i++)
            {
                var tap = new TapGestureRecognizer();
                tap.Tapped += (sender, e) => OnTabTapped((View)sender);
                Children[i].GestureRecognizers.Add(tap);
            }

            var pan = new PanGestureRecognizer();
            pan.PanUpdated += OnPanUpdated;
            GestureRecognizers.Add(pan);
        }

        City GetCity(bool aIsHome)
        {
            var watch = mWatchProvider.GetWatch();
            if (watch is ConnectingWatch connecting)
            {
                return aIsHome ? connecting.HTCity : connecting.WTCity;
            }
            if (watch is RegisteredWatch registered)
            {
                return aIsHome ? registered.HTCity : registered.WTCity;
            }
            return null;
        }

        #region clocks

        /// <summary>
        /// Keeps aClock at the time of aCity while the clock updater runs.
        /// </summary>
        public void RegisterClock(IDordarioClockView aClock, City aCity)
        {
            RegisterClock(aClock, new RawTimeProvider(aCity));
        }

        /// <summary>
        /// Keeps aClock at the time of aTimeProvider while the clock updater runs.
        /// </summary>
        public void RegisterClock(IDordarioClockView aClock, IDordarioTimeProvider aTimeProvider)
        {
            mClocks.Providers[aClock] = aTimeProvider;
            aClock.Update(aTimeProvider.GetTime());
        }

        public void UnregisterClock(IDordarioClockView aClock)
        {
            mClocks.Providers.Remove(aClock);
        }

        public void StartClockUpdater()
        {
            ClockUpdater.UpdateClocks();
            ClockUpdater.Start();
        }

        public void StopClockUpdater()
        {
            ClockUpdater.Stop();
        }

        #endregion

        #region layout

        /// <summary>
        /// Puts a card view between the background and the watch.
        /// </summary>
        public virtual void AddViewBehindWatch(View aView)
        {
            Children.Insert(Children.IndexOf(WatchView), aView);
        }

        /// <summary>
        /// Lets the card lay out its elements for the content area and places them.
        /// </summary>
        public void LayoutContents(CardItem card)
        {
            var area = Owner.Navigation.ContentsArea;
            card.LayoutContents(area.Width, area.Height);
            foreach (var element in card.Elements)
            {
                if (element.View != null)
                {
                    AbsoluteLayout.SetLayoutBounds(element.View, element.Bounds);
                }
            }
        }

        public double MeasureLabelWidth(DordarioLabel aLabel)
        {
            return aLabel.Measure(double.PositiveInfinity, double.PositiveInfinity).Request.Width;
        }

        protected virtual void CreateTabs()
        {
        }

        /// <summary>
        /// Lays out the background, the cards and the watch for the content area; init also sets
        /// which card's elements are visible.
        /// </summary>
        public virtual void InitializeLayout(double width, double height, bool init)
        {
            FlickThreshold = (float)width / 2f;
            AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(0, 0, width, height));
            if (init)
            {
                for (var i = 0; i < CardItems.Count; i++)
                {
                    var item = CardItems[i];
                    LayoutContents(item);
                    item.SetElementVisibilities(i == CardIndex && IsVisibleCardContent, false);
                }
                StopWatchMoveAnimationTimer();
                UpdateWatchPosition();
            }
        }

        public virtual void UpdateWatchPosition()
        {
            AbsoluteLayout.SetLayoutBounds(WatchView, CurrentCard.WatchBounds);
            WatchView.TranslationX = 0;
            WatchView.TranslationY = 0;
        }

        public virtual void ChangeTabOpacity(double aOpacity)
        {
        }

        /// <summary>
        /// Shows the background alone (false) or with the watch, tabs and current card (true).
        /// </summary>
        protected virtual void SetBackgroundOnly(bool isVisibleCardContent)
        {
            foreach (var child in Children)
            {
                if (child != BackgroundView)
                {
                    child.IsVisible = isVisibleCardContent;
                }
            }
            for (var i = 0; i < CardItems.Count; i++)
            {
                CardItems[i].SetElementVisibilities(isVisibleCardContent && i == CardIndex, false);
            }
        }

        /// <summary>
        /// Index of the tab at point, or -1.
        /// </summary>
        protected virtual int FindTab(Point point)
        {
            return -1;
        }

        #endregion

        #region card index

        public virtual void SetCardIndex(uint index, bool animate = true)
        {
            if (index >= CardItems.Count)
            {
                return;
            }
            if (animate && index != CardIndex)
            {
                SwipeTo(index);
            }
            else
            {
                SetCardIndexImplNoAnim(index, true);
            }
        }

        /// <summary>
        /// Moves to card index as a whole swipe does.
        /// </summary>
        void SwipeTo(uint index)
        {
            mSwipeFromIndex = CardIndex;
            InitCardIndexAnimated(index, CardIndex, false);
            RunSwipe(1);
        }

        /// <summary>
        /// Starts a move from card aPrevCardIndex to aCardIndex: sets the indexes and prepares the
        /// old card's hide animation. Subclasses then add their swipe animations.
        /// </summary>
        protected virtual void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate)
        {
            SwipeAnimDuration = Math.Max(CardItems[(int)aCardIndex].SwipeAnimDuration, CardItems[(int)aPrevCardIndex].SwipeAnimDuration);
            mSwipeCardAnimations.Clear();
            TransitionAnimPosition = 0;
            PrevCardIndex = aPrevCardIndex;
            CardIndex = aCardIndex;
            CardItems[(int)aPrevCardIndex].InitTransitionAnimations(false, !aNotAnimate);
        }

        /// <summary>
        /// Shows card index at once (force: a switch that is no swipe's end). At a swipe's end
        /// index is already CardIndex, and the card hidden is the one at PrevCardIndex.
        /// </summary>
        protected virtual void SetCardIndexImplNoAnim(uint index, bool force = false)
        {
            if (mCardAnimationName != null)
            {
                Owner.AbortAnimation(mCardAnimationName);
                mCardAnimationName = null;
            }
            var prevIndex = (!force && index == CardIndex) ? PrevCardIndex : CardIndex;
            CardIndex = index;
            var nextCard = CardItems[(int)index];
            var prevCard = CardItems[(int)prevIndex];
            if (prevIndex != index)
            {
                prevCard.OnDisappearingStarted(false);
                prevCard.SetElementVisibilities(false, false);
                prevCard.OnDisappearingFinished();
            }
            nextCard.SetElementEnabled(true);
            nextCard.OnAppearingStarted(force);
            InitTransitionAnimations(index, index, !force);
            nextCard.SetElementVisibilities(IsVisibleCardContent, false);
            var area = Owner.Navigation.ContentsArea;
            InitializeLayout(area.Width, area.Height, true);
            nextCard.AnimatePageCard(1);
            nextCard.OnTransitionAnimationFinished(true);
            nextCard.OnAppearingFinished();
            if (!ClockUpdater.IsRunning)
            {
                StartClockUpdater();
            }
        }

        /// <summary>
        /// Prepares the show animation of card index and, if it differs, the hide animation of
        /// card prevIndex.
        /// </summary>
        public void InitTransitionAnimations(uint index, uint prevIndex, bool init)
        {
            CardItems[(int)index].InitTransitionAnimations(true, init);
            if (prevIndex != index)
            {
                CardItems[(int)prevIndex].InitTransitionAnimations(false, init);
            }
        }

        public void AddSwipeCardAnimation(CardAnimation animation)
        {
            mSwipeCardAnimations.Add(animation);
        }

        void SetTransitionAnimPosition(double aPosition)
        {
            TransitionAnimPosition = aPosition;
            foreach (var animation in mSwipeCardAnimations.ToArray())
            {
                animation.Animate(aPosition);
            }
        }

        /// <summary>
        /// Runs the swipe position to aTarget (1: to the new card, 0: back to the old one), then
        /// shows the card it ends on.
        /// </summary>
        void RunSwipe(double aTarget)
        {
            var from = TransitionAnimPosition;
            var duration = (uint)Math.Max(1, Math.Abs(aTarget - from) * SwipeAnimDuration);
            this.AbortAnimation(SWIPE_ANIM_NAME);
            this.Animate(SWIPE_ANIM_NAME, new Animation(SetTransitionAnimPosition, from, aTarget), 16, duration, Easing.Linear, (v, aborted) =>
            {
                mIsSwiping = false;
                if (aborted)
                {
                    return;
                }
                // The position stays at its end: the watch's spring, driven by its timer from
                // TransitionAnimPosition, keeps settling there. On arrival CardIndex is already
                // the new card, and PrevCardIndex the old one.
                SetCardIndexImplNoAnim((aTarget >= 1) ? CardIndex : mSwipeFromIndex, false);
            });
        }

        void OnTabTapped(View aView)
        {
            if (!IsFlickEnable || mIsSwiping || this.AnimationIsRunning(SWIPE_ANIM_NAME))
            {
                return;
            }
            var index = FindTab(aView.Bounds.Center);
            if (index >= 0 && index != CardIndex)
            {
                SwipeTo((uint)index);
            }
        }

        void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            switch (e.StatusType)
            {
                case GestureStatus.Started:
                    mSwipeTotalX = 0;
                    mSwipeStartTime = DateTime.Now;
                    break;
                case GestureStatus.Running:
                    mSwipeTotalX = e.TotalX;
                    if (!mIsSwiping)
                    {
                        if (!IsFlickEnable || Math.Abs(e.TotalX) < SWIPE_START_DISTANCE || this.AnimationIsRunning(SWIPE_ANIM_NAME))
                        {
                            return;
                        }
                        var target = (int)CardIndex + ((e.TotalX < 0) ? 1 : -1);
                        if (target < 0 || target >= CardItems.Count)
                        {
                            return;
                        }
                        mIsSwiping = true;
                        mSwipeFromIndex = CardIndex;
                        InitCardIndexAnimated((uint)target, CardIndex, false);
                    }
                    var width = (Width > 0) ? Width : Owner.Navigation.ContentsArea.Width;
                    SetTransitionAnimPosition(Math.Max(0, Math.Min(1, Math.Abs(e.TotalX) / width)));
                    break;
                case GestureStatus.Completed:
                case GestureStatus.Canceled:
                    if (mIsSwiping)
                    {
                        var isFlick = (DateTime.Now - mSwipeStartTime).TotalMilliseconds < FLICK_TIME_MS;
                        var isForward = e.StatusType == GestureStatus.Completed
                            && (isFlick || Math.Abs(mSwipeTotalX) >= FlickThreshold);
                        RunSwipe(isForward ? 1 : 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// Stops a running swipe and its watch animation where they are.
        /// </summary>
        public void ResetAnimation()
        {
            this.AbortAnimation(SWIPE_ANIM_NAME);
            mIsSwiping = false;
            StopWatchMoveAnimationTimer();
            mSwipeCardAnimations.Clear();
            TransitionAnimPosition = 0;
        }

        public virtual void StartWatchMoveAnimationTimer()
        {
        }

        public virtual void StopWatchMoveAnimationTimer()
        {
        }

        #endregion

        #region page events

        public void OnAppearingStarted()
        {
            var card = CurrentCard;
            card.SetElementEnabled(true);
            card.OnAppearingStarted(true);
            card.InitTransitionAnimations(true, false);
            card.SetElementVisibilities(IsVisibleCardContent, true);
            card.AnimatePageCard(1);
        }

        public void OnAppearingFinished()
        {
            var card = CurrentCard;
            card.OnTransitionAnimationFinished(true);
            card.OnAppearingFinished();
            StartClockUpdater();
        }

        public void OnDisappearingStarted()
        {
            ResetAnimation();
            CurrentCard.OnDisappearingStarted(true);
        }

        public void OnDisappearingFinished()
        {
            CurrentCard.OnDisappearingFinished();
        }

        /// <summary>
        /// An animation started on Owner was aborted: each card checks whether it was its own.
        /// </summary>
        public virtual void OnAnimationAborted(string name)
        {
            if (name == mCardAnimationName)
            {
                mCardAnimationName = null;
            }
            foreach (var item in CardItems)
            {
                item.OnAnimationAborted(name);
            }
        }

        public bool OnBackButtonPressed()
        {
            return CurrentCard.OnBackButtonPressed();
        }

        public void Dispose()
        {
            ResetAnimation();
            ClockUpdater.Dispose();
            mClocks.Providers.Clear();
            foreach (var item in CardItems)
            {
                item.Dispose();
            }
        }

        #endregion
    }
}
