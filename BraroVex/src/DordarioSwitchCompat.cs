using System;
using Xamarin.Forms;

namespace BraroVex
{
	/// <summary>
	/// 拡張ボタンビュー
	/// Androidの同名クラスのように扱えます。
	/// </summary>
	public class DordarioSwitchCompat : Switch
	{
		public static readonly string ThemeKeyTrackOnKey = "DordarioSwitchTrackOnKey";
		public static readonly string ThemeKeyTrackOffKey = "DordarioSwitchTrackOffKey";

		/// <summary>
		/// 画像だけを重ねあわせるために利用する色。
		/// アルファ値を応じて、下地の画像と混ぜ合わせて表示する。
		/// Android版およびiOS版にて実現可能。WindowsPhone版は非対応
		/// </summary>
		public static readonly BindableProperty ColorFilterProperty = BindableProperty.Create(
			"ColorFilter", typeof(Color), typeof(IControlProperty),
			default(Color), BindingMode.TwoWay);

		/// <summary>
		/// These two track colours declare DordarioSwitch as their owner type, while the image
		/// properties declare this class.
		/// </summary>
		public static readonly BindableProperty TrackOnColorProperty = BindableProperty.Create(
			"TrackOnColor", typeof(Color), typeof(DordarioSwitch),
			Color.Red, BindingMode.TwoWay);

		public static readonly BindableProperty TrackOffColorProperty = BindableProperty.Create(
			"TrackOffColor", typeof(Color), typeof(DordarioSwitch),
			Color.Black, BindingMode.TwoWay);

		public static readonly BindableProperty ThumbImageSourceProperty = BindableProperty.Create(
			"ThumbImageSource", typeof(string), typeof(DordarioSwitchCompat),
			null, BindingMode.TwoWay);

		public static readonly BindableProperty TrackImageSourceProperty = BindableProperty.Create(
			"TrackImageSource", typeof(string), typeof(DordarioSwitchCompat),
			null, BindingMode.TwoWay);

		public string ThumbImageSource {
			get {
				return (string)GetValue (ThumbImageSourceProperty);
			}
		}

		public string TrackImageSource {
			get {
				return (string)GetValue (TrackImageSourceProperty);
			}
		}

		public Color TrackOnColor {
			get {
				return (Color)GetValue (TrackOnColorProperty);
			}
		}

		public Color TrackOffColor {
			get {
				return (Color)GetValue (TrackOffColorProperty);
			}
		}

		/// <summary>
		/// This private field hides Switch.Toggled; InvokeToggleEvent sets IsToggled so that handlers
		/// attached through the base event are called.
		/// </summary>
		private EventHandler<ToggledEventArgs> Toggled;
		internal void InvokeToggleEvent(bool toggle) {
			IsToggled = toggle;
			var args = new ToggledEventArgs (toggle);
			if (Toggled != null) {
				Toggled (this, args);
			}
		}
	}
}
