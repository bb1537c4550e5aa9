/*
 * Wraps a Java class whose public surface here is a no-argument constructor and one static int
 * setting, UnitSettingType. Reading and writing that setting call a static Java getter and setter,
 * so the value lives on the Java side and needs no instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase
{
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/UnitSettingUseCase", DoNotGenerateAcw=true)]
	public class UnitSettingUseCase : global::Java.Lang.Object {
		/// <summary>
		/// Shared per-type table that looks up the Java class and its methods by "name.signature"
		/// keys.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/UnitSettingUseCase", typeof (UnitSettingUseCase));

		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected UnitSettingUseCase (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='UnitSettingUseCase']/constructor[@name='UnitSettingUseCase' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe UnitSettingUseCase () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java side already made this object and is only attaching its
			// managed peer.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				// The no-argument signature ()V takes no argument array, so null is passed.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The property is static, so the value is read from and written to the Java class itself,
		/// not an instance; the getter calls getUnitSettingType and the setter calls
		/// setUnitSettingType.
		/// </summary>
		public static unsafe int UnitSettingType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='UnitSettingUseCase']/method[@name='getUnitSettingType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getUnitSettingType", "()I", "")]
			get {
				const string __id = "getUnitSettingType.()I";
				try {
					var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='UnitSettingUseCase']/method[@name='setUnitSettingType' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setUnitSettingType", "(I)V", "")]
			set {
				const string __id = "setUnitSettingType.(I)V";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// The assigned value is passed to the static Java setter as a single JNI int.
					__args [0] = new global::Java.Interop.JniArgumentValue (value);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				}
			}
		}
	}
}
