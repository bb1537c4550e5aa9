/*
 * Builds a navigation bar with a left button, a centred title and a right button, each button
 * holding an image and a text label of which the setters show at most one. Side and title views
 * are placed in a DordarioNavigationLayout; the bar forwards button taps, title long presses and
 * search bar events to its public events. An optional search bar can be swapped in, and
 * UpdateSearchBarLayout then hides the title and positions the bar according to its focus and the
 * right image. On iOS the bar is placed with fixed rectangles; on other platforms it is placed
 * with margins and translation. Theme colours, images and texts are looked up by the static keys
 * at the end of the class.
 */
using System;
using Xamarin.Forms;

namespace BraroVex
{
	/// <summary>
	/// ナビゲーションバー
	/// </summary>
	public class DordarioNavigationBar : ContentView
	{
		/// <summary>
		/// With no LeftButtonTapped subscriber a left tap is sent to Navigation as a back press, so
		/// subscribing replaces that default behaviour; RightButtonTapped has no default.
		/// </summary>
		public event EventHandler LeftButtonTapped;
		public event EventHandler RightButtonTapped;
		/// <summary>
		/// Raised only by controls that AddTitleLongPress creates.
		/// </summary>
		public event EventHandler TitleLabelLongPress;
		/// <summary>
		/// SearchBarTextChanged and SearchBarTouched relay the events of the search bar that exists
		/// while IsVisibleSearchBar is true.
		/// </summary>
		public event EventHandler<TextChangedEventArgs> SearchBarTextChanged;
		public event EventHandler SearchBarTouched;
		private EventHandler SearchButtonPressed;
		private EventHandler<FocusEventArgs> SearchBarFocused;
		/// <summary>
		/// ナビゲーションの持ち主
		/// DordarioNavigationPage時に設定されます。
		/// </summary>
		/// <value>The navigation.</value>
		public DordarioNavigationPage Navigation { get; set; }
		/// <summary>
		/// The m theme.
		/// </summary>
		private IDordarioTheme mTheme;
		/// <summary>
		/// The m button left.
		/// </summary>
		private DordarioNavigationBarButton mButtonLeft;
		/// <summary>
		/// The m button right.
		/// </summary>
		private DordarioNavigationBarButton mButtonRight;
		/// <summary>
		/// The m img left.
		/// </summary>
		private DordarioImage mImgLeft;
		/// <summary>
		/// The m img right.
		/// </summary>
		private DordarioImage mImgRight;
		/// <summary>
		/// The m label left.
		/// </summary>
		private DordarioLabel mLabelLeft;
		/// <summary>
		/// The m label right.
		/// </summary>
		private DordarioLabel mLabelRight;
		/// <summary>
		/// The m label title.
		/// </summary>
		private DordarioLabel mLabelTitle;
		/// <summary>
		/// The m search bar.
		/// </summary>
		private DordarioSearchBar mSearchBar;
		/// <summary>
		/// The m activity indicator.
		/// </summary>
		private DordarioActivityIndicator mActivityIndicator;
		/// <summary>
		/// 検索バー表示時の編集可能フラグ
		/// </summary>
		private bool mIsEditableSearchBar;
		/// <summary>
		/// 検索バー表示時のプレースホルダ
		/// </summary>
		private string mPlaceholder;
		/// <summary>
		/// The m layout.
		/// </summary>
		private DordarioNavigationLayout mLayout;

		/// <summary>
		/// The OnTransitionAnimChanged.
		/// </summary>
		private OnTransitionAnimChangeHandler OnTransitionAnimChanged = delegate(double a) {};

		/// <summary>
		/// While the search bar is focused and its cancel button is enabled, UpdateSearchBarLayout
		/// puts the cancel text into this label and measures it.
		/// </summary>
		public DordarioLabel RightButtonLabel
		{
			get { return mLabelRight; }
		}

		public DordarioLabel LabelTitle
		{
			get { return mLabelTitle; }
		}

		/// <summary>
		/// 右ボタンを取得
		/// </summary>
		/// <value>The right button.</value>
		public DordarioNavigationBarButton RightButton
		{
			get { return mButtonRight; }
		}
		/// <summary>
		/// 左ボタンを取得
		/// </summary>
		/// <value>The left button.</value>
		public DordarioNavigationBarButton LeftButton
		{
			get { return mButtonLeft; }
		}
        
            
		/// <summary>
		/// 検索バー用フラグ
		/// </summary>
		private bool mIsVisibleSearchBarCancel = true;
		/// <summary>
		/// Each of the three OnPlatform arguments is 44, so every platform gets 44; it serves as
		/// the height of the layout, the labels, the buttons and the search bar rectangle.
		/// </summary>
		private readonly double mNaviHeight = Xamarin.Forms.Device.OnPlatform(44d, 44d, 44d);

		/// <summary>
		/// Each button holds an image and a label at the same anchor. The title is centred between
		/// them, and everything goes into mLayout, which becomes this view's Content.
		/// </summary>
		public DordarioNavigationBar ()
		{
			// Nav
			mButtonLeft = new DordarioNavigationBarButton {
				AutomationId = "ATNavigationButton_Left",

				VerticalOptions = LayoutOptions.Center,

				MinimumWidthRequest = 40.0,
			};

			mButtonRight = new DordarioNavigationBarButton {
				AutomationId = "ATNavigationButton_Right",

				VerticalOptions = LayoutOptions.Center,

				MinimumWidthRequest = 40.0,
			};

			// The 45 margin on each side keeps the title text clear of the button areas, and End
			// truncation cuts long titles at their tail.
			mLabelTitle = new DordarioLabel {
				AutomationId = "ATNavigationLabel_Title",

				VerticalOptions = LayoutOptions.Center,

				FontSize = 16.0,
				DesignFont = DordarioLabel.TITLE,
				TextColor = Color.Black,

				Margin = new Thickness(45, 0, 45, 0),

				Ellipsize = DordarioLabel.DordarioLabelTruncate.End
			};

			// The left image starts hidden and the right one does not; after construction the
			// image and text setters decide which child of each button is visible.
			mImgLeft = new DordarioImage {
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(8, 2, 8, 2),
				IsVisible = false,
			};
			mImgRight = new DordarioImage {
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(8, 2, 8, 2),
			};

			mLabelLeft = new DordarioLabel {
				AutomationId = "ATNavigationLabel_Left",

				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(15, 0, 10, 0),

				FontSize = 13.0,
			};
			mLabelRight = new DordarioLabel {
				AutomationId = "ATNavigationLabel_Right",

				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(10, 0, 15, 0),

				FontSize = 13.0,
			};

			// Position (0, 0.5) with PositionProportional left-aligns the child and centres it
			// vertically; the label's fixed height of 44 makes its touch area as tall as the bar.
			mButtonLeft.Children.Add(mImgLeft);
			AbsoluteLayout.SetLayoutFlags(mImgLeft, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(mImgLeft, new Rectangle(0, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			mButtonLeft.Children.Add(mLabelLeft);
			AbsoluteLayout.SetLayoutFlags(mLabelLeft, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(mLabelLeft, new Rectangle(0, 0.5, AbsoluteLayout.AutoSize, mNaviHeight));

			// X = 1 aligns the child's right edge with the right edge of the button, which mirrors
			// the left side.
			mButtonRight.Children.Add(mImgRight);
			AbsoluteLayout.SetLayoutFlags(mImgRight, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(mImgRight, new Rectangle(1, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			mButtonRight.Children.Add(mLabelRight);
			AbsoluteLayout.SetLayoutFlags(mLabelRight, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(mLabelRight, new Rectangle(1, 0.5, AbsoluteLayout.AutoSize, mNaviHeight));

			// These private handlers apply the default back behaviour and the checks for
			// subscribers before raising the public events.
			mButtonLeft.Clicked += LeftButton_Clicked;
			mButtonRight.Clicked += RightButton_Clicked;

			mLayout = new DordarioNavigationLayout {
				HeightRequest = mNaviHeight
			};
            
			// The buttons use the same proportional anchors inside mLayout as their children use
			// inside the buttons, so they sit at the far left and right, vertically centred.
			AbsoluteLayout.SetLayoutFlags(mButtonLeft, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(mButtonLeft, new Rectangle(0, 0.5, AbsoluteLayout.AutoSize, mNaviHeight));
			mLayout.PushLeftViewNotLayout(mButtonLeft);

			AbsoluteLayout.SetLayoutFlags(mButtonRight, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(mButtonRight, new Rectangle(1, 0.5, AbsoluteLayout.AutoSize, mNaviHeight));
			mLayout.PushRightViewNotLayout(mButtonRight);

			AbsoluteLayout.SetLayoutFlags(mLabelTitle, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(mLabelTitle, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			mLayout.PushTitleViewNotLayout(mLabelTitle);

			var tmpSep = new DordarioSeparator();

			mLayout.Separator = tmpSep;

			this.Content = mLayout;

			// The theme is applied here only when the current Application implements IBraroVex.
			// Otherwise SetTheme must be called explicitly.
			var app = Application.Current as IBraroVex;
			if (app != null) {
				// SetTheme also runs the LeftImage and RightImage setters, and with no search bar
				// yet their call to UpdateSearchBarLayout only makes the title and both buttons
				// visible.
				this.SetTheme (app.GetTheme ());
			}

		}

		/// <summary>
		/// ナビゲーションバーのレイアウトを調整
		/// </summary>
		/// <param name="rect">Rect.</param>
		public void AdjustNavigationItems (Rectangle rect)
		{
			// SetLayoutBounds is an attached property of AbsoluteLayout, so the rectangle only
			// takes effect while mLayout's parent is an AbsoluteLayout.
			AbsoluteLayout.SetLayoutBounds (mLayout, rect);
		}

		/// <summary>
		/// Titleの左側にViewを追加
		/// </summary>
		/// <param name="aView">A view.</param>
		public void PushLeftView(View aView)
		{
			// Each of these four methods passes straight to mLayout, which manages the stacks of
			// side and title views.
			mLayout.PushLeftView (aView);
		}

		/// <summary>
		/// Titleの左側のViewを削除
		/// </summary>
		public void PopLeftView()
		{
			mLayout.PopLeftView ();
		}

		/// <summary>
		/// TitleにViewを追加
		/// </summary>
		/// <param name="aView">A view.</param>
		public void PushTitleView(View aView)
		{
			mLayout.PushTitleView (aView);
		}

		/// <summary>
		/// TitleのViewを削除
		/// </summary>
		public void PopTitleView()
		{
			mLayout.PopTitleView ();
		}

		/// <summary>
		/// This property is write only: the value goes to mLayout, and the bar keeps no copy of it.
		/// </summary>
		public double AnimationPosition
		{
			set { mLayout.AnimationPosition = value; }
		}

		private void LeftButton_Clicked(object sender, EventArgs e)
		{
			// Navigation must already be set if the left button can be tapped with no subscriber,
			// because the back press is sent through it.
			if (LeftButtonTapped == null) {
				
				Navigation.SendBackButtonPressed ();
			} else {
				LeftButtonTapped (sender, e);
			}
		}

		private void RightButton_Clicked(object sender, EventArgs e)
		{
			if (RightButtonTapped != null)
			{
				RightButtonTapped(sender, e);
			}
		}

		/// <summary>
		/// Gets or sets the color of the background.
		/// </summary>
		/// <value>The color of the background.</value>
		public new Color BackgroundColor
		{
			// Because new hides the base property instead of overriding it, code that holds the
			// bar as a ContentView or View reaches the base BackgroundColor, not mLayout's.
			get{ return mLayout.BackgroundColor; }
			set{ mLayout.BackgroundColor = value; }
		}

		/// <summary>
		/// Sets the color of the separator.
		/// </summary>
		/// <value>The color of the separator.</value>
		public Color SeparatorColor
		{
			set{ mLayout.SeparatorColor = value; }
		}

		/// <summary>
		/// Gets or sets the opacity of the navigation bar.
		/// </summary>
		/// <value>The opacity.</value>
		public new double Opacity
		{
			get{ return mLayout.Opacity; }
			set 
			{
				mLayout.Opacity = value;
				// Opacity reads mLayout.Opacity, which was just set, so the same value is pushed
				// down to the leaf views.
				OpacityControl (mLayout, Opacity);
			}
		}

		/// <summary>
		/// 不透明度の操作
		/// </summary>
		/// <returns>The control.</returns>
		/// <param name="aView">A view.</param>
		/// <param name="aOpacity">A opacity.</param>
		protected void OpacityControl (View aView, double aOpacity)
		{
			// Compound controls and plain views take the opacity themselves. Layouts pass it to
			// each child through OpacityLayout, and ContentViews pass it to their Content, so the
			// walk stops at the first compound control on each branch.
			if (null != aView) {
				if (aView is DordarioCompoundControl) {
					aView.Opacity = aOpacity;
				} else if (aView is Layout<View>) {
					OpacityLayout ((Layout<View>)aView, aOpacity);
				} else if (aView is ContentView) {
					View tmpCont = ((ContentView)aView).Content;
					this.OpacityControl (tmpCont, aOpacity);
				} else {
					aView.Opacity = aOpacity;
				}
			}
		}

		/// <summary>
		/// 不透明度の操作
		/// </summary>
		/// <returns>The layout.</returns>
		/// <param name="aLayout">A layout.</param>
		/// <param name="aOpacity">A opacity.</param>
		protected void OpacityLayout (Layout<View> aLayout, double aOpacity)
		{
			// The children of a layout are walked but the layout itself is never assigned, so only
			// leaves and compound controls get the value; nested layouts and ContentViews recurse
			// through the two methods.
			if (null != aLayout) {
				foreach (View tmpView in aLayout.Children) {
					if (tmpView is DordarioCompoundControl) {
						tmpView.Opacity = aOpacity;
					} else if (tmpView is Layout<View>) {
						OpacityLayout ((Layout<View>)tmpView, aOpacity);
					} else if (tmpView is ContentView) {
						OpacityControl ((ContentView)tmpView, aOpacity);
					} else {
						tmpView.Opacity = aOpacity;
					}
				}
			}
		}

		/// <summary>
		/// インジケータのセット
		/// </summary>
		/// <value><c>true</c> if this instance is waiting; otherwise, <c>false</c>.</value>
		public bool IsWaiting
		{
			set
			{
				// Setting true while waiting stops and removes the old indicator first, so
				// repeated true values leave exactly one indicator in mLayout.
				if (value) {
					if (null != mActivityIndicator) {
						mActivityIndicator.IsRunning = false;
						mLayout.Children.Remove (mActivityIndicator);
					}
					mActivityIndicator = new DordarioActivityIndicator {
						IsRunning = true,
						Margin = new Thickness(0, 0, 8, 0),
					};
					AbsoluteLayout.SetLayoutFlags(mActivityIndicator, AbsoluteLayoutFlags.PositionProportional);
					// The indicator is a fixed 35 by 35 square at the right edge, vertically
					// centred, and the 8 right margin keeps it off the edge.
					AbsoluteLayout.SetLayoutBounds(mActivityIndicator, new Rectangle(1, 0.5, 35, 35));

					mLayout.Children.Add(mActivityIndicator);

					// With no theme, or no indicator colour key in the theme, the indicator keeps
					// its default colour.
					if (mTheme != null) {
						try {
							mActivityIndicator.Color = mTheme.GetTextColor (ThemeIndicatorColor);
						} catch (System.Collections.Generic.KeyNotFoundException) {
							// There may not be the key.
						}
					}
				} else {
					if (null != mActivityIndicator) {
						mActivityIndicator.IsRunning = false;
						mLayout.Children.Remove (mActivityIndicator);
					}
					mActivityIndicator = null;
				}
			}
		}

		/// <summary>
		/// 検索バー表示フラグ
		/// </summary>
		/// <value><c>true</c> if this instance is visible search bar; otherwise, <c>false</c>.</value>
		public bool IsVisibleSearchBar
		{
			set
			{
				// Showing the bar again first runs the false branch, so the old bar is unhooked
				// and removed before a new one takes the current editable flag and placeholder.
				if (value) {
					if (null != mSearchBar) {
						this.IsVisibleSearchBar = false;
					}
					// 表示
					mSearchBar = new DordarioSearchBar {
						AutomationId = "ATNavigationSearchbar",
						Editable = mIsEditableSearchBar,
						FontSize = 12,
						Placeholder = mPlaceholder
					};

					// A theme without the search background key leaves the default background in
					// place.
					if (mTheme != null) {
						try {
							mSearchBar.SearchBackgroundColor = mTheme.GetBackgroundColor(ThemeSearchBackgroundColor);
						} catch (System.Collections.Generic.KeyNotFoundException) {
							// There may not be the key.
						}
					}
				

					if (Device.RuntimePlatform == Device.iOS) {
						// iPhoneの場合はRectangleを使用する
						AbsoluteLayout.SetLayoutFlags(mSearchBar, AbsoluteLayoutFlags.YProportional);
						// The iOS width is fixed to Navigation.Content.Width at this moment, so
						// Navigation must be set and measured before the bar is shown.
						AbsoluteLayout.SetLayoutBounds(
							mSearchBar,
							new Rectangle (0, 0.5, this.Navigation.Content.Width, mNaviHeight - 10)
						);
					} else {
						// Off iOS the bar spans the full width of mLayout proportionally, and
						// margins set later in UpdateSearchBarLayout narrow it.
						AbsoluteLayout.SetLayoutFlags(mSearchBar, AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
						AbsoluteLayout.SetLayoutBounds(mSearchBar, new Rectangle(0, 0.5, 1, AbsoluteLayout.AutoSize));
					}

					// The bar goes in at index 0 of mLayout's children, ahead of the buttons and
					// the title.
					mLayout.Children.Insert (0, mSearchBar);

					mSearchBar.OnTouched += OnSearchBarTouched;
					mSearchBar.TextChanged += OnSearchBarTextChanged;
					mSearchBar.SearchButtonPressed += OnSearchButtonPressed;
					mSearchBar.Focused += OnSearchBarFocused;
					// Besides forwarding focus, each focus event of this bar re-runs the layout so
					// that the cancel button appears.
					mSearchBar.Focused += (s, e) => UpdateSearchBarLayout(animate: true);
					// On the first animated call the animation length is 0 and a flag is set, so
					// the first placement is immediate and only later changes animate.
					UpdateSearchBarLayout(animate: true);

				} else {
					if (null != mSearchBar) {
						// Bind解除
						mSearchBar.OnTouched -= OnSearchBarTouched;
						mSearchBar.TextChanged -= OnSearchBarTextChanged;
						mSearchBar.SearchButtonPressed -= OnSearchButtonPressed;
						mSearchBar.Focused -= OnSearchBarFocused;

						mSearchBar.Unfocus ();

						// The bar is unfocused here, so this call still finds it present and lays
						// out the unfocused state; the second call after removal restores the
						// title and both buttons.
						UpdateSearchBarLayout (animate: true);

						// 非表示
						mLayout.Children.Remove (mSearchBar);
						mSearchBar = null;
						UpdateSearchBarLayout (animate: true);
					}
				}
			}
		}

		/// <summary>
		/// もし非表示状態からフォーカスを当てようとして表示できなかった場合は
		/// FocusSearchBarを呼ぶと正常に動く
		/// </summary>
		public void SearchBarFocus()
		{
			// Does nothing while the search bar is hidden.
			if (null != mSearchBar) {
				mSearchBar.Focus ();
			}
		}

		/// <summary>
		/// 検索バー 編集フラグ
		/// </summary>
		/// <value><c>true</c> if editable search bar; otherwise, <c>false</c>.</value>
		public bool EditableSearchBar
		{
			set {
				// The flag is stored for later bars and also applied to a bar that is already
				// shown; Placeholder below follows the same pattern.
				mIsEditableSearchBar = value;

				if (null != mSearchBar) {
					mSearchBar.Editable = mIsEditableSearchBar;
				}
			}
		}

		/// <summary>
		/// サーチバー 文字入力前テキスト
		/// </summary>
		/// <value>The placeholder.</value>
		public string Placeholder
		{
			set {
				mPlaceholder = value;

				if (null != mSearchBar) {
					mSearchBar.Placeholder = mPlaceholder;
				}
			}
		}

		/// <summary>
		/// 検索バー表示中のCancelボタンの表示制御
		/// Cancelボタンは検索バーを押したら表示になり、キャンセルすると見えなくなります
		/// この表示制御はそのCancelボタン復帰後の表示制御になります。
		/// </summary>
		/// <value><c>true</c> if is visible search bar cancel; otherwise, <c>false</c>.</value>
		public bool IsVisibleSearchBarCancel
		{
			// This only changes a flag, which is read the next time UpdateSearchBarLayout runs
			// with the bar focused.
			set{ mIsVisibleSearchBarCancel = value; }
		}

		/// <summary>
		/// SearchBarが押されたかを返すイベント
		/// </summary>
		/// <param name="aSender">A sender.</param>
		/// <param name="aArg">A argur.</param>
		private void OnSearchBarTouched(object aSender, EventArgs aArg)
		{
			// The sender passed on is the search bar, not the navigation bar.
			if (this.SearchBarTouched != null) {
				this.SearchBarTouched (aSender, aArg);
			}
		}

		/// <summary>
		/// SearchBarのテキストが変更されたかを返すイベント
		/// </summary>
		/// <param name="aSender">A sender.</param>
		/// <param name="aArg">A argur.</param>
		private void OnSearchBarTextChanged(object aSender, TextChangedEventArgs aArg)
		{
			if (this.SearchBarTextChanged != null) {
				this.SearchBarTextChanged (aSender, aArg);
			}
		}

		/// <summary>
		/// SearchBarが押されたかを返すイベント
		/// </summary>
		/// <param name="aSender">A sender.</param>
		/// <param name="aArg">A argur.</param>
		private void OnSearchButtonPressed(object aSender, EventArgs aArg)
		{
			if (this.SearchButtonPressed != null) {
				this.SearchButtonPressed (aSender, aArg);
			}
		}

		/// <summary>
		/// SearchBarのフォーカスが当たったかを返すイベント
		/// </summary>
		/// <param name="aSender">A sender.</param>
		/// <param name="aArg">A argur.</param>
		private void OnSearchBarFocused(object aSender, FocusEventArgs aArg)
		{
			if (this.SearchBarFocused != null) {
				this.SearchBarFocused (aSender, aArg);
			}
		}

		/// <summary>
		/// This flag stays false until the first animated layout, so the first animated call places
		/// the bar with length 0 and every animated call after it uses 100 ms.
		/// </summary>
		private bool mIsSearchBarLayoutAnimationPerformed;

		/// <summary>
		/// 検索バー表示の表示調整
		/// </summary>
		private void UpdateSearchBarLayout(bool animate = true)
		{
			if (null != mSearchBar) {
				var animationLength = 0u;
				if (animate) {
					if (mIsSearchBarLayoutAnimationPerformed) {
						animationLength = 100;
					} else {
						animationLength = 0;
						mIsSearchBarLayoutAnimationPerformed = true;
					}
				} else {
					animationLength = 0;
				}

				// While a search bar exists the title is always hidden; only the branch with no
				// search bar shows it again.
				if( null != mLabelTitle ) {
					mLabelTitle.IsVisible = false;
				}

				if (mSearchBar.IsFocused) {

					// If the cancel button is disabled, the focused bar hides the right button and
					// shows the left one instead.
					if (mIsVisibleSearchBarCancel) {
						// Cancelボタン表示
						var s = 25; // カスタマイズしない
						var cancelBtnMarginRight = 10;

						// サーチバー表示中ならキャンセルボタン表示
						string cancelTxt = null;
						if (mTheme != null) {
							cancelTxt = mTheme.GetText (ThemeCancelTextKey);
						}
						// A theme text, when there is one, replaces the default "Cancel", and
						// RightText shows the label and hides the right image.
						RightText = (cancelTxt != null) ? cancelTxt : "Cancel";
						// Removing before adding keeps exactly one SearchBarCancel subscription
						// however often the focused layout runs.
						this.RightButton.Clicked -= SearchBarCancel;
						this.RightButton.Clicked += SearchBarCancel;

						var cancelBtnWidth = mLabelRight.GetMesureText (RightText);

						// The cancel button's space is the measured text width plus the 15 label
						// margin and 10 more, minus s; for example, a width of 50 gives 50 + 15 +
						// 10 - 25 = 50.
						var searchBarMarginRight = cancelBtnWidth + Device.OnPlatform (15, 15, 15) + cancelBtnMarginRight - s;

						if (Device.RuntimePlatform == Device.iOS) {
						// iPhoneの場合はRectangleを使用する
						var searchBarMarginLeft = Device.OnPlatform (s, s+15, s+15);
						var searchBarRect = new Rectangle (
							0, mSearchBar.Y,
							Navigation.ContentsArea.Width - searchBarMarginLeft - searchBarMarginRight,
							mNaviHeight);
						if (animationLength > 0) {
							mSearchBar.LayoutTo (searchBarRect, animationLength);
						} else {
							AbsoluteLayout.SetLayoutBounds (mSearchBar, searchBarRect);
						}
						mLayout.Layout (mLayout.Bounds);
						RightButton.IsVisible = true;
						LeftButton.IsVisible = false;
						} else {
						// iPhone以外
						mSearchBar.Margin = new Thickness(Device.OnPlatform(s, s+15, s+15), 0, searchBarMarginRight, 0);
						mLayout.Layout(mLayout.Bounds);
						RightButton.IsVisible = true;
						LeftButton.IsVisible = false;
						// Off iOS the left margin is s + 15 and the bar then slides left by s over
						// 100 ms, which the unfocused branch undoes with a translation back to 0.
						mSearchBar.TranslateTo (-s, 0, 100);
						}
					} else {
					// On iOS the rectangle starts at x = 40 (right) with a width of ContentsArea
					// width minus 55; off iOS the same two numbers become left and right margins.
					var left = 15;
					var right = 40;
					if (Device.RuntimePlatform == Device.iOS) {
						// iPhoneの場合はRectangleを使用する
						var searchBarRect = new Rectangle (
							right, mSearchBar.Y,
							Navigation.ContentsArea.Width - right - left,
							mNaviHeight);
						if (animationLength > 0) {
							mSearchBar.LayoutTo (searchBarRect, animationLength);
						} else {
							AbsoluteLayout.SetLayoutBounds (mSearchBar, searchBarRect);
						}
					} else {
						mSearchBar.Margin = new Thickness(right, 0, left, 0);
					}
					mLayout.Layout(mLayout.Bounds);
						RightButton.IsVisible = false;
						LeftButton.IsVisible = true;
					}

				} else {

					// Clearing the text brings the right image back if one is set, and the cancel
					// handler is then detached so a later right tap is not treated as cancel.
					RightText = string.Empty;

					// 非表示で非表示にする
					this.RightButton.Clicked -= SearchBarCancel;

					this.LeftButton.IsVisible = true;

					var searchOffsetX = 0.0;
					var searchBarMarginRight = 0.0;
					// A right image keeps the right button visible, and the bar reserves 50 on
					// each side; for example, 375 - 50 - 50 = 275. Without an image the offset is
					// 40 and the trailing gap 15, giving 320.
					if (this.mImgRight.Source != null) {
						searchBarMarginRight = 50; // DordarioNavigationBarButtonのImageを考慮
						searchOffsetX = 50; // DordarioNavigationBarButtonのImageを考慮
						this.RightButton.IsVisible = true;
					} else {
						searchBarMarginRight = 15;
						searchOffsetX = 40; // キャンセルボタン幅
						this.RightButton.IsVisible = false;
					}

					if (Device.RuntimePlatform == Device.iOS) {
						// iPhoneの場合はRectangleを使用する
						var lastRect = new Rectangle (
						searchOffsetX, mSearchBar.Y,
						Navigation.ContentsArea.Width - searchOffsetX - searchBarMarginRight,
						mNaviHeight);
						if (animationLength > 0 ) {
							mSearchBar.LayoutTo(lastRect, animationLength);
						} else {
							AbsoluteLayout.SetLayoutBounds(mSearchBar, lastRect);
						}
						mLayout.Layout(mLayout.Bounds);
					} else {
						mSearchBar.Margin = new Thickness(searchOffsetX, 0, searchBarMarginRight, 0);
					mLayout.Layout(mLayout.Bounds);
					mSearchBar.TranslateTo (0, 0, 100);
					}
				}


			} else {
				// 検索バー非表示
				this.RightButton.Clicked -= SearchBarCancel;
				// With no search bar, the cancel handler is detached and the title and both
				// buttons are shown again.
				if( null != mLabelTitle ) {
					mLabelTitle.IsVisible = true;
				}
				this.RightButton.IsVisible = true;
				this.LeftButton.IsVisible = true;
			}
		}

		private void SearchBarCancel(object aSender, EventArgs aArg)
		{
			// Runs only from the right button while the bar is focused, and unfocusing it makes
			// the layout return to the unfocused state with the original right content.
			mSearchBar.Unfocus ();
			this.UpdateSearchBarLayout();
		}


		/// <summary>
		/// テーマ スキンの上書き
		/// </summary>
		/// <param name="aTheme">A theme.</param>
		public void SetTheme(IDordarioTheme aTheme)
		{
			// aTheme is dereferenced without a check, so it must not be null; label colours and
			// the layout background all use ThemeKey.
			mTheme = aTheme;

			if( null != mLabelLeft ) {
				mLabelLeft.TextColor = aTheme.GetTextColor (ThemeKey);
			}

			if( null != mLabelRight ) {
				mLabelRight.TextColor = aTheme.GetTextColor (ThemeKey);
			}

			if( null != mLabelTitle ) {
				mLabelTitle.TextColor = aTheme.GetTextColor (ThemeKey);
			}

			this.mLayout.BackgroundColor = aTheme.GetBackgroundColor (ThemeKey);

			{
				// 左ボタン
				string image = aTheme.GetImageString(ThemeLeftImageKey);
				// A null image string leaves the current image as it is. A non-null one goes
				// through ImageSource's implicit string conversion, and its setter also re-runs
				// the search bar layout.
				if (image != null) {
					this.LeftImage = (ImageSource)image;
				}
			}

			{
				// 右ボタン
				string image = aTheme.GetImageString(ThemeRightImageKey);
				if (image != null) {
					this.RightImage = (ImageSource)image;
				}
			}
		}

		/// <summary>
		/// タイトルにロングタップイベントを設定
		/// </summary>
		/// <param name="titleWidth">Title width.</param>
		public void AddTitleLongPress(double titleWidth)
		{
			if (null != mLabelTitle) {

				var control = new DordarioLongPressControl {
					AutomationId = "ATView_Title",
				};

				AbsoluteLayout.SetLayoutFlags(control, AbsoluteLayoutFlags.PositionProportional);
				AbsoluteLayout.SetLayoutBounds(control, new Rectangle(0.5, 0.5, titleWidth, mNaviHeight));

				mLayout.Children.Add(control);

				control.LongPress += (sender, e) => {
					if (TitleLabelLongPress != null) {
						TitleLabelLongPress(sender, e);
					}
				};
			}
		}

		/// <summary>
		/// <see cref="BraroVex.DordarioNavigationBar"/> left image.
		/// </summary>
		/// <value>The left image.</value>
		public ImageSource LeftImage {
			set {
				this.mImgLeft.Source = value;
				// An image takes priority over text; clearing the image shows the label only when
				// it already has text.
				if (value != null) {
					this.mLabelLeft.IsVisible = false;
					this.mImgLeft.IsVisible = true;
				} else {
					if (string.IsNullOrEmpty (this.mLabelLeft.Text)) {
						this.mLabelLeft.IsVisible = false;
						this.mImgLeft.IsVisible = false;
					} else {
						this.mLabelLeft.IsVisible = true;
						this.mImgLeft.IsVisible = false;
					}
				}

				// On iOS the search bar is re-placed without animation after an image change; on
				// other platforms the animated path is used.
				var doAnimation = Device.RuntimePlatform != Device.iOS;
				UpdateSearchBarLayout(doAnimation);
			}
		}

		/// <summary>
		/// <see cref="BraroVex.DordarioNavigationBar"/> right image.
		/// </summary>
		/// <value>The right image.</value>
		public ImageSource RightImage {
			set {
				this.mImgRight.Source = value;
				if (value != null) {
					this.mLabelRight.IsVisible = false;
					this.mImgRight.IsVisible = true;
				} else {
					if (string.IsNullOrEmpty (this.mLabelRight.Text)) {
						this.mLabelRight.IsVisible = false;
						this.mImgRight.IsVisible = false;
					} else {
						this.mLabelRight.IsVisible = true;
						this.mImgRight.IsVisible = false;
					}
				}

				var doAnimation = Device.RuntimePlatform != Device.iOS;
				UpdateSearchBarLayout(doAnimation);
			}
		}

		/// <summary>
		/// <see cref="BraroVex.DordarioNavigationBar"/> left text.
		/// </summary>
		/// <value>The left text.</value>
		public string LeftText {
			set {
				// Text takes priority over the image, so whichever of LeftImage and LeftText is
				// set last decides what the button shows; an empty or null value falls back to the
				// image if there is one.
				if (string.IsNullOrEmpty (value)) {
					this.mLabelLeft.Text = string.Empty;
					if (this.mImgLeft.Source != null) {
						this.mLabelLeft.IsVisible = false;
						this.mImgLeft.IsVisible = true;
					} else {
						this.mLabelLeft.IsVisible = false;
						this.mImgLeft.IsVisible = false;
					}

				} else {
					this.mLabelLeft.Text = value;
					this.mLabelLeft.IsVisible = true;
					this.mImgLeft.IsVisible = false;
				}
			}
		}

		/// <summary>
		/// <see cref="BraroVex.DordarioNavigationBar"/> right text.
		/// </summary>
		/// <value>The right text.</value>
		public string RightText {
			get {
				return this.mLabelRight.Text;
			}
			set {
				// UpdateSearchBarLayout also writes this property, to show the cancel text while
				// the search bar is focused and to clear it on unfocus.
				if (string.IsNullOrEmpty (value)) {
					this.mLabelRight.Text = string.Empty;
					if (this.mImgRight.Source != null) {
						this.mImgRight.IsVisible = true;
						this.mLabelRight.IsVisible = false;
					} else {
						this.mLabelRight.IsVisible = false;
						this.mImgRight.IsVisible = false;
					}

				} else {
					this.mLabelRight.Text = value;
					this.mLabelRight.IsVisible = true;
					this.mImgRight.IsVisible = false;
				}
			}
		}

		/// <summary>
		/// This sets the default title label only, and views pushed with PushTitleView are not
		/// affected.
		/// </summary>
		public string LabelText
		{
			set {
				if( null != mLabelTitle ) {
					mLabelTitle.Text = value;
				}
			}
		}


		/// <summary>
		/// These keys are looked up in the theme: ThemeKey for the text and background colours, and
		/// the others for the button images, the cancel text, the search background and the
		/// indicator colour.
		/// </summary>
		public static readonly string ThemeKey = "DordarioNavigationBar";

		public static readonly string ThemeLeftImageKey = "DordarioNavigationBarLeftImage";
		public static readonly string ThemeRightImageKey = "DordarioNavigationBarRightImage";
		public static readonly string ThemeCancelTextKey = "DordarioNavigationBarCancelTextKey";
		public static readonly string ThemeSearchBackgroundColor = "DordarioNavigationBarSearchBackgroundColor";
		public static readonly string ThemeIndicatorColor = "DordarioNavigationBarIndicatorColor";
	}
}
