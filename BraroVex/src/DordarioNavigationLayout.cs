/*
 * A navigation-bar layout built on AbsoluteLayout. It keeps three stacks of views, left, right and
 * title, and only the last view in each stack is visible. Pushing a view hides the current top and
 * adds the new view to Children; popping removes the top and shows the one below it. Left and
 * right stack changes are queued onto the main thread, while title changes run at once on the
 * calling thread. LayoutChildren uses the widths of the current left and right views to set the
 * title's side margins, and it places an optional separator line along the bottom edge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace BraroVex
{
	/// <summary>
	/// 番組表のヘッダー部分で使用する最下段コントロール群の、ナビゲーションレイアウト実装クラス
	/// </summary>
	public class DordarioNavigationLayout : AbsoluteLayout
	{
		/// <summary>
		/// 外部からAnimationPositionを変えられた時に通知が呼ばれるハンドラ。
		/// </summary>
		public event OnTransitionAnimChangeHandler OnTransitionAnimChanged = (aPosition) => {
		};

		private double mAnimationPosition = 0;
		private DordarioSeparator mSeparator = null;
		/// <summary>
		/// Setting a new separator removes the old one from Children first; setting null just
		/// removes it. The separator is added with zero bounds and gets its real position in
		/// LayoutChildren.
		/// </summary>
		internal DordarioSeparator Separator {
			set {
				if (mSeparator != null) {
					Children.Remove(mSeparator);
					mSeparator = null;
				}
				mSeparator = value;
				if (mSeparator != null) {
					Children.Add (mSeparator, Rectangle.Zero, AbsoluteLayoutFlags.None);
				}
			}
		}

		/// <summary>
		/// Has no effect while no separator is set.
		/// </summary>
		internal Color SeparatorColor {
			set {
				if (mSeparator != null) {
					mSeparator.BackgroundColor = value;
				}
			}
		}

		/// <summary>
		/// このコントロールのBackGroundColorが変更された時にセパレーターの色を合わせるようにする。
		/// </summary>
		protected override void OnPropertyChanged (string propertyName = null)
		{
			base.OnPropertyChanged (propertyName);
			// A transparent bar gets a transparent separator. Any other background re-applies the
			// app theme to the separator, but only when the current Application implements
			// IBraroVex; otherwise the separator colour is left unchanged.
			if (propertyName == "BackgroundColor") {
				if (mSeparator != null) {
					if (this.BackgroundColor == Color.Transparent) {
						mSeparator.BackgroundColor = Color.Transparent;
					} else {
						IBraroVex braroVex = Application.Current as IBraroVex;
						if (braroVex != null) {
							mSeparator.SetTheme (braroVex.GetTheme ());
						}
					}
				}
			}
		}

		/// <summary>
		///グラデーションアニメーション位置(0.0-1.0)
		/// 一番右の高さを０度とした時の位置から右上、左上と０0-1.0で割り当てている。
		/// </summary>
		public double AnimationPosition {
			set {
				// The value is clamped before it is stored and reported, so setting 1.3 stores 1.0
				// and raises OnTransitionAnimChanged with 1.0. The event starts with a no-op
				// handler, so it is never null here.
				mAnimationPosition = Math.Max(0f, Math.Min(1f, value));
				OnTransitionAnimChanged (mAnimationPosition);
			}
		}

		/// <summary>
		/// In each list the last element is the view currently shown. Every earlier element is kept
		/// hidden, but it stays in Children.
		/// </summary>
		private List<View> mRightStack = new List<View> ();
		private List<View> mLeftStack = new List<View> ();
		private List<View> mTitleStack = new List<View> ();


		/// <summary>
		/// 左コンテンツを内部スタックにプッシュする
		/// </summary>
		/// <param name="aView">一番左にあるボタンなど</param>
		public void PushLeftView (View aView)
		{
			// Places the view at the left edge (proportional x 0), centred vertically (y 0.5), at
			// its own measured size.
			SetLayoutFlags (aView, AbsoluteLayoutFlags.PositionProportional);
			SetLayoutBounds (aView, new Rectangle (0, 0.5, AutoSize, AutoSize));
			PushLeftViewNotLayout (aView);
		}

		/// <summary>
		/// 左コンテンツを内部スタックにプッシュする
		/// </summary>
		/// <param name="aView">一番左にあるボタンなど</param>
		public void PushLeftViewNotLayout (View aView)
		{
			// This work is queued, so the view may not be in Children yet when the method returns.
			Device.BeginInvokeOnMainThread (() => {
				if (mLeftStack.Count > 0) {
					//現在のViewを隠す
					mLeftStack [mLeftStack.Count - 1].IsVisible = false;
				}
				mLeftStack.Add (aView);
				Children.Add (aView);
				ForceLayout ();
			});
		}

		public void PopLeftView ()
		{
			// Popping an empty stack does nothing. After a pop, the new top view, if there is one,
			// is made visible again.
			Device.BeginInvokeOnMainThread (() => {
				if (mLeftStack.Count > 0) {
					int lCount = mLeftStack.Count - 1;
					var lPoppedView = mLeftStack [lCount];
					mLeftStack.Remove (lPoppedView);
					Children.Remove (lPoppedView);
					ForceLayout ();

					lPoppedView = null;
				}
				if (mLeftStack.Count > 0) {
					int lShowViewIndex = mLeftStack.Count - 1;
					//現在のViewを表示
					mLeftStack [lShowViewIndex].IsVisible = true;
				}
			});
		}

		/// <summary>
		/// 右コンテンツを内部スタックにプッシュする
		/// </summary>
		/// <param name="aView">一番右にあるボタンなど</param>
		public void PushRightViewNotLayout (View aView)
		{
			// No bounds are set here, so the caller's layout bounds for the view apply.
			Device.BeginInvokeOnMainThread (() => {
				if (mRightStack.Count > 0) {
					//現在のViewを隠す
					mRightStack [mRightStack.Count - 1].IsVisible = false;
				}
				mRightStack.Add (aView);
				Children.Add (aView);
				ForceLayout ();
			});
		}

		/// <summary>
		/// タイトルコンテンツを内部スタックにプッシュする
		/// </summary>
		/// <param name="aView">タイトルレイアウト</param>
		public void PushTitleView (View aView)
		{
			// Centres the title both ways (proportional 0.5, 0.5), at its own measured size.
			SetLayoutFlags (aView, AbsoluteLayoutFlags.PositionProportional);
			SetLayoutBounds (aView, new Rectangle (0.5, 0.5, AutoSize, AutoSize));
			PushTitleViewNotLayout (aView);
		}

		/// <summary>
		/// タイトルコンテンツを内部スタックにプッシュする
		/// </summary>
		/// <param name="aView">タイトルレイアウト</param>
		public void PushTitleViewNotLayout (View aView)
		{
			// Unlike the left and right operations, this runs immediately on the calling thread.
			if (mTitleStack.Count > 0) {
				//現在のViewを隠す
				mTitleStack [mTitleStack.Count - 1].IsVisible = false;
			}
			mTitleStack.Add (aView);
			Children.Add (aView);
			ForceLayout ();
		}

		public void PopTitleView ()
		{
			if (mTitleStack.Count > 0) {
				int lCount = mTitleStack.Count - 1;
				var lPoppedView = mTitleStack [lCount];
				mTitleStack.Remove (lPoppedView);
				Children.Remove (lPoppedView);
				ForceLayout ();
				lPoppedView = null;
			}
			if (mTitleStack.Count > 0) {
				int lShowViewIndex = mTitleStack.Count - 1;
				//現在のViewを表示
				mTitleStack [lShowViewIndex].IsVisible = true;
			}
		}

		/// <summary>
		/// スタックにプッシュされているビューをレイアウトする
		/// </summary>
		/// <param name="x">The x coordinate of the layout.</param>
		/// <param name="y">The y coordinate of the layout.</param>
		/// <param name="width">The width coordinate of the layout.</param>
		/// <param name="height">The height coordinate of the layout.</param>
		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			// The first pass gives the child views their current widths, which the side-width
			// calculations below read.
			base.LayoutChildren (x, y, width, height);
			// Each side reserves at least 45, or the width of its top view plus 15 if that is
			// larger. For example, a 60-wide left button gives 75. A view that has not been laid
			// out yet reports a width of -1, so it falls back to 45.
			double lCurrentWidth = 45;
			if (mLeftStack.Count > 0) {
				int lCount = mLeftStack.Count - 1;
				lCurrentWidth = Math.Max (mLeftStack[lCount].Width + 15.0, lCurrentWidth);
			}
			double lCurrentRightWidth = 45;
			if (mRightStack.Count > 0) {
				int lCount = mRightStack.Count - 1;
				lCurrentRightWidth = Math.Max (mRightStack[lCount].Width + 15.0, lCurrentRightWidth);
			}

			if (mTitleStack.Count > 0) {
				int lCount = mTitleStack.Count - 1;
				View lCurrentView = mTitleStack [lCount];
				// Example: a left width of 75 with an empty right stack gives the title a margin
				// of (75, 0, 45, 0). The layout is run a second time only when the margin actually
				// changes, so that the title is positioned inside the new margins.
				if (lCurrentView.Margin.Left != lCurrentWidth || lCurrentView.Margin.Right != lCurrentRightWidth) {
					lCurrentView.Margin = new Thickness (lCurrentWidth, 0, lCurrentRightWidth, 0);
					base.LayoutChildren (x, y, width, height);
				}
			}

			if (mSeparator != null) {
				// The separator is a 0.5-high strip across the full width at the bottom edge; with
				// a height of 44 it starts at y 43.5. Laying it out last overrides the zero bounds
				// it was added with.
				var lRect = new Rectangle (0, height - 0.5, width, 0.5);
				mSeparator.Layout (lRect);
			}
		}
	}
}
