/*
 * Binds a Java formatter that turns a float plus an AxisBase into a string and reports an integer
 * decimal-digit count.
 */
using Android.Runtime;
using Com.Github.Mikephil.Charting.Components;
using Java.Interop;
namespace Com.Github.Mikephil.Charting.Formatter {

	[Register ("com/github/mikephil/charting/formatter/IAxisValueFormatter", "", "Com.Github.Mikephil.Charting.Formatter.IAxisValueFormatterInvoker")]
	public interface IAxisValueFormatter : IJavaObject {

		int DecimalDigits {
			// The Register attribute sits on the getter because Java exposes this value as the
			// method getDecimalDigits returning int.
			[Register ("getDecimalDigits", "()I", "GetGetDecimalDigitsHandler:Com.Github.Mikephil.Charting.Formatter.IAxisValueFormatterInvoker, BindingLibrary.Droid.GravityMaster")]
			get;
		}

		/// <summary>
		/// The method takes a float and an AxisBase and returns a Java String.
		/// </summary>
		[Register ("getFormattedValue", "(FLcom/github/mikephil/charting/components/AxisBase;)Ljava/lang/String;", "GetGetFormattedValue_FLcom_github_mikephil_charting_components_AxisBase_Handler:Com.Github.Mikephil.Charting.Formatter.IAxisValueFormatterInvoker, BindingLibrary.Droid.GravityMaster")]
		string GetFormattedValue (float p0, AxisBase p1);

	}
}
