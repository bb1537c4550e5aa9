/*
 * Maps to the Java annotation butterknife.BindBitmap and carries one int, registered under the
 * Java element name value.
 */
namespace Butterknife {

	// Metadata.xml XPath annotation reference: path="/api/package[@name='butterknife']/annotation[@name='BindBitmap']"
	[global::Android.Runtime.Annotation ("butterknife.BindBitmap")]
	public class BindBitmapAttribute : global::System.Attribute {
		public BindBitmapAttribute ()
		{
		}

		[global::Android.Runtime.Register ("value")]
		public int Value { get; set; }
	}
}
