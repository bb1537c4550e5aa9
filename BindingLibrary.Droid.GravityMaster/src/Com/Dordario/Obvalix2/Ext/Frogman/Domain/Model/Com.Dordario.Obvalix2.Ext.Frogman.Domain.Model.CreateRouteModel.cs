/*
 * Wraps a Java model object so .NET code can build it from an int, read and write its Location
 * start point and its int step, and call its canEqual check. Each of these calls is looked up by
 * JNI name and signature in the shared static _members table. Calls from Java back into .NET take
 * the other path: each static Get...Handler method, named in a Register attribute, builds and
 * caches one delegate. The matching n_ method then finds the managed peer for the Java object and
 * forwards to the virtual property or method, so a managed override handles it. References that
 * Java passes in stay owned by Java, hence DoNotTransfer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='CreateRouteModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/model/CreateRouteModel", DoNotGenerateAcw=true)]
	public class CreateRouteModel : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class that _members resolved, for code that needs the class
		/// itself rather than an instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, names the Java class and managed type this binding stands for, so
		/// the runtime can tell a managed subclass apart from this class itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes over the
		/// given reference. GetObject uses this path when Java hands back an instance.
		/// </summary>
		protected CreateRouteModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(I)V", "")]
		public unsafe CreateRouteModel (int p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this peer is being made for an existing Java object, and
			// then no second Java instance may be created.
			if (Handle != IntPtr.Zero)
				return;

			// The int goes across as the single JNI argument that the (I)V constructor signature
			// expects.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passing GetType() lets a managed subclass get its own Java type. SetHandle takes
			// ownership of the new local reference and registers the peer before
			// FinishCreateInstance completes construction with the same argument.
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='CreateRouteModel']/method[@name='getInitPoint' and count(parameter)=0]"
		public virtual unsafe global::Android.Locations.Location InitPoint {
			[Register ("getInitPoint", "()Landroid/location/Location;", "GetGetInitPointHandler")]
			get {
				// __id is the key under which _members finds and caches the Java method by name
				// and signature.
				const string __id = "getInitPoint.()Landroid/location/Location;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes over the returned local reference and yields null when Java
				// returns null.
				return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setInitPoint", "(Landroid/location/Location;)V", "GetSetInitPoint_Landroid_location_Location_Handler")]
			set {
				const string __id = "setInitPoint.(Landroid/location/Location;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value goes to Java as a null reference.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Only the raw handle is passed, so KeepAlive holds value reachable until the
					// Java call has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='CreateRouteModel']/method[@name='getStep' and count(parameter)=0]"
		public virtual unsafe int Step {
			[Register ("getStep", "()I", "GetGetStepHandler")]
			get {
				const string __id = "getStep.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setStep", "(I)V", "GetSetStep_IHandler")]
			set {
				const string __id = "setStep.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='CreateRouteModel']/method[@name='canEqual' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
		public virtual unsafe bool CanEqual (global::Java.Lang.Object? p0)
		{
			const string __id = "canEqual.(Ljava/lang/Object;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate for Java calls to getInitPoint, created on first request and reused after that.
		/// </summary>
		static Delegate? cb_getInitPoint;
#pragma warning disable 0169
		static Delegate GetGetInitPointHandler ()
		{
			// No lock guards this check, so concurrent first calls may each build a delegate; the
			// last one stored is kept.
			if (cb_getInitPoint == null)
				cb_getInitPoint = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInitPoint);
			return cb_getInitPoint;
		}

		static IntPtr n_GetInitPoint (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.CreateRouteModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the Location, or zero when the
			// property is null.
			return JNIEnv.ToLocalJniHandle (__this.InitPoint);
		}
#pragma warning restore 0169

		static Delegate? cb_setInitPoint_Landroid_location_Location_;
#pragma warning disable 0169
		static Delegate GetSetInitPoint_Landroid_location_Location_Handler ()
		{
			if (cb_setInitPoint_Landroid_location_Location_ == null)
				cb_setInitPoint_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInitPoint_Landroid_location_Location_);
			return cb_setInitPoint_Landroid_location_Location_;
		}

		static void n_SetInitPoint_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.CreateRouteModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java keeps ownership of native_p0, so the peer is looked up without taking over the
			// reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.InitPoint = p0;
		}
#pragma warning restore 0169

		static Delegate? cb_getStep;
#pragma warning disable 0169
		static Delegate GetGetStepHandler ()
		{
			if (cb_getStep == null)
				cb_getStep = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStep);
			return cb_getStep;
		}

		static int n_GetStep (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.CreateRouteModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual property, so a managed override decides the int Java
			// receives.
			return __this.Step;
		}
#pragma warning restore 0169

		static Delegate? cb_setStep_I;
#pragma warning disable 0169
		static Delegate GetSetStep_IHandler ()
		{
			if (cb_setStep_I == null)
				cb_setStep_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStep_I);
			return cb_setStep_I;
		}

		static void n_SetStep_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.CreateRouteModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Step = p0;
		}
#pragma warning restore 0169

		static Delegate? cb_canEqual_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
		{
			if (cb_canEqual_Ljava_lang_Object_ == null)
				cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanEqual_Ljava_lang_Object_);
			return cb_canEqual_Ljava_lang_Object_;
		}

		static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.CreateRouteModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java argument stays null here, and CanEqual accepts null.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.CanEqual (p0);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// One table per class, keyed by the Java class name and tied to this managed type. Every
		/// member and callback above resolves its Java methods through it, and as a static field it
		/// is built before any constructor runs.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/domain/model/CreateRouteModel", typeof (CreateRouteModel));
	}
}
