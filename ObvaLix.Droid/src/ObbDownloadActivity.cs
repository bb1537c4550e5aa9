/*
 * Splash-style activity that makes sure the app's APK expansion files are present before
 * MainActivity starts. On each resume it asks the downloader library whether a download is needed.
 * If none is needed, MainActivity is started. Otherwise it connects to the download service and
 * shows a spinning indicator inside a ring of progress images. Progress callbacks light a share of
 * the ring, and any failure shows a dialog that finishes the activity. Completion runs a chain of
 * animations, and the last of them starts MainActivity, passing along any URL intent that opened
 * this screen.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using BraroVex.Droid;
using Google.Android.Vending.Expansion.Downloader;
using Application = Android.App.Application;

namespace ObvaLix.Droid
{
	[Activity(Label = "ObbDownloadActivity", Theme = "@style/SplashTheme", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class ObbDownloadActivity : Activity, IDownloaderClient
	{
		/// <summary>
		/// The 24 segments of the progress ring, lit in this order as the download advances.
		/// </summary>
		static int[] ProgressImages = new[] {
			Resource.Id.ProgressImage00,
			Resource.Id.ProgressImage01,
			Resource.Id.ProgressImage02,
			Resource.Id.ProgressImage03,
			Resource.Id.ProgressImage04,
			Resource.Id.ProgressImage05,
			Resource.Id.ProgressImage06,
			Resource.Id.ProgressImage07,
			Resource.Id.ProgressImage08,
			Resource.Id.ProgressImage09,
			Resource.Id.ProgressImage10,
			Resource.Id.ProgressImage11,
			Resource.Id.ProgressImage12,
			Resource.Id.ProgressImage13,
			Resource.Id.ProgressImage14,
			Resource.Id.ProgressImage15,
			Resource.Id.ProgressImage16,
			Resource.Id.ProgressImage17,
			Resource.Id.ProgressImage18,
			Resource.Id.ProgressImage19,
			Resource.Id.ProgressImage20,
			Resource.Id.ProgressImage21,
			Resource.Id.ProgressImage22,
			Resource.Id.ProgressImage23
		};

		/// <summary>
		/// Kept only when the activity was opened through the app's custom URL scheme, so that
		/// MainActivity can receive it as an extra.
		/// </summary>
		Intent mUrlActivatedIntent;
		ResourceUtils mResUtils;

		IDownloaderService mDownloaderService;
		IDownloaderServiceConnection mDownloaderServiceConnection;
		/// <summary>
		/// Created in OnCreate on the main thread, so work posted to it runs on the UI thread
		/// whichever thread reports progress.
		/// </summary>
		Android.OS.Handler mHandler;
		float mDensity;

		private DownloaderClientState mDownloaderState = DownloaderClientState.Idle;
		private double DownloadProgress { get; set; } = 0;
		private TextView mDownloadingMessageView;
		private TextView mCompleteMessageView;
		private View mIndicatorBaseView;
		private View mIndicatorFixView;
		/// <summary>
		/// Time at which spinning began; StartBaseFixAnimation uses it to continue from the current
		/// angle.
		/// </summary>
		private long mBaseAnimStartTime;
		private Dialog mDialog = null;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.downloading);

			Android.Net.Uri data = Intent.Data;
			if ((data != null) && (data.Scheme == "gshockconnected") && (data.Host == "gshockconnected-intent"))
			{
				mUrlActivatedIntent = Intent;
			}

			mHandler = new Android.OS.Handler();

			mIndicatorBaseView = FindViewById(Resource.Id.DownloadingIndicatorBase);
			mIndicatorFixView = FindViewById(Resource.Id.DownloadingIndicatorFix);
			mDownloadingMessageView = FindViewById(Resource.Id.DownloadingMessage) as TextView;
			mCompleteMessageView = FindViewById(Resource.Id.CompleteMessage) as TextView;
			mDownloadingMessageView.Text = Resx.AppResources.please_wait;
			mCompleteMessageView.Text = Resx.AppResources.done;
			// The fixed indicator and the done message start hidden and are faded in when the
			// download completes.
			mIndicatorFixView.Alpha = 0.0f;
			mCompleteMessageView.Alpha = 0.0f;

			mDensity = Resources.DisplayMetrics.Density;

			LayoutViews();
			UpdateProgressView();
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			CloseDialog();
		}

		protected override void OnResume()
		{
			base.OnResume();
			// Runs on every resume, so coming back from the download notification checks again
			// whether a download is needed.
			PrepareDownloader();
			// The connection stays null if the first check found no download needed. In that case
			// MainActivity is already being started and no spinner is shown.
			if (mDownloaderServiceConnection != null)
			{
				mDownloaderServiceConnection.Connect(this);
				StartBaseAnimation();
			}
		}

		protected override void OnPause()
		{
			base.OnPause();
			if (mDownloaderServiceConnection != null)
			{
				mDownloaderServiceConnection.Disconnect(this);
			}
			StopAnimations();
		}

		public override void OnBackPressed() { }

		private void CloseDialog()
		{
			if (mDialog != null)
			{
				mDialog.Dismiss();
				mDialog = null;
			}
		}

		/// <summary>
		/// Centres a 100dp indicator horizontally, 15dp above the vertical centre, and puts both
		/// messages just below it. Example: at density 3 on a 1080x1920 screen, the indicator is
		/// 300px, so X=390 and Y=(1920-300)/2-45=765, and the messages sit at Y=1065.
		/// </summary>
		private void LayoutViews()
		{
			Display display = WindowManager.DefaultDisplay;
			Point size = new Point();
			display.GetSize(size);

			mDensity = Resources.DisplayMetrics.Density;
			View parentView = FindViewById(Resource.Id.DownloadingIndicator);

			float indicatorWidth = 100 * mDensity;
			float offsetY = 15 * mDensity;
			parentView.SetX((size.X - indicatorWidth) / 2);
			parentView.SetY((size.Y - indicatorWidth) / 2 - offsetY);
			mDownloadingMessageView.SetY(parentView.GetY() + indicatorWidth);
			mCompleteMessageView.SetY(parentView.GetY() + indicatorWidth);
		}

		private void UpdateProgressView()
		{
			// The image count truncates. For example, at 0.5 progress, 0.5*24 gives 12 images at
			// full opacity and the remaining 12 at 0.2.
			mHandler.Post(() =>
			{
				int numberOfVisible = (int)(DownloadProgress * ProgressImages.Count());
				for (int i = 0; i < numberOfVisible; i++)
				{
					FindViewById(ProgressImages[i]).Alpha = 1.0f;
				}
				for (int i = numberOfVisible; i < ProgressImages.Count(); i++)
				{
					FindViewById(ProgressImages[i]).Alpha = 0.2f;
				}
			});
		}

		private void StartMainActivity()
		{
			Android.Content.Intent intent = new Android.Content.Intent(Application.Context, typeof(MainActivity));
			intent.AddFlags(ActivityFlags.NoAnimation);
			if (mUrlActivatedIntent != null)
			{
				intent.PutExtra(MainActivity.UrlActivationIntentExtraName, mUrlActivatedIntent);
			}
			// The start waits 900 ms after the request.
			mHandler.PostDelayed(() =>
			{
				StartActivity(intent);
			}, 900);
		}

		private void PrepareDownloader()
		{
			mResUtils = new ResourceUtils(ApplicationContext);

			// Build an Intent to start this activity from the Notification
			var notifyIntent = new Intent(this, this.Class);
			// The notification reopens this activity in a new task, or brings it to the top if it
			// is already running.
			notifyIntent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);

			// Start the download service (if required)
			PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, notifyIntent, PendingIntentFlags.UpdateCurrent);
			// The library checks whether the expansion files are present and starts the download
			// service when they are not. The pending intent lets the service's notification reopen
			// this activity.
			DownloaderServiceRequirement startResult = DownloaderClientMarshaller.StartDownloadServiceIfRequired(this, pendingIntent, typeof(ApkExpansionFileDownloaderService));
			if (startResult == DownloaderServiceRequirement.NoDownloadRequired)
			{
				// No download required for the moment, launch the main activity
				StartMainActivity();
				return;
			}

			// The connection is created here but only connected in OnResume.
			mDownloaderServiceConnection = mResUtils.DownloadExpansionFiles(this);
		}

		public void OnDownloadProgress(DownloadProgressInfo progress)
		{
			// Fraction of the overall download completed, normally from 0 to 1.
			DownloadProgress = (double)progress.OverallProgress / (double)progress.OverallTotal;
			UpdateProgressView();
		}

		public void OnDownloadStateChanged([GeneratedEnum] DownloaderClientState newState)
		{
			mDownloaderState = newState;
			switch (mDownloaderState)
			{
				// Fills the ring and fades out the mask over the fixed indicator. It also fades
				// out the downloading message, whose listener carries on the completion sequence.
				case DownloaderClientState.Completed:
				{
					DownloadProgress = 1.0;
					UpdateProgressView();
					StartMessageFixAnimation();
					Animation alphaAnim = new AlphaAnimation(1.0f, 0.0f); 
					alphaAnim.Duration = 400;
					alphaAnim.FillAfter = true;
					FindViewById(Resource.Id.DownloadingIndicatorFixMask).StartAnimation(alphaAnim);
					break;
				}
				// Every failure state shows the same dialog, and its OK button finishes the
				// activity.
				case DownloaderClientState.FailedUnlicensed:
				case DownloaderClientState.FailedFetchingUrl:
				case DownloaderClientState.FailedSdCardFull:
				case DownloaderClientState.FailedCanceled:
				case DownloaderClientState.Failed:
				{
					StopAnimations();
					// Dismisses any earlier dialog so that only one is ever shown.
					CloseDialog();
					mDialog = new AlertDialog.Builder(this)
						.SetMessage(Resx.AppResources.please_try_again)
						.SetCancelable(false)
						.SetPositiveButton(Resx.AppResources.ok, (object sender, DialogClickEventArgs e) =>
						{
							Finish();
						})
						.Show();
					break;
				}
				default:
					break;
			}
		}

		public void OnServiceConnected(Messenger m)
		{
			mDownloaderService = DownloaderServiceMarshaller.CreateProxy(m);
			// Registers this client's messenger so the service sends progress and state changes
			// here.
			mDownloaderService.OnClientUpdated(mDownloaderServiceConnection.GetMessenger());
		}

		private void StopAnimations()
		{
			mDownloadingMessageView.ClearAnimation();
			mCompleteMessageView.ClearAnimation();
			mIndicatorBaseView.ClearAnimation();
			mIndicatorFixView.ClearAnimation();
		}

		private void StartBaseAnimation()
		{
			// One full turn every 2400 ms around the view's centre; RepeatCount -1 repeats it
			// indefinitely.
			var baseAnim = new RotateAnimation(0.0f, 360.0f, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
			baseAnim.Duration = 2400;
			baseAnim.Interpolator = new LinearInterpolator();
			baseAnim.RepeatCount = -1;
			baseAnim.FillAfter = true;
			mIndicatorBaseView.StartAnimation(baseAnim);
			mBaseAnimStartTime = SystemClock.ElapsedRealtime();
		}

		private class BaseFixAnimListener : Java.Lang.Object, Animation.IAnimationListener
		{
			private readonly ObbDownloadActivity mOwner;
			public BaseFixAnimListener(ObbDownloadActivity owner) => mOwner = owner;

			public void OnAnimationEnd(Animation animation)
			{
				// Last step of the completion sequence: hide the spinner and the downloading
				// message, then start MainActivity.
				mOwner.mIndicatorBaseView.Alpha = 0.0f;
				mOwner.mDownloadingMessageView.Alpha = 0.0f;
				mOwner.StartMainActivity();
			}
			public void OnAnimationRepeat(Animation animation) { }
			public void OnAnimationStart(Animation animation) { }
		}

		private void StartBaseFixAnimation()
		{
			var set = new AnimationSet(false);
			set.FillAfter = true;
			set.SetAnimationListener(new BaseFixAnimListener(this));

			// Continues from the angle the spinner has reached. Elapsed time modulo one 2400 ms
			// turn is scaled to degrees; for example, 3000 ms elapsed gives 600/2400*360 = 90
			// degrees. From there it turns 75 degrees more while shrinking to 0.89.
			float startAngle = (SystemClock.ElapsedRealtime() - mBaseAnimStartTime) % 2400 / 2400f * 360;
			Animation rotateAnim = new RotateAnimation(startAngle, startAngle + 75, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
			rotateAnim.Duration = 500;
			rotateAnim.FillAfter = true;
			rotateAnim.Interpolator = new LinearInterpolator();
			set.AddAnimation(rotateAnim);

			Animation scaleAnim = new ScaleAnimation(1.0f, 0.89f, 1.0f, 0.89f, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
			scaleAnim.Duration = 500;
			scaleAnim.FillAfter = true;
			scaleAnim.Interpolator = new DecelerateInterpolator();
			set.AddAnimation(scaleAnim);

			mIndicatorBaseView.ClearAnimation();
			mIndicatorBaseView.StartAnimation(set);
		}

		private void StartIndicatorBaseFixAnimation()
		{
			var set = new AnimationSet(false);
			set.FillAfter = true;

			Animation scaleAnim = new ScaleAnimation(1.13f, 1.0f, 1.13f, 1.0f, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
			scaleAnim.Duration = 500;
			scaleAnim.FillAfter = true;
			scaleAnim.Interpolator = new DecelerateInterpolator();
			set.AddAnimation(scaleAnim);

			Animation alphaAnim = new AlphaAnimation(0.0f, 1.0f);
			alphaAnim.Duration = 500;
			alphaAnim.FillAfter = true;
			set.AddAnimation(alphaAnim);

			mIndicatorFixView.StartAnimation(set);
			// A view animation only changes how the view is drawn, so Alpha is set to keep the
			// fixed indicator visible once the animation is cleared.
			mIndicatorFixView.Alpha = 1.0f;
		}

		private class DownloadingMessageAnimListener : Java.Lang.Object, Animation.IAnimationListener
		{
			private readonly ObbDownloadActivity mOwner;
			public DownloadingMessageAnimListener(ObbDownloadActivity owner) => mOwner = owner;

			public void OnAnimationEnd(Animation animation)
			{
				// Once the downloading message has faded, the done message, the fixed indicator
				// and the spinner's settling animation start together. The spinner's listener ends
				// the sequence.
				mOwner.OnMessageFixAnimationEnd();
				mOwner.StartIndicatorBaseFixAnimation();
				mOwner.StartBaseFixAnimation();
			}
			public void OnAnimationRepeat(Animation animation) { }
			public void OnAnimationStart(Animation animation) { }
		}

		private void StartMessageFixAnimation()
		{
			Animation alphaAnim = new AlphaAnimation(1.0f, 0.0f);
			alphaAnim.Duration = 400;
			alphaAnim.FillAfter = true;
			alphaAnim.SetAnimationListener(new DownloadingMessageAnimListener(this));
			mDownloadingMessageView.StartAnimation(alphaAnim);
		}

		private void OnMessageFixAnimationEnd()
		{
			var set = new AnimationSet(false);
			set.FillAfter = true;

			// Slides the done message up from 10dp below its place while it fades in.
			Animation translateAnim = new TranslateAnimation(0.0f, 0.0f, 10.0f * mDensity, 0.0f);
			translateAnim.Duration = 500;
			translateAnim.FillAfter = true;
			translateAnim.Interpolator = new DecelerateInterpolator();
			set.AddAnimation(translateAnim);

			Animation alphaAnim = new AlphaAnimation(0.0f, 1.0f);
			alphaAnim.Duration = 500;
			alphaAnim.FillAfter = true;
			set.AddAnimation(alphaAnim);

			mCompleteMessageView.Alpha = 1.0f;
			mCompleteMessageView.StartAnimation(set);
		}
	}
}
