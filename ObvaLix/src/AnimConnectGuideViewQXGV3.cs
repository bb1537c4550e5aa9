/*
 * Builds a guide graphic of a connect icon and a red vertical line, then animates the line growing
 * and fading in, the icon scaling and fading in, and optionally a caller's balloon fading in.
 * Every tween joins one parent Animation, which is committed and aborted under a single name.
 */
namespace ObvaLix
{
	using BraroVex;

	using Xamarin.Forms;

	internal sealed class AnimConnectGuideViewQXGV3 : AnimConnectGuideView
	{
		/// <summary>
		/// The same name is used to commit and to abort, so the two must match.
		/// </summary>
		static string ANIMATION_HANDLE = "ANIMATION_CONNECT_VIEW";

		DordarioImage mConnectImage;
		BoxView mLineView;

		public AnimConnectGuideViewQXGV3() : base(260d, 97d) { }

		protected override void Initialize()
		{
			this.mConnectImage = new DordarioImage
			{
				Source = "cmn_st_figure_attention_connect",
				Opacity = 0d
			};
			AbsoluteLayout.SetLayoutBounds(this.mConnectImage, new Rectangle(1d, -3d, 53d, 53d));
			this.Children.Add(this.mConnectImage);

			this.mLineView = new BoxView
			{
				BackgroundColor = Color.FromRgb(237, 42, 29)
			};
			AbsoluteLayout.SetLayoutFlags(this.mLineView, AbsoluteLayoutFlags.None);
			// The line starts with zero size until StartAnimation sets its bounds.
			AbsoluteLayout.SetLayoutBounds(this.mLineView, new Rectangle(0d, 0d, 0d, 0d));
			this.Children.Add(this.mLineView);
		}

		public override void StartAnimation(View aBalloon)
		{
			var anim = new Animation();

			AnimUtils.AddAnimation(anim, v =>
			{
				AbsoluteLayout.SetLayoutFlags(this.mLineView, AbsoluteLayoutFlags.None);
				// The line stays 1 unit wide at x 27 and grows down from y 21; with v at 0.5 it is
				// 38.5 units tall.
				AbsoluteLayout.SetLayoutBounds(this.mLineView, new Rectangle(27, 21, 1, 77 * v));
			}, 900, 400, 400, 0.1, 1.0, Easing.CubicOut);

			AnimUtils.AddAnimation(anim, v =>
			{
				this.mLineView.Opacity = v;
			}, 900, 400, 400, 0.0, 1.0, Easing.Linear);

			AnimUtils.AddAnimation(anim, v =>
			{
				this.mConnectImage.Scale = v;
			}, 900, 200, 200, 0.5, 1.0, Easing.CubicOut);

			AnimUtils.AddAnimation(anim, v =>
			{
				this.mConnectImage.Opacity = v;
			}, 900, 300, 700, 0.0, 1.0, Easing.Linear);

			if (aBalloon != null)
			{
				// The balloon is hidden before the commit so it stays invisible until its fade
				// runs.
				aBalloon.Opacity = 0;
				AnimUtils.AddAnimation(anim, v =>
				{
					aBalloon.Opacity = v;
				}, 900, 600, 400, 0, 1.0, Easing.Linear);
			}

			// Runs every tween over 900 ms, with a frame every 20 ms.
			anim.Commit(this, AnimConnectGuideViewQXGV3.ANIMATION_HANDLE,
						20, 900);
		}

		public override void AbortAnimation()
		{
			this.AbortAnimation(AnimConnectGuideViewQXGV3.ANIMATION_HANDLE);
		}
	}
}
