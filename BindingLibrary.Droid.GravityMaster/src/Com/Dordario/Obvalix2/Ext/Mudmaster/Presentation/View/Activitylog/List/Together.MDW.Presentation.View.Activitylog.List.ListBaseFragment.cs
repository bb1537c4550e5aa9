/*
 * Wraps a Java fragment class so managed code can create it and pass it to Android fragment APIs;
 * it adds no callable methods of its own. The class_ref handle, the threshold properties and the
 * constructor all resolve against the static _members table. NoActivityDataFragment and
 * NoSpotDataFragment derive from this wrapper.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Activitylog.List
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.activitylog.list']/class[@name='ListBaseFragment']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/presentation/view/activitylog/list/ListBaseFragment", DoNotGenerateAcw=true)]
	public class ListBaseFragment : global::Android.App.Fragment {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Subclasses replace this table with their own, so instance calls look up methods on the
		/// most-derived Java class.
		/// </summary>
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
		/// The runtime uses this constructor to wrap a Java object that already exists, rather than
		/// create a new one.
		/// </summary>
		protected ListBaseFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.activitylog.list']/class[@name='ListBaseFragment']/constructor[@name='ListBaseFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ListBaseFragment ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a subclass constructor or the runtime has already bound a
			// Java object, so this constructor must not create another.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance allocates the Java object for the runtime type, which may be a
			// managed subclass. SetHandle must bind it before FinishCreateInstance runs the Java
			// constructor, so callbacks made during that constructor find this wrapper.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/presentation/view/activitylog/list/ListBaseFragment", typeof (ListBaseFragment));
	}
}
