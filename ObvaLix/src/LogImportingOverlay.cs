/*
 * Shows a full-screen overlay while log data transfers, with a cancel button, status labels and a
 * ring of 24 segment images drawn over a logo. Show adds it to a parent layout and starts a long
 * looping rotation of the base ring. Setting Progress reveals segments in proportion to a 0–100
 * value and fades in the newest one. RequestHide either raises OnFinished at once or first plays a
 * 1900 ms closing animation that swaps the spinning ring for a fixed circle and a result message.
 * AbortAnimation and OnCancel stop the "ANIMATION_LOG_IMPORTING" animation, and OnCancel then
 * drops its references to the child views.
 */
using System;
using System.Diagnostics;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
	internal class LogImportingOverlay : AbsoluteLayout, IDordarioOverlay
	{
		internal enum FinishType
		{
			Complete,
			Fail,
			Cancel
		}

		internal event EventHandler OnCancelClicked;

		internal event EventHandler OnFinished;

		/// <summary>
		/// Segments are only ever made visible here, so a lower value does not shrink the gauge;
		/// after OnCancel has cleared mGauge, the value is only stored.
		/// </summary>
		internal uint Progress
		{
			set
			{
				mProgress = value;
				if (mGauge != null)
				{
					// For example, 50 gives (int)(0.5 * 24) = 12 and 5 gives 1, while 0 to 4 give
					// 0 and show nothing.
					int num = (int)((double)mProgress / 100.0 * 24.0);
					if (num > 0)
					{
						// Earlier segments appear at once and only the last one fades in;
						// FadeInGauge ignores a segment that is already visible, so setting the
						// same value again starts no new fade.
						for (int i = 0; i < num - 1; i++)
						{
							mGauge[i].IsVisible = true;
						}
						FadeInGauge(mGauge[num - 1]);
					}
				}
			}
		}

		private DordarioNavigationPage mNavigation;

		private AbsoluteLayout mParent;

		private SimpleButton4Overlay mCancelButton;

		private DordarioImage mBrokenCircle;

		private DordarioImage mCircle;

		private DordarioImage[] mGauge = new DordarioImage[24];

		private DordarioLabel mTransfering;

		private DordarioLabel mFinishing;

		private DordarioLabel mDescription;

		/// <summary>
		/// Starts true and becomes false only after Show has started the rotation; while it is
		/// true, RequestHide skips its animation and AbortAnimation does nothing.
		/// </summary>
		private bool mAbort = true;

		private uint mProgress;

		public LogImportingOverlay()
		{
			// Half the content area size gives the vertical centre; the images are placed above it
			// and the labels below it.
			double num = App.Model.Navigation.ContentsArea.Width / 2.0;
			double num2 = App.Model.Navigation.ContentsArea.Height / 2.0;
			SetLayoutFlags(this, AbsoluteLayoutFlags.SizeProportional);
			SetLayoutBounds(this, new Rectangle(0.0, 0.0, 1.0, 1.0));
			base.BackgroundColor = App.Model.AppTheme().GetBackgroundColor(AppTheme.COLOR_BACKGROUND_OVERLAY);
			mCancelButton = new SimpleButton4Overlay
			{
				AutomationId = "ATButton_Cancel",
				FontSize = 13.0,
				Text = AppResources.cancel
			};
			mCancelButton.Clicked += CancelButton_Clicked;
			SetLayoutFlags(mCancelButton, AbsoluteLayoutFlags.None);
			double num3 = 0.0;
			// The top is at least 37 and grows once the top margin exceeds 20; a margin of 44
			// gives 61, so the button's top is at 46.
			double num4 = Math.Max(37.0, DordarioNavigationPage.ContentsAreaMargin.Top + 37.0 - 20.0);
			double num5 = num4 - 15.0;
			SetLayoutBounds(mCancelButton, new Rectangle(num3, num5, AutoSize, AutoSize));
			base.Children.Add(mCancelButton);
			// Only X is proportional, so these Y values are absolute. Labels start 65 below the
			// centre (−15 + 50 + 30), and the images sit 65 above it.
			double aCenterY = num2 - 15.0 + 50.0 + 30.0;
			mTransfering = new DordarioLabel
			{
				AutomationId = "ATLabel_Transfering",
				HorizontalTextAlignment = TextAlignment.Center,
				FontSize = 13.0,
				Text = AppResources.data_transfer_in_progress
			};
			SetLayoutFlags(mTransfering, AbsoluteLayoutFlags.XProportional);
			SetLayoutBounds(mTransfering, new Rectangle(0.5, aCenterY, AutoSize, AutoSize));
			base.Children.Add(mTransfering);
			// Occupies the same spot as mTransfering but starts hidden and empty; RequestHide sets
			// its text.
			mFinishing = new DordarioLabel
			{
				AutomationId = "ATLabel_Finishing",
				HorizontalTextAlignment = TextAlignment.Center,
				FontSize = 13.0,
				Text = "",
				IsVisible = false
			};
			SetLayoutFlags(mFinishing, AbsoluteLayoutFlags.XProportional);
			SetLayoutBounds(mFinishing, new Rectangle(0.5, aCenterY, AutoSize, AutoSize));
			base.Children.Add(mFinishing);
			// Places the description 43 below the status labels: 13 for the label plus a 30 gap.
			double num6 = aCenterY + 13.0 + 30.0;
			mDescription = new DordarioLabel
			{
				AutomationId = "ATLabel_Description",
				HorizontalTextAlignment = TextAlignment.Center,
				FontSize = 10.0,
				LineSpacingExtra = 3.0,
				Text = AppResources.when_the_transfer_is_completed
			};
			SetLayoutFlags(mDescription, AbsoluteLayoutFlags.XProportional);
			SetLayoutBounds(mDescription, new Rectangle(0.5, num6, AutoSize, AutoSize));
			base.Children.Add(mDescription);
			double aCenterY2 = num2 - 15.0 - 50.0;
			DordarioImage casioImage = new DordarioImage
			{
				Source = "cmn_figure_newloading_logo",
				WidthRequest = 100.0,
				HeightRequest = 100.0
			};
			SetLayoutFlags(casioImage, AbsoluteLayoutFlags.XProportional);
			SetLayoutBounds(casioImage, new Rectangle(0.5, aCenterY2, AutoSize, AutoSize));
			base.Children.Add(casioImage);
			mBrokenCircle = new DordarioImage
			{
				Source = "cmn_figure_newloading_indicatorbase",
				WidthRequest = 100.0,
				HeightRequest = 100.0
			};
			SetLayoutFlags(mBrokenCircle, AbsoluteLayoutFlags.XProportional);
			SetLayoutBounds(mBrokenCircle, new Rectangle(0.5, aCenterY2, AutoSize, AutoSize));
			base.Children.Add(mBrokenCircle);
			mCircle = new DordarioImage
			{
				Source = "cmn_figure_newloading_fix",
				WidthRequest = 100.0,
				HeightRequest = 100.0,
				IsVisible = false
			};
			SetLayoutFlags(mCircle, AbsoluteLayoutFlags.XProportional);
			SetLayoutBounds(mCircle, new Rectangle(0.5, aCenterY2, AutoSize, AutoSize));
			base.Children.Add(mCircle);
			double num7 = 15.0;
			// 24 copies of one image, each rotated 15 degrees further, cover the full 360 degrees
			// at the same bounds.
			for (int i = 0; i < 24; i++)
			{
				DordarioImage casioImage2 = new DordarioImage
				{
					Source = "cmn_figure_newloading_indicator",
					WidthRequest = 100.0,
					HeightRequest = 100.0,
					Rotation = num7 * (double)i,
					IsVisible = false
				};
				SetLayoutFlags(casioImage2, AbsoluteLayoutFlags.XProportional);
				SetLayoutBounds(casioImage2, new Rectangle(0.5, aCenterY2, AutoSize, AutoSize));
				base.Children.Add(casioImage2);
				mGauge[i] = casioImage2;
			}
		}

		internal void RequestHide(bool aAnime, FinishType aFinish)
		{
			Log.Debug("", "LogImportingOverlay.RequestHide({0}, {1})", aAnime, aFinish);
			// Disabling the button first keeps a cancel from arriving while the overlay closes.
			mCancelButton.IsEnabled = false;
			// If the rotation was never started or has been aborted, OnFinished fires
			// synchronously and nothing animates.
			if (!aAnime || mAbort)
			{
				this.OnFinished?.Invoke(this, EventArgs.Empty);
				return;
			}
			Animation animation = new Animation();
			Action<double> aUpdate = delegate (double v)
			{
				mCancelButton.Opacity = v;
				mTransfering.Opacity = v;
				mDescription.Opacity = v;
				DordarioImage[] array = mGauge;
				foreach (DordarioImage casioImage in array)
				{
					casioImage.Opacity = v;
				}
			};
			// Each step shares the 1900 ms timeline. The button, the transfer labels and the gauge
			// fade out from offset 0. The circle, ring and result-text changes begin at offset
			// 400.
			AnimUtils.AddAnimation(animation, aUpdate, 1900.0, 0.0, 400.0, 1.0, 0.0);
			Action<double> aUpdate2 = delegate (double v)
			{
				mCircle.Scale = v;
			};
			AnimUtils.AddAnimation(animation, aUpdate2, 1900.0, 400.0, 500.0, 1.13, 1.0, Easing.CubicOut);
			Action<double> aUpdate3 = delegate (double v)
			{
				mBrokenCircle.Scale = v;
			};
			AnimUtils.AddAnimation(animation, aUpdate3, 1900.0, 400.0, 500.0, 1.0, 0.89, Easing.CubicOut);
			switch (aFinish)
			{
				// Cancel leaves the result text empty, so only the fixed circle appears.
				case FinishType.Cancel:
					break;
				case FinishType.Complete:
					mFinishing.Text = AppResources.done;
					break;
				case FinishType.Fail:
					mFinishing.Text = AppResources.data_transfer_failed;
					break;
			}
			Action<double> aUpdate4 = delegate (double v)
			{
				mFinishing.TranslationY = v;
			};
			AnimUtils.AddAnimation(animation, aUpdate4, 1900.0, 400.0, 500.0, 10.0, 0.0, Easing.CubicOut);
			// The circle and result text are made visible at opacity 0 before the commit, so they
			// do not show before the fade reaches them.
			mCircle.Opacity = 0.0;
			mCircle.IsVisible = true;
			mFinishing.Opacity = 0.0;
			mFinishing.IsVisible = true;
			Action<double> aUpdate5 = delegate (double v)
			{
				mCircle.Opacity = v;
				mFinishing.Opacity = v;
			};
			AnimUtils.AddAnimation(animation, aUpdate5, 1900.0, 400.0, 500.0, 0.0, 1.0);
			Action<double, bool> aFinished = delegate
			{
				this.OnFinished?.Invoke(this, EventArgs.Empty);
			};
			// Reusing the rotation loop's name lets AbortAnimation stop whichever of the two is
			// running.
			animation.Commit(this, "ANIMATION_LOG_IMPORTING", 20u, 1900u, null, aFinished);
		}

		internal void AbortAnimation()
		{
			if (!mAbort)
			{
				mAbort = true;
				this.AbortAnimation("ANIMATION_LOG_IMPORTING");
			}
		}

		bool IDordarioOverlay.IsCancelAtPop()
		{
			return true;
		}

		/// <summary>
		/// The animation is stopped before the views are cleared, because the rotation delegate
		/// reads mBrokenCircle.
		/// </summary>
		void IDordarioOverlay.OnCancel()
		{
			AbortAnimation();
			if (mCancelButton != null)
			{
				mCancelButton.Clicked -= CancelButton_Clicked;
				mCancelButton = null;
			}
			mBrokenCircle = null;
			mCircle = null;
			mGauge = null;
			mTransfering = null;
			mDescription = null;
			mParent = null;
			mNavigation = null;
		}

		/// <summary>
		/// If either argument is null, nothing is added and mAbort stays true. The loop turns the
		/// ring 360 degrees every 2400 ms for up to 600000 ms.
		/// </summary>
		void IDordarioOverlay.Show(DordarioNavigationPage aNavigation, AbsoluteLayout aParent)
		{
			mNavigation = aNavigation;
			mParent = aParent;
			if (mNavigation != null && mParent != null)
			{
				Animation animation = new Animation();
				mParent.Children.Add(this);
				Action<double> aUpdate = delegate (double v)
				{
					mBrokenCircle.Rotation = v;
				};
				AnimUtils.AddLoopAnimation(animation, aUpdate, 600000.0, 2400.0, 0.0, 360.0);
				animation.Commit(this, "ANIMATION_LOG_IMPORTING", 20u, 600000u);
				mAbort = false;
			}
		}

		bool IDordarioOverlay.SendBackButtonPressed()
		{
			return true;
		}

		/// <summary>
		/// Hiding and disabling the button keeps repeated taps from raising OnCancelClicked again;
		/// the overlay itself stays until the handler acts.
		/// </summary>
		private void CancelButton_Clicked(object sender, EventArgs e)
		{
			mCancelButton.IsEnabled = false;
			mCancelButton.IsVisible = false;
			this.OnCancelClicked?.Invoke(this, e);
		}

		/// <summary>
		/// Fades the segment's opacity from 0.2 to 1 over 100 ms, and only when it was hidden.
		/// </summary>
		private void FadeInGauge(View aView)
		{
			if (!aView.IsVisible)
			{
				aView.IsVisible = true;
				Animation animation = new Animation();
				AnimUtils.AddAnimation(animation, delegate (double v)
				{
					aView.Opacity = v;
				}, 100.0, 0.0, 100.0, 0.2, 1.0);
				animation.Commit(this, "ANIMATION_IMPORTING_FADEIN", 20u, 100u);
			}
		}
	}
}
