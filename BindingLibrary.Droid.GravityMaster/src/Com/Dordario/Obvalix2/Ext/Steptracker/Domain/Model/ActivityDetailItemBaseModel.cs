/*
 * Wraps a Java base item model whose one exposed value is the int from getType. The day-graph and
 * hour-graph item models extend it. Unlike those subclasses, it has a public constructor that
 * creates a new Java object from one int argument. Its other members find the Java class or
 * forward Type to Java, with a callback path so that a managed subclass can override Type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemBaseModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemBaseModel", DoNotGenerateAcw=true)]
	public class ActivityDetailItemBaseModel : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for the Java base item class. Subclasses keep their own tables but still
		/// reach Type through this one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/model/ActivityDetailItemBaseModel", typeof (ActivityDetailItemBaseModel));

		internal static new IntPtr class_ref {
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
		/// Wraps a Java object that already exists. Subclasses chain to it from their own wrapping
		/// constructors.
		/// </summary>
		protected ActivityDetailItemBaseModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemBaseModel']/constructor[@name='ActivityDetailItemBaseModel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe ActivityDetailItemBaseModel (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, for example when Java
			// itself constructed a managed subclass. Building a second one would leave two Java
			// objects behind one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// (I)V means one int argument and no result, the JNI form for constructor signatures.
			const string __id = "(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Passing GetType() lets a managed subclass get an instance of its own Java class
				// rather than the base class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle is attached between the start and finish steps, so the managed peer
				// is already registered before the Java constructor body in the second step can
				// call back into it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetType);
			return cb_getType;
		}

		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDetailItemBaseModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Type;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='ActivityDetailItemBaseModel']/method[@name='getType' and count(parameter)=0]"
		public virtual unsafe int Type {
			[Register ("getType", "()I", "GetGetTypeHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getType.()I", this, null);
				} finally {
				}
			}
		}

	}
}
