/*
 * Mirrors a Java class that holds integer font constants and two static methods. One method takes
 * a Context and an int and returns a Typeface; the other takes a View and an int and returns
 * nothing. Each constant carries a Register attribute naming a Java field. As C# consts their
 * values are compiled into calling code, so editing one here needs callers rebuilt and does not
 * change the Java field. Both methods pass the Android object as its JNI handle, or a null
 * reference when the argument is null. GC.KeepAlive keeps that managed wrapper alive until the
 * call returns. Only a protected handle-wrapping constructor is declared.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/usecase/util/FontUtil", DoNotGenerateAcw=true)]
	public class FontUtil : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='CO2_REGULAR']"
		[Register ("CO2_REGULAR")]
		public const int Co2Regular = (int) 17;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='OSWALD_BOLD']"
		[Register ("OSWALD_BOLD")]
		public const int OswaldBold = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='OSWALD_BOLD_ITALIC']"
		[Register ("OSWALD_BOLD_ITALIC")]
		public const int OswaldBoldItalic = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='OSWALD_DEMI_BOLD']"
		[Register ("OSWALD_DEMI_BOLD")]
		public const int OswaldDemiBold = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='OSWALD_DEMI_BOLD_ITALIC']"
		[Register ("OSWALD_DEMI_BOLD_ITALIC")]
		public const int OswaldDemiBoldItalic = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='OSWALD_EXTRA_LIGHT']"
		[Register ("OSWALD_EXTRA_LIGHT")]
		public const int OswaldExtraLight = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='OSWALD_EXTRA_LIGHT_ITALIC']"
		[Register ("OSWALD_EXTRA_LIGHT_ITALIC")]
		public const int OswaldExtraLightItalic = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='OSWALD_HEAVY']"
		[Register ("OSWALD_HEAVY")]
		public const int OswaldHeavy = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='OSWALD_HEAVY_ITALIC']"
		[Register ("OSWALD_HEAVY_ITALIC")]
		public const int OswaldHeavyItalic = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='OSWALD_LIGHT']"
		[Register ("OSWALD_LIGHT")]
		public const int OswaldLight = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='OSWALD_LIGHT_ITALIC']"
		[Register ("OSWALD_LIGHT_ITALIC")]
		public const int OswaldLightItalic = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='OSWALD_MEDIUM']"
		[Register ("OSWALD_MEDIUM")]
		public const int OswaldMedium = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='OSWALD_MEDIUM_ITALIC']"
		[Register ("OSWALD_MEDIUM_ITALIC")]
		public const int OswaldMediumItalic = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='OSWALD_REGULAR']"
		[Register ("OSWALD_REGULAR")]
		public const int OswaldRegular = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='OSWALD_REGULAR_ITALIC']"
		[Register ("OSWALD_REGULAR_ITALIC")]
		public const int OswaldRegularItalic = (int) 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='OSWALD_STENCIL']"
		[Register ("OSWALD_STENCIL")]
		public const int OswaldStencil = (int) 14;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='ROBOTO_MEDIUM']"
		[Register ("ROBOTO_MEDIUM")]
		public const int RobotoMedium = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/field[@name='ROBOTO_REGULAR']"
		[Register ("ROBOTO_REGULAR")]
		public const int RobotoRegular = (int) 15;

		/// <summary>
		/// Only the two static methods use this table; reading the consts involves no JNI lookup at
		/// all.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/usecase/util/FontUtil", typeof (FontUtil));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor, and it is protected: managed code can wrap an existing Java
		/// instance but cannot create a new one, and the static methods need no instance.
		/// </summary>
		protected FontUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/method[@name='getFont' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("getFont", "(Landroid/content/Context;I)Landroid/graphics/Typeface;", "")]
		public static unsafe global::Android.Graphics.Typeface GetFont (global::Android.Content.Context p0, int p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Context becomes a zero JNI handle instead of a NullReferenceException
				// here. The cast reaches the Handle property defined on Java.Lang.Object.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// (Landroid/content/Context;I) takes the Context first and the int second,
				// matching slots 0 and 1.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getFont.(Landroid/content/Context;I)Landroid/graphics/Typeface;", __args);
				// GetObject wraps the returned Typeface reference as a managed Typeface and takes
				// ownership of that local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the raw handle was copied into the argument array. Without KeepAlive the
				// Context wrapper could be collected, and its reference released, while Java is
				// still using the handle.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='FontUtil']/method[@name='setFont' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='int']]"
		[Register ("setFont", "(Landroid/view/View;I)V", "")]
		public static unsafe void SetFont (global::Android.Views.View p0, int p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Same rule as GetFont: a null View is passed as a zero handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// The V return in the signature means there is no result to wrap and no returned
				// reference to release.
				_members.StaticMethods.InvokeVoidMethod ("setFont.(Landroid/view/View;I)V", __args);
			} finally {
				// Keeps the View wrapper reachable until the void call has returned, for the same
				// reason as in GetFont.
				GC.KeepAlive (p0);
			}
		}
	}
}
