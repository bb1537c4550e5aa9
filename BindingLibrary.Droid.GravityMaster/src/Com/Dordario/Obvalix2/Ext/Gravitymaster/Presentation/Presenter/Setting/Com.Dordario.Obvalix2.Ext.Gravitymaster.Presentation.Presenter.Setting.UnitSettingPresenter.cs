/*
 * Wraps a Java presenter class with a no-argument constructor and a static int setting that is
 * read and written through Java static methods. The constructor builds the Java instance in two
 * JNI steps unless a handle already exists. The static property needs no instance and goes through
 * _members.StaticMethods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Setting
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.setting']/class[@name='UnitSettingPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/setting/UnitSettingPresenter", DoNotGenerateAcw=true)]
	public class UnitSettingPresenter : global::Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/setting/UnitSettingPresenter", typeof (UnitSettingPresenter));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected UnitSettingPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.setting']/class[@name='UnitSettingPresenter']/constructor[@name='UnitSettingPresenter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UnitSettingPresenter ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Java allocation is skipped when the Java side already created this object and is
			// activating the managed peer.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Each get and each set is a separate JNI call to the Java static getter or setter.
		/// Nothing is cached on the managed side, so a read returns whatever the Java state holds
		/// at that moment.
		/// </summary>
		public static unsafe int UnitSettingType {
			[Register ("getUnitSettingType", "()I", "")]
			get {
				return _members.StaticMethods.InvokeInt32Method ("getUnitSettingType.()I", null);
			}
			[Register ("setUnitSettingType", "(I)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod ("setUnitSettingType.(I)V", __args);
			}
		}
	}
}
