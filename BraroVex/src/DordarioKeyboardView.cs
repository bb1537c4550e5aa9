/*
 * A view that stores an arbitrary platform entry object in the two-way NativeEntry property.
 * SetEntry is a shorthand for assigning it.
 */
using Xamarin.Forms;
namespace BraroVex
{
	public class DordarioKeyboardView : View
	{
		public static readonly BindableProperty NativeEntryProperty = BindableProperty.Create(
			"NativeEntry", typeof(object), typeof(DordarioKeyboardView),
			null, BindingMode.TwoWay);

		public object NativeEntry {
			get {
				return GetValue (NativeEntryProperty);
			}
			set {
				SetValue (NativeEntryProperty, value);
			}
		}

		public void SetEntry(object entry){
			NativeEntry = entry;
		}
	}
}
