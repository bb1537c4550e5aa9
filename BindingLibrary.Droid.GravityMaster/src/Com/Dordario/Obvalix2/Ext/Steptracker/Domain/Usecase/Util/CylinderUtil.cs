/*
 * Wraps a Java helper class that has one static operation on lists of MapCylinderModel, plus a
 * constant mirrored from a Java field. CombineCylinderList turns the managed list into a Java list
 * reference, calls the Java method with that list and the double p1, and returns the resulting
 * ArrayList as a managed IList. It frees the argument reference afterwards.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CylinderUtil']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/usecase/util/CylinderUtil", DoNotGenerateAcw=true)]
	public class CylinderUtil : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CylinderUtil']/field[@name='CYLINDER_MINIMUM_METS']"
		[Register ("CYLINDER_MINIMUM_METS")]
		public const int CylinderMinimumMets = (int) 2;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The runtime calls this to wrap a Java object that already exists; transfer decides who
		/// owns the reference.
		/// </summary>
		protected CylinderUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CylinderUtil']/constructor[@name='CylinderUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CylinderUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when this peer already has a Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
				// The handle is set before FinishCreateInstance, which completes construction on
				// this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='CylinderUtil']/method[@name='combineCylinderList' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='double']]"
		[Register ("combineCylinderList", "(Ljava/util/List;D)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> CombineCylinderList (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> p0, double p1)
		{
			const string __id = "combineCylinderList.(Ljava/util/List;D)Ljava/util/ArrayList;";
			// Produces a JNI local reference for the list, with null giving a null reference; this
			// method owns that reference and deletes it in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The double goes by value, with no conversion.
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The signature declares java.util.ArrayList, but the result is exposed as an
				// IList through a JavaList wrapper that owns the returned reference.
				return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleted on success and failure alike, so repeated calls do not fill the JNI
				// local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the managed list reachable until Java has finished with the reference made
				// from it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// The Java class name here must match the one in the Register attribute, or no method IDs
		/// resolve.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/usecase/util/CylinderUtil", typeof (CylinderUtil));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
