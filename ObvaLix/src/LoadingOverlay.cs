/*
 * Full-screen loading overlay that shows a centred logo, a ring image and a wait label, spins the
 * ring while shown, and can play a short closing animation before it is hidden. Show attaches it
 * to a parent layout, blocks input on the navigation page and starts the spin. RequestHide either
 * calls back at once or runs the closing animation and calls back when it ends. OnCancel restores
 * input and stops the animation. Both animations use one handle, so AbortAnimation stops whichever
 * one is running.
 */
using System;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
	public class LoadingOverlay : AbsoluteLayout, IDordarioOverlay
	{
		private static string ANIMATION_HANDLE = "ANIMATION_LOADING_COMPLETE";

		private AbsoluteLayout mParent;
		private DordarioNavigationPage mNavigation;
		private View mLogo;
		private View mShapeCircle;
		private View mCircle;

		/// <summary>
		/// Starts true, is cleared only by a Show that gets both arguments, and is set again by
		/// AbortAnimation; while it is true, RequestHide skips the closing animation.
		/// </summary>
		bool mAbort = true;

		public LoadingOverlay()
		{
			// A proportional size of 1×1 at the origin makes the overlay fill its whole parent.
			SetLayoutFlags(this, AbsoluteLayoutFlags.SizeProportional);
			SetLayoutBounds(this, new Rectangle(0, 0, 1, 1));

			BackgroundColor = App.Model.AppTheme().GetBackgroundColor(AppTheme.COLOR_BACKGROUND_OVERLAY);

			DordarioLabel label = new DordarioLabel()
			{
				AutomationId = "ATLabel_Wait",
				Text = Resx.AppResources.please_wait,
				FontSize = 13
			};
			AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.XProportional);
			// X is proportional, so 0.5 centres the label, while Y is absolute: half the
			// contents-area height plus 93 units.
			AbsoluteLayout.SetLayoutBounds(label, new Rectangle(0.5, App.Model.Navigation.ContentsArea.Height/2 + 63 + 30, AutoSize, AutoSize));
			Children.Add(label);


			mLogo = new DordarioImage()
			{
				Source = "cmn_figure_newloading_logo",
				Margin = new Thickness(0, 0, 0, 10
			)};
			AbsoluteLayout.SetLayoutFlags(mLogo, AbsoluteLayoutFlags.PositionProportional);
			// All three images share the same 100×100 box centred by proportional position, so
			// they stack, and later children draw over earlier ones.
			AbsoluteLayout.SetLayoutBounds(mLogo, new Rectangle(0.5, 0.5, 100, 100));
			Children.Add(mLogo);

			mShapeCircle = new DordarioImage()
			{
				Source = "cmn_figure_newloading_indicatorbase",
                Margin = new Thickness(0, 0, 0, 10
            )};
			AbsoluteLayout.SetLayoutFlags(mShapeCircle, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(mShapeCircle, new Rectangle(0.5, 0.5, 100, 100));
			Children.Add(mShapeCircle);

			// This ring starts fully transparent and becomes visible only through the closing
			// animation in RequestHide.
			mCircle = new DordarioImage()
			{
				Source = "cmn_figure_newloading_fix",
                Margin = new Thickness(0, 0, 0, 10
            ),
				Opacity = 0
			};
			AbsoluteLayout.SetLayoutFlags(mCircle, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(mCircle, new Rectangle(0.5, 0.5, 100, 100));
			Children.Add(mCircle);

		}



		public void RequestHide(Action aFinish, bool aAnime)
		{
			// A hide before Show has started the spin, or after an abort, finishes immediately
			// with no animation.
			if (!aAnime || mAbort)
			{
				aFinish?.Invoke();
			}
			else
			{
				uint firstDelay = 0;
				uint commitTime = 1400 + firstDelay;
				Animation animation = new Animation();
				// As v runs from 0 to 1 the scale goes from 1.13 down to 1.0, so the ring settles
				// to its normal size while it fades in.
				AnimUtils.AddAnimation(animation, (double v) => mCircle.Scale = (0.13 * (1 - v)) + 1, commitTime, firstDelay, 500, 0, 1, Easing.CubicOut);
				AnimUtils.AddAnimation(animation, (double v) => mCircle.Opacity = v, commitTime, firstDelay, 500, 0, 1, Easing.Linear);
				// The base ring is scaled from 1 down to 0.89 over the same span.
				AnimUtils.AddAnimation(animation, (double v) => mShapeCircle.Scale = v, commitTime, firstDelay, 500, 1, 0.89, Easing.CubicOut);

				// The closing animation lasts 1400 ms, and aFinish runs from its finished
				// callback.
				animation.Commit(this, ANIMATION_HANDLE, 20, commitTime, finished: (double arg1, bool arg2) => aFinish?.Invoke());

			}
		}

		public void AbortAnimation()
		{
			if (!mAbort)
			{
				mAbort = true;
				AnimationExtensions.AbortAnimation(this, ANIMATION_HANDLE);
			}
		}

		#region IDordarioOverlay

		bool IDordarioOverlay.IsCancelAtPop()
		{
			return true;
		}

		void IDordarioOverlay.OnCancel()
		{
			// Both references are null if Show never received both arguments or OnCancel already
			// ran.
			if (mNavigation != null)
				mNavigation.IsUserInteractionEnable = true;

			AbortAnimation();
			mParent = null;
			mNavigation = null;
		}

		void IDordarioOverlay.Show(DordarioNavigationPage aNavigation, AbsoluteLayout aParent)
		{
			mNavigation = aNavigation;
			mParent = aParent;
			// If either argument is null, nothing is added, input stays enabled and mAbort stays
			// true.
			if (mNavigation != null && mParent != null)
			{
				Animation anim = new Animation();
				mParent.Children.Add(this);
				mNavigation.IsUserInteractionEnable = false;

				// The rotation loops from 0 to 360 degrees every 2400 ms inside a 600000 ms
				// commit, so the ring turns about 250 times before the animation ends on its own.
				AnimUtils.AddLoopAnimation(anim, (double v) => mShapeCircle.Rotation = v, 600000, 0, 2400, 2400, 0, 360, Easing.Linear);

				anim.Commit(this, ANIMATION_HANDLE, 20, 600000, finished: (double arg1, bool arg2) => { });

				// Cleared only after the spin is committed, so RequestHide and AbortAnimation act
				// on a running animation.
				mAbort = false;
			}
		}

		bool IDordarioOverlay.SendBackButtonPressed()
		{
			// Disable back button.
			return true;
		}

		#endregion //ICasioOverlay
	}
}
