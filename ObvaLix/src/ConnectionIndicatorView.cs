/*
 * Shows a 45x45 connection indicator made of two stacked images: a base icon that switches between
 * connected and not-connected, and an overlay shown only while the control is both enabled and
 * connected. Both setters pass that combined condition to ActivateState, so the icons follow
 * whichever flag changed last. StartAnimationIfNecessary runs a 4-second fade in and out of the
 * overlay and restarts itself while mRepeat stays true. StopAnimation clears that flag, aborts the
 * run and leaves the overlay fully opaque.
 */
using Xamarin.Forms;
using BraroVex;
using ObvaLix.Resx;

namespace ObvaLix
{
	/// <summary>
	/// BLE接続ステータス表示ビュー.
	/// </summary>
	class ConnectionIndicatorView : DordarioNavigationBarButton
	{
		private DordarioImage mBase;
		private DordarioImage mBlink;
		private bool mRepeat;
		private bool mIsConnected;
		/// <summary>
		/// 有効、無効を設定、取得.
		/// </summary>
		internal new bool IsEnabled
		{
			set
			{
				// Only a real change re-evaluates the icons, so assigning the same value again
				// leaves them untouched.
				if(value != base.IsEnabled)
				{
					base.IsEnabled = value;
					ActivateState(value && mIsConnected);
				}
			}
			get
			{
				return base.IsEnabled;
			}
		}
		/// <summary>
		/// 接続状態を設定.
		/// </summary>
		internal bool IsConnected
		{
			set
			{
				if(value != mIsConnected)
				{
					mIsConnected = value;
					ActivateState(IsEnabled && mIsConnected);
				}
			}
		}
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public ConnectionIndicatorView()
		{
			this.mBase = new DordarioImage();
			AbsoluteLayout.SetLayoutFlags(mBase, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mBase, new Rectangle(0, 0, 45, 45));
			
			this.mBlink = new DordarioImage();
			this.mBlink.Source = "cmn_cell_icon_watch_connectedanime";
			AbsoluteLayout.SetLayoutFlags(mBlink, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mBlink, new Rectangle(0, 0, 45, 45));
			
			// 自身が持つベースレイアウトに追加してビューを構築
			Children.Add(mBase);
			Children.Add(mBlink);
			this.WidthRequest = 45;
			this.HeightRequest = 45;
			ActivateState(IsEnabled && mIsConnected);
		}
		/// <summary>
		/// 必要に応じて、アニメーションを開始.
		/// </summary>
		internal void StartAnimationIfNecessary()
		{
			// 動作しているアニメーションを強制終了
			this.AbortAnimation("ANIMATION_CONNECT_INDICATOR");
			// Any run under the same name has just been aborted, so a new run starts only while
			// enabled and connected.
			if(IsEnabled && mIsConnected)
			{
				// 再度アニメーションを発火させる
				mRepeat = true;
				Animation animation = new Animation();
				animation.Add(0.0, 0.5, new Animation(v => mBlink.Opacity = v, 0, 1, Easing.Linear));
				animation.Add(0.5, 1.0, new Animation(v => mBlink.Opacity = v, 1, 0, Easing.Linear));
				// The finished callback's bool is true when the run was aborted, so only a normal
				// finish with mRepeat still set calls back in, looping 4000 ms cycles with 16 ms
				// steps.
				animation.Commit(
					this,
					"ANIMATION_CONNECT_INDICATOR",
					16, 4000,
					Easing.Linear,
					(f, b) => { if(mRepeat && !b){ StartAnimationIfNecessary(); } },
					null
				);
			}
		}
		/// <summary>
		/// アニメーション停止.
		/// </summary>
		internal void StopAnimation()
		{
			if(mRepeat)
			{
				mRepeat = false;
				this.AbortAnimation("ANIMATION_CONNECT_INDICATOR");
				mBlink.Opacity = 1.0;
			}
		}

		/// <summary>
		/// 接続しているか否かで表示を切り替える.
		/// </summary>
		private void ActivateState(bool aActive)
		{
			if(aActive)
			{
				mBase.Source = "cmn_cell_icon_watch_connected";
				mBlink.IsVisible = true;
				// Opacity 0 makes the fade start from invisible.
				mBlink.Opacity = 0;
			}
			else
			{
				mBase.Source = "cmn_cell_icon_watch_noconnected";
				mBlink.IsVisible = false;
			}
		}
	}
}
