using System;
using Xamarin.Forms;
namespace BraroVex
{
	/// <summary>
	/// Enable to set down keyboard style for iOS and ActionBar for Android.
	/// </summary>
	public class DordarioKeyboardEntry : DordarioEntry
	{

		public event OnChangeEntryHandler OnChangeEntry;
		/// <summary>
		/// Called when toggled the native control events.
		/// </summary>
		/// <param name="entry">The native control.</param>
		public delegate void OnChangeEntryHandler(object entry);

		/// <summary>
		/// キーボードEntryで発生するイベントを通知
		/// </summary>
		public void ChangeEntry() {
			// The event is raised only when a handler is attached, and it passes the platform
			// control object rather than this entry.
			if (OnChangeEntry != null) {
				OnChangeEntry (NativeControl);
			}
		}

		/// <summary>
		/// NativeControlProperty of the BindableProperty.
		/// Platform source of this control. This value is Object Type.
		/// </summary>
		public static readonly BindableProperty NativeControlProperty = BindableProperty.Create(
			"NativeControl", typeof(object), typeof(DordarioKeyboardEntry),
			null, BindingMode.TwoWay);

		public object NativeControl {
			get {
				return GetValue (NativeControlProperty);
			}
			set {
				SetValue (NativeControlProperty, value);
			}
		}

		/// <summary>
		/// Default 0; MaxTextLength is write-only here, so the value is read back through the
		/// BindableProperty.
		/// </summary>
		public static readonly BindableProperty MaxTextLengthProperty = BindableProperty.Create(
			"MaxTextLength", typeof(int), typeof(DordarioKeyboardEntry),
			0, BindingMode.TwoWay);

		public int MaxTextLength {
			set {
				SetValue (MaxTextLengthProperty, value);
			}
		}
	}
}
