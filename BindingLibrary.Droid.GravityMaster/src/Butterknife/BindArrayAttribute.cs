/*
 * Maps to the Java annotation butterknife.BindArray and carries one int, registered under the Java
 * element name value.
 */
namespace Butterknife {

	// Metadata.xml XPath annotation reference: path="/api/package[@name='butterknife']/annotation[@name='BindArray']"
	[global::Android.Runtime.Annotation ("butterknife.BindArray")]
	public class BindArrayAttribute : global::System.Attribute {
		public BindArrayAttribute ()
		{
		}

		[global::Android.Runtime.Register ("value")]
		public int Value { get; set; }
	}
}
