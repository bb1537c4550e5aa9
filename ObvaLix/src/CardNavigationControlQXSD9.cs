/*
 * Lays out a row of tab labels along the bottom of a card view and animates it when the selected
 * card changes. The selected card's tab is kept centered between two 14-wide edge images and three
 * border lines. A wide background image is shifted so each card shows its own slice of it.
 * CreateTabs builds the labels and border views once. InitializeLayout and InitializeTabLayout
 * position everything from CardIndex and cache the size in mWidth and mHeight.
 * InitCardIndexAnimated computes start and end bounds for a swipe and registers four swipe
 * animations, and SetCardIndexImplNoAnim jumps straight to a card. mCardAnimationName holds the
 * name of the page animation running on Owner, so the next transition can abort it and
 * OnAnimationAborted can recognise it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Card navigation variant whose watch view never moves: the watch timer and position hooks are
    /// empty, and the watch is placed only by setting its layout bounds to the card's WatchBounds.
    /// </summary>
    public class CardNavigationControlQXSD9 : CardNavigationControl
    {
        /// <summary>
        /// Places WatchView at the target card's WatchBounds, then always makes a forced,
        /// non-animated switch, whatever animate says. The cast index must be inside CardItems, or
        /// the list indexer throws.
        /// </summary>
        public override void SetCardIndex( uint index, bool animate = true )
        {
            // The lock on the instance makes concurrent callers wait, so two switches cannot
            // interleave their layout and card callbacks.
            lock( this )
            {
                var cardBounds = CardItems[ ( int )index ].WatchBounds;
                AbsoluteLayout.SetLayoutBounds( WatchView, cardBounds );

                SetCardIndexImplNoAnim( index, true );
            }
        }

        /// <summary>
        /// Only the focused tab takes aOpacity as given; every other tab is capped at
        /// UNFOCUS_ALPHA. For example, a fade-in value of 1 leaves unfocused tabs at UNFOCUS_ALPHA,
        /// while a value below UNFOCUS_ALPHA sets every tab to that same value.
        /// </summary>
        public override void ChangeTabOpacity( double aOpacity )
        {
            for( var i = 0; i < Tabs.Count; i++ )
            {
                var tab = Tabs[ i ];
                if( i == CardIndex )
                {
                    tab.Opacity = aOpacity;
                }
                else
                {
                    tab.Opacity = Math.Min( UNFOCUS_ALPHA, aOpacity );
                }
            }
        }

        /// <summary>
        /// The background image size is kept because its width-to-height ratio sets the scaled
        /// width of BackgroundView in the layout and swipe code.
        /// </summary>
        public CardNavigationControlQXSD9( GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, Size backgroundImageSize, IList<CardItem> cardItems, uint defaultItemIndex = 0 ) : base( owner, watchProvider, backgroundImage, cardItems, defaultItemIndex )
        {
            BackgroundViewSize = backgroundImageSize;
        }

        /// <summary>
        /// Padding added on every side of a tab title, which enlarges the tab bounds that FindTab
        /// hit-tests. The layout code subtracts it again to get the bare text rectangle that the
        /// edge images and center line hug.
        /// </summary>
        private static readonly double TAB_TAP_MARGIN = 10;
        /// <summary>
        /// Horizontal shift that moves the next tab's center onto the previous tab's center,
        /// applied to all tabs during a swipe.
        /// </summary>
        private double mTabDx;
        /// <summary>
        /// One entry per border view, holding the view, its bounds before the swipe and its bounds
        /// after. It is rebuilt in InitCardIndexAnimated and read each frame by the border
        /// animation.
        /// </summary>
        private Tuple<View, Rectangle, Rectangle>[] mBorderElements;
        /// <summary>
        /// Last size given to InitializeLayout, reused by SetCardIndexImplNoAnim. Both stay 0 until
        /// InitializeLayout has run once.
        /// </summary>
        private double mWidth;
        private double mHeight;
        /// <summary>
        /// Tab labels in the same order as CardItems, so a card index is also a tab index.
        /// </summary>
        private readonly IList<View> Tabs = new List<View>();

        public Size BackgroundViewSize { get; private set; } = Size.Zero;

        /// <summary>
        /// Returns the index of the first tab whose padded bounds contain the point, or -1 when no
        /// tab does. Overlapping tabs resolve to the lower index.
        /// </summary>
        protected override int FindTab( Point point )
        {
            int tabIndex = -1;
            for( var i = 0; i < Tabs.Count; i++ )
            {
                if( Tabs[ i ].Bounds.Contains( point ) )
                {
                    tabIndex = i;
                    break;
                }
            }

            return tabIndex;
        }

        /// <summary>
        /// Creates the three border lines and two edge images, then one label per card. An empty
        /// title throws ArgumentException after the borders and any earlier labels have already
        /// been added to Children.
        /// </summary>
        protected override void CreateTabs()
        {
            LeftBorder = new ClippingLine { LineColor = Color.FromHex( "#757b87" ), InputTransparent = false };
            Children.Add( LeftBorder );
            RightBorder = new ClippingLine {
                LineColor = Color.FromHex( "#757b87" ), InputTransparent = false,
                LineAlignment = ClippingLine.Alignment.Left
            };
            Children.Add( RightBorder );
            CenterBorder = new ClippingLine { LineColor = Color.FromHex( "#757b87" ), InputTransparent = false };
            Children.Add( CenterBorder );

            TabLeftEdge = new DordarioImage() { Source = "cmn_naviline_left" };
            Children.Add( TabLeftEdge );
            TabRightEdge = new DordarioImage() { Source = "cmn_naviline_right" };
            Children.Add( TabRightEdge );

            var itemCount = 0;
            foreach( var cardItem in CardItems )
            {
                if( string.IsNullOrEmpty( cardItem.TabTitle ) )
                {
                    throw new ArgumentException( "Tab title must not be empty" );
                }

                // The AutomationId suffix counts labels in creation order, starting at 0.
                var tabTitle = new DordarioLabel()
                {
                    AutomationId = string.Format( "ATLabel_Tab{0}", itemCount ),
                    BackgroundColor = Color.Transparent,
                    Text = cardItem.TabTitle,
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = TAB_TEXT_SIZE
                };

                ++itemCount;
                // The measured title width and the font size stored as height are what
                // InitializeTabLayout uses to size and space the tabs.
                cardItem.TabTitleWidth = MeasureLabelWidth( tabTitle );
                cardItem.TabTitleHeight = tabTitle.FontSize;
                Children.Add( tabTitle );
                Tabs.Add( tabTitle );
            }
        }

        /// <summary>
        /// The empty watch hooks are still called by InitializeLayout and InitCardIndexAnimated, so
        /// they must stay callable.
        /// </summary>
        public override void StartWatchMoveAnimationTimer()
        {
            // Do nothing
        }

        public override void StopWatchMoveAnimationTimer()
        {
            // Do nothing
        }

        public override void UpdateWatchPosition()
        {
            // Do nothing
        }

        /// <summary>
        /// Prepares a swipe from aPrevCardIndex to aCardIndex. It computes where tabs, background
        /// and borders must end up and registers animations through AddSwipeCardAnimation. When
        /// animating, it also plays the previous card's page-hide animation on Owner.
        /// </summary>
        protected override void InitCardIndexAnimated( uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate )
        {
            base.InitCardIndexAnimated( aCardIndex, aPrevCardIndex, aNotAnimate );

            var prevCard = CardItems[ ( int )aPrevCardIndex ];
            var nextCard = CardItems[ ( int )aCardIndex ];

            if( !aNotAnimate )
            {
                // A page animation still running from an earlier transition is aborted first, so
                // its finish callback cannot act on the new state.
                if( mCardAnimationName != null )
                {
                    Log.Debug( "","***** CardNavigationControlQXSD9.InitCardIndexAnimated: AbortAnimation - 1" );
                    Owner.AbortAnimation( mCardAnimationName );
                    mCardAnimationName = null;
                }

                nextCard.SetElementVisibilities( false, false );
            }

            // The previous card begins disappearing, and both cards are disabled for the duration
            // of the swipe.
            prevCard.OnDisappearingStarted( false );
            Log.Debug( "","***** prevCard.OnDisappearingStarted(false):" + aPrevCardIndex );
            ClockUpdater.UpdateClocks();
            nextCard.SetElementEnabled( false );
            prevCard.SetElementEnabled( false );

            var prevTab = Tabs[ ( int )aPrevCardIndex ];
            var nextTab = Tabs[ ( int )aCardIndex ];

            var prevTabBounds = prevTab.Bounds;
            var nextTabBounds = nextTab.Bounds;

            // Worked example: a previous tab centered at X 160 and a next tab at 260 give mTabDx
            // -100. Every tab slides 100 left, so the next tab lands where the previous one was.
            mTabDx = -( nextTabBounds.Center.X - prevTabBounds.Center.X );

            var nextTabBounds2 = nextTab.Bounds.Offset( mTabDx, 0 );
            // Bare text rectangle of the next tab at its final position: the padded bounds shrunk
            // by 10 on each side.
            var nextTabBounds2s = new Rectangle( nextTabBounds2.X + TAB_TAP_MARGIN, nextTabBounds2.Y + TAB_TAP_MARGIN,
                nextTabBounds2.Width - TAB_TAP_MARGIN * 2, nextTabBounds2.Height - TAB_TAP_MARGIN * 2 );

            // The 15-unit margin scales with content width relative to 320; a width of 640 gives
            // 30.
            var tabMargin = 15.0 * ( App.Model.Navigation.ContentsArea.Width / 320 );

            // Target border bounds. The left line runs from 0 up to the left edge image, placed
            // tabMargin + 14 left of the text. The right line starts just past the right edge
            // image. The center line spans the text plus tabMargin on each side, 11 above the
            // bottom.
            var leftBorderBounds2 = new Rectangle( 0, Height - TAB_HEIGHT, nextTabBounds2s.X - ( tabMargin + 14 ),1 );
            var rightBorderBounds2 = new Rectangle( nextTabBounds2s.Right + ( tabMargin + 14 ), leftBorderBounds2.Y,
                Width - ( nextTabBounds2s.Right + ( tabMargin + 14 ) ),1 );
            var leftDeco2 = new Rectangle( nextTabBounds2s.X - ( tabMargin + 14 ), rightBorderBounds2.Y, 14, 30 );
            var rightDeco2 = new Rectangle( nextTabBounds2s.Right + tabMargin, leftDeco2.Y, 14, 30 );
            var centerBorderBounds2 = new Rectangle( nextTabBounds2s.X - tabMargin, Height - 11, nextTabBounds2s.Width + tabMargin * 2, 1 );

            // Start bounds are read from the views' current bounds. The left line spans 0 to the
            // left image, the right line spans the right image to the content width, and the
            // center line spans between the two images.
            var leftBorderBounds1 = LeftBorder.Bounds;
            leftBorderBounds1.X = 0;
            leftBorderBounds1.Right = TabLeftEdge.Bounds.X;

            var rightBorderBounds1 = RightBorder.Bounds;
            rightBorderBounds1.X = TabRightEdge.Bounds.X + TabRightEdge.Bounds.Width;
            rightBorderBounds1.Right = App.Model.Navigation.ContentsArea.Width;
            var leftDeco1 = TabLeftEdge.Bounds;
            var rightDeco1 = TabRightEdge.Bounds;
            var centerBorderBounds1 = CenterBorder.Bounds;
            centerBorderBounds1.X = TabLeftEdge.Bounds.Right;
            centerBorderBounds1.Right = TabRightEdge.Bounds.X;

            mBorderElements = new[]
            {
                new Tuple<View, Rectangle, Rectangle>( LeftBorder, leftBorderBounds1, leftBorderBounds2),
                new Tuple<View, Rectangle, Rectangle>( RightBorder, rightBorderBounds1, rightBorderBounds2),
                new Tuple<View, Rectangle, Rectangle>( TabLeftEdge, leftDeco1, leftDeco2),
                new Tuple<View, Rectangle, Rectangle>( TabRightEdge, rightDeco1, rightDeco2), 
                new Tuple<View, Rectangle, Rectangle>( CenterBorder, centerBorderBounds1, centerBorderBounds2), 
            };

            // Has no effect here because the watch timer hook is empty.
            StartWatchMoveAnimationTimer();

            // Background target offset: the scaled image width beyond the screen width is split
            // into CardItems.Count - 1 equal steps. For example, with content 320x568 and a
            // 1600x800 image, the image is 1136 wide; with 3 cards the step is 408, so card 2 sits
            // at -816. A single card is centered at (320 - 1136) / 2 = -408.
            var tabMargOrg = 15.0 * ( Owner.Navigation.ContentsArea.Width / 320 );
            var aspect = BackgroundViewSize.Width / BackgroundViewSize.Height;
            var backgroundImageLongSide = Owner.Navigation.ContentsArea.Height * aspect;
            double backgroundOffset;
            if( CardItems.Count > 1 )
            {
                backgroundOffset = -( ( backgroundImageLongSide - Owner.Navigation.ContentsArea.Width ) / ( CardItems.Count - 1 ) ) * CardIndex;
            }
            else
            {
                backgroundOffset = ( Owner.Navigation.ContentsArea.Width - backgroundImageLongSide ) / 2;
            }

            // The shift is measured from the current X because the animation drives TranslationX
            // from 0. InitializeLayout later moves the bounds there and resets TranslationX to 0.
            var backgroundDx = backgroundOffset - BackgroundView.X;

            var backgroundAnimation = new CardAnimation(
                0,
                400.0 / SwipeAnimDuration,
                x => { BackgroundView.TranslationX = x; },
                0,
                backgroundDx,
                Easing.CubicOut);
            
            AddSwipeCardAnimation( backgroundAnimation );

            // All tabs are translated together from 0 to mTabDx, so spacing between tabs stays
            // fixed while the row scrolls.
            var tabAnimation = new CardAnimation(
                0,
                400.0 / SwipeAnimDuration,
                x =>
                {
                    foreach( var item in Tabs )
                    {
                        item.TranslationX = x;
                    }
                },
                0,
                mTabDx,
                Easing.CubicInOut );

            AddSwipeCardAnimation( tabAnimation );

            // o runs from 0 to 0.6. The next tab fades from UNFOCUS_ALPHA up to UNFOCUS_ALPHA +
            // 0.6, and the previous tab fades from 1 down to 0.4.
            var tabOpacityAnimation = new CardAnimation(
                0,
                400.0 / SwipeAnimDuration,
                o =>
                {
                    nextTab.Opacity = UNFOCUS_ALPHA + o;
                    prevTab.Opacity = 1 - o;
                },
                0,
                0.6,
                null,
                null,
                null,
                false );
            AddSwipeCardAnimation( tabOpacityAnimation );

            var borderAnimation = new CardAnimation(
                0,
                400.0 / SwipeAnimDuration,
                p =>
                {
                    // Each frame interpolates linearly between start and end bounds. For example,
                    // a left line going from width 100 to 60 is drawn 80 wide at p 0.5.
                    foreach( var element in mBorderElements )
                    {
                        var moveX = element.Item3.X - element.Item2.X;
                        var growWidth = element.Item3.Width - element.Item2.Width;
                        var line = element.Item1 as ClippingLine;
                        if( line != null )
                        {
                            // Only the center line is repositioned. Its TranslationX goes from the
                            // start X to the end X, while the left and right lines change only
                            // their drawn width.
                            if( element.Item1 == CenterBorder )
                            {
                                line.TranslationX = element.Item2.X + moveX * p;
                            }
                            line.LineWidth( element.Item2.Width + growWidth * p );
                        }
                        else
                        {
                            // Edge images keep their layout bounds and move only by the fraction p
                            // of their X change.
                            element.Item1.TranslationX = moveX * p;
                        }
                    }
                },
                0,
                1,
                Easing.Linear,
                null,
                null,
                true );
            AddSwipeCardAnimation( borderAnimation );

            // The previous card's page-hide animation runs for its PageHideAnimDuration. When it
            // ends, that card is told the transition and its disappearance are finished, and the
            // tracked name is cleared.
            if( !aNotAnimate )
            {
                nextCard.SetElementEnabled( false );
                prevCard.SetElementEnabled( false );

                var duration = prevCard.PageHideAnimDuration;
                var animation = new Animation();
                animation.Add( 0, 1, new Animation(
                    p =>
                    {
                        prevCard.AnimatePageCard( p );
                    },
                    0,
                    1,
                    Easing.Linear,
                    () =>
                    {
                        prevCard.OnTransitionAnimationFinished( false );
                        Log.Debug("", "***** CardNavigationControlQXSD9.InitCardIndexAnimated prevCard.OnTransitionAnimationFinished(false) " + aPrevCardIndex);
                        prevCard.SetElementVisibilities( false, false );
                        prevCard.OnDisappearingFinished();
                        Log.Debug("", "***** CardNavigationControlQXSD9.InitCardIndexAnimated prevCard.OnDisappearingFinished():" + aPrevCardIndex);

                        mCardAnimationName = null;
                    } ) );

                // The name is stored so a later transition can abort this animation and
                // OnAnimationAborted can tell it apart from other animations.
                mCardAnimationName = Owner.StartAnimation( animation, duration, Easing.Linear, null );
            }
            else
            {
                // Set AT enabled status
                nextCard.SetElementVisibilities( IsVisibleCardContent, false );
            }
        }
        
        /// <summary>
        /// When the tracked page animation is aborted, the card at CardIndex is still told its
        /// transition finished, so it is not left mid-transition. Any other animation name goes to
        /// the base handler.
        /// </summary>
        public override void OnAnimationAborted( string name )
        {
            if( name == mCardAnimationName )
            {
                var nextCard = CardItems[ ( int )CardIndex ];
                nextCard.OnTransitionAnimationFinished( true );
            }
            else
            {
                base.OnAnimationAborted( name );
            }
        }

        /// <summary>
        /// Switches directly to index. With force, it runs the disappear and appear callbacks and a
        /// full relayout at once. Without force, it lays the tabs out for the new card and plays
        /// the new card's page-show animation, with the full relayout done in the finish callback.
        /// </summary>
        protected override void SetCardIndexImplNoAnim( uint index, bool force = false )
        {
            if( mCardAnimationName != null )
            {
                Log.Debug("","***** CardNavigationControlQXSD9.SetCardIndexImplNoAnim: AbortAnimation - 2");
                Owner.AbortAnimation( mCardAnimationName );
                mCardAnimationName = null;
            }

            var newItemIndex = Math.Max( 0, Math.Min( index, CardItems.Count - 1 ) );
            var prevItemIndex = CardIndex;

            var cardBounds = CardItems[ ( int )index ].WatchBounds;
            AbsoluteLayout.SetLayoutBounds( WatchView, cardBounds );
            // Clears any translation the watch view still has from an earlier move.
            WatchView.TranslationX = 0;
            WatchView.TranslationY = 0;

            // prevItemIndex was read before this assignment, so both the old and the new card can
            // be reached below.
            CardIndex = index;

            // The old card gets its disappearing callbacks only when the index really changes, so
            // reselecting the same card does not hide it.
            if( force )
            {
                var nextCard = CardItems[ ( int )CardIndex ];
                var prevCard = CardItems[ ( int )prevItemIndex ];
                if( CardIndex != prevItemIndex )
                {
                    prevCard.OnDisappearingStarted( false );
                    prevCard.OnDisappearingFinished();
                }

                nextCard.SetElementEnabled( true );
                nextCard.OnAppearingStarted( force );
                Log.Debug("","***** nextCard.OnAppearingStarted():" + CardIndex );

                // init true also lays out every card's contents and shows only the current card.
                InitializeLayout( mWidth, mHeight, true );

                nextCard.OnAppearingFinished();

                // The clock updater is started only if it is not already running, so a running
                // updater is not started twice.
                if( !ClockUpdater.IsRunning )
                {
                    ClockUpdater.UpdateClocks();
                    ClockUpdater.Start();
                }
            }
            else
            {
                // Same index as before. The previous card here comes from PrevCardIndex, not
                // prevItemIndex, so the card last left is the one hidden.
                if( prevItemIndex == CardIndex )
                {
                    var nextCard = CardItems[ ( int )CardIndex ];
                    var prevCard = CardItems[ ( int )PrevCardIndex ];
                    nextCard.SetElementEnabled( true );
                    nextCard.OnAppearingStarted( force );
                    Log.Debug("","***** nextCard.OnAppearingStarted():" + CardIndex );
                    
                    InitTransitionAnimations( CardIndex, PrevCardIndex, true );

                    // The card is set to progress 0 before the show animation, so the first frame
                    // does not jump.
                    nextCard.AnimatePageCard( 0 );
                    InitializeTabLayout( mWidth, mHeight, false );

                    nextCard.SetElementVisibilities( IsVisibleCardContent, false );
                    prevCard.SetElementVisibilities( false, false );

                    var duration = nextCard.PageShowAnimDuration;

                    ClockUpdater.UpdateClocks();

                    var animation = new Animation();
                    animation.Add( 0, 1, new Animation(
                        p =>
                        {
                            nextCard.AnimatePageCard( p );
                        },
                        0,
                        1,
                        Easing.Linear,
                        () =>
                        {
                            // Once the show animation ends, positions are settled with a full
                            // layout that does not touch card contents.
                            InitializeLayout( mWidth, mHeight, false );

                            Log.Debug("","***** CardNavigationControlQXSD9.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex );
                            nextCard.OnTransitionAnimationFinished( true );

                            Log.Debug("","***** CardNavigationControlQXSD9.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex );
                            nextCard.OnAppearingFinished();

                            mCardAnimationName = null;

                            if( !ClockUpdater.IsRunning )
                            {
                                ClockUpdater.UpdateClocks();
                                ClockUpdater.Start();
                            }
                        } ) );

                    mCardAnimationName = Owner.StartAnimation( animation, duration, Easing.Linear, null );
                }
                else 
                {
                    // Different index: the same show sequence as above, except the old card comes
                    // from prevItemIndex, captured before CardIndex changed.
                    var nextCard = CardItems[ ( int )CardIndex ];
                    var prevCard = CardItems[ ( int )prevItemIndex ];

                    nextCard.SetElementEnabled( true );
                    nextCard.OnAppearingStarted( force );
                    Log.Debug("","***** nextCard.OnAppearingStarted() :" + CardIndex );
                    InitTransitionAnimations( CardIndex, prevItemIndex, true );

                    nextCard.AnimatePageCard( 0 );

                    InitializeTabLayout( mWidth, mHeight, false );

                    nextCard.SetElementVisibilities( IsVisibleCardContent, false );
                    prevCard.SetElementVisibilities( false, false );

                    var duration = nextCard.PageShowAnimDuration;

                    ClockUpdater.UpdateClocks();

                    var animation = new Animation();
                    animation.Add( 0, 1, new Animation(
                        p =>
                        {
                            nextCard.AnimatePageCard( p );
                        },
                        0,
                        1,
                        Easing.Linear,
                        () =>
                        {
                            InitializeLayout( mWidth, mHeight, false );

                            Log.Debug("","***** CardNavigationControlQXSD9.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex );
                            nextCard.OnTransitionAnimationFinished( true );

                            Log.Debug("","***** CardNavigationControlQXSD9.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex );
                            nextCard.OnAppearingFinished();

                            mCardAnimationName = null;

                            if( !ClockUpdater.IsRunning )
                            {
                                ClockUpdater.UpdateClocks();
                                ClockUpdater.Start();
                            }
                        } ) );

                    mCardAnimationName = Owner.StartAnimation( animation, duration, Easing.Linear, null );
                }
            }
        }

        /// <summary>
        /// Caches the size for later switches and sets the flick threshold to half the width, for
        /// example 160 for a width of 320. The background offset uses the same per-card step as
        /// InitCardIndexAnimated, so after a swipe the bounds land where the animation ended and
        /// TranslationX can return to 0.
        /// </summary>
        public override void InitializeLayout( double width, double height, bool init )
        {
            mWidth = width;
            mHeight = height;
            FlickThreshold = (float)(width / 2);

            var aspect = BackgroundViewSize.Width / BackgroundViewSize.Height;
            var backgroundImageLongSide = height * aspect;
            double backgroundOffset;
            if( CardItems.Count > 1 )
            {
                backgroundOffset = -( ( backgroundImageLongSide - width ) / ( CardItems.Count - 1 ) ) * CardIndex;
            }
            else
            {
                backgroundOffset = ( width - backgroundImageLongSide ) / 2;
            }
            var backgroundBounds = new Rectangle( backgroundOffset, 0, backgroundImageLongSide, height );

            AbsoluteLayout.SetLayoutBounds( BackgroundView, backgroundBounds );
            BackgroundView.TranslationX = 0;

            InitializeTabLayout( width, height, init );

            // Only an init layout positions each card's contents and sets visibility. Content is
            // shown only for the current card, and only if IsVisibleCardContent allows it.
            if( init )
            {
                for( var i = 0; i < CardItems.Count; i++ )
                {
                    var card = CardItems[ i ];
                    LayoutContents( card );
                    card.SetElementVisibilities( i == CardIndex && IsVisibleCardContent, false );
                }

                StopWatchMoveAnimationTimer();

                var cardBounds = CardItems[ ( int )CardIndex ].WatchBounds;
                AbsoluteLayout.SetLayoutBounds( WatchView, cardBounds );

                UpdateWatchPosition();
            }
        }

        /// <summary>
        /// Places the current tab centered, previous tabs leftward and following tabs rightward
        /// with even gaps. It then fits the edge images and border lines around the current tab.
        /// Every TranslationX is reset because the new bounds already include any swipe offset.
        /// </summary>
        private void InitializeTabLayout( double width, double height, bool init )
        {
            // Vertical center of the tab strip, halfway between height - TAB_HEIGHT and height -
            // 11.
            var tabOfs = height - 11 - ( TAB_HEIGHT - 11 ) / 2;

            var curTabBounds = Rectangle.Zero;

            var curItem = CardItems[ ( int )CardIndex ];
            var curTabWidth = curItem.TabTitleWidth + TAB_TAP_MARGIN * 2;
            var curTabHeight = curItem.TabTitleHeight + TAB_TAP_MARGIN * 2;
            // Worked example: width 320 and a title 60 wide give a padded tab 80 wide, placed at X
            // 120.
            curTabBounds = new Rectangle( ( width - curTabWidth ) / 2, tabOfs - ( curTabHeight / 2 ), curTabWidth, curTabHeight ); 
            var curTabBounds2 = curTabBounds;

            var tabMargin = 15.0 * ( width / 320 );
            // The gap between padded tabs is tabTotal minus twice the padding. For width 320 that
            // is 15 * 2 + 14 - 20 = 24.
            var tabTotal = tabMargin * 2 + 14;

            // Text for current tab
            var curTab = Tabs[ ( int )CardIndex ] as DordarioLabel;
            // The current tab gets the focus color and full opacity, undoing the partial opacity
            // left by the swipe fade.
            curTab.TextColor = FOCUS_COLOR;
            curTab.Opacity = 1;
            AbsoluteLayout.SetLayoutBounds( curTab, curTabBounds );
            curTab.TranslationX = 0;

            // Text for prev tab(s)
            for( var i = ( int )CardIndex - 1; i >= 0; i-- )
            {
                var item = CardItems[ i ];
                var tab = Tabs[ i ] as DordarioLabel;
                tab.TextColor = UNFOCUS_COLOR;
                tab.Opacity = UNFOCUS_ALPHA;

                var tabWidth = item.TabTitleWidth + TAB_TAP_MARGIN * 2;
                var tabHeight = item.TabTitleHeight + TAB_TAP_MARGIN * 2;
                // Each earlier tab ends one gap before the tab to its right. Continuing the
                // example, a previous tab 70 wide goes at 120 - 24 - 70 = 26.
                curTabBounds = new Rectangle( curTabBounds.X - ( tabTotal - TAB_TAP_MARGIN * 2 ) - tabWidth, tabOfs - ( tabHeight / 2 ), tabWidth, tabHeight );

                AbsoluteLayout.SetLayoutBounds( tab, curTabBounds );
                tab.TranslationX = 0;
            }

            // Restores the current tab's bounds so the rightward pass also starts from the center
            // tab.
            curTabBounds = curTabBounds2;

            // Text for next tab(s)
            for( var i = ( int )CardIndex + 1; i < CardItems.Count; i++ )
            {
                var item = CardItems[ i ];
                var tab = Tabs[ i ] as DordarioLabel;
                tab.TextColor = UNFOCUS_COLOR;
                tab.Opacity = UNFOCUS_ALPHA;

                var tabWidth = item.TabTitleWidth + TAB_TAP_MARGIN * 2;
                var tabHeight = item.TabTitleHeight + TAB_TAP_MARGIN * 2;
                // Each later tab starts one gap after the previous right edge; in the example, 200
                // + 24 = 224.
                curTabBounds = new Rectangle( curTabBounds.Right + ( tabTotal - TAB_TAP_MARGIN * 2 ), tabOfs - ( tabHeight / 2 ), tabWidth, tabHeight );

                AbsoluteLayout.SetLayoutBounds( tab, curTabBounds );
                tab.TranslationX = 0;
            }

            // Bare text rectangle of the current tab, which the edge images and center line hug.
            // In the example it runs from 130 to 190.
            curTabBounds = new Rectangle( curTabBounds2.X + TAB_TAP_MARGIN, curTabBounds2.Y + TAB_TAP_MARGIN,
                curTabBounds2.Width - TAB_TAP_MARGIN * 2, curTabBounds2.Height - TAB_TAP_MARGIN * 2 );
            // Edge images are 14x30 and sit tabMargin outside the text. In the example the left
            // image is at 130 - 29 = 101 and the right one at 190 + 15 = 205.
            var leftDeco = new Rectangle( curTabBounds.X - ( tabMargin + 14 ), height - TAB_HEIGHT, 14, 30 );
            AbsoluteLayout.SetLayoutBounds( TabLeftEdge, leftDeco );
            TabLeftEdge.TranslationX = 0;

            var rightDeco = new Rectangle( curTabBounds.Right + tabMargin, leftDeco.Y, 14, 30 );
            AbsoluteLayout.SetLayoutBounds( TabRightEdge, rightDeco );
            TabRightEdge.TranslationX = 0;

            // The left and right lines are laid out half the content width wide each, but
            // LineWidth limits what is drawn. The left line is drawn up to the left image, and the
            // right line is drawn over the distance from the right image to the content width.
            var leftBorderBounds = new Rectangle( 0, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width/2, 1 );
            AbsoluteLayout.SetLayoutBounds( LeftBorder, leftBorderBounds );
            var leftLine = ( this.LeftBorder as ClippingLine );
            leftLine.LineWidth( leftDeco.X );

            var rightBorderBounds = new Rectangle( App.Model.Navigation.ContentsArea.Width/2, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1 );
            AbsoluteLayout.SetLayoutBounds( RightBorder, rightBorderBounds );
            var rightLine = (this.RightBorder as ClippingLine);
            rightLine.LineWidth( App.Model.Navigation.ContentsArea.Width - rightDeco.Right );

            // The center line keeps a fixed layout origin of 0. It is positioned by TranslationX,
            // the same property the border animation drives, so a swipe can start from this value.
            var centerBorderBounds = new Rectangle( 0, height - 11, App.Model.Navigation.ContentsArea.Width / 2, 1 );
            AbsoluteLayout.SetLayoutBounds( CenterBorder, centerBorderBounds );
            CenterBorder.TranslationX = curTabBounds.X - tabMargin;
            var centerLine = ( this.CenterBorder as ClippingLine );
            centerLine.LineWidth( curTabBounds.Width + tabMargin * 2 );
        }
    }
}
