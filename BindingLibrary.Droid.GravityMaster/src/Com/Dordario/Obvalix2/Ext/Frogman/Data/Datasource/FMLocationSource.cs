/*
 * Wraps a Java class with one overridable instance method, RegistLocationTime, which takes a
 * DivingLogDateList. Calls from C# go out through InvokeVirtualVoidMethod. Calls from Java into a
 * managed subclass that overrides the method come back in through the handler named in the
 * Register attribute. That handler builds a delegate to n_RegistLocationTime once, and the
 * delegate turns the raw JNI handles back into managed objects before calling the virtual method.
 * Both directions share the static _members table and the cached delegate.
 */
using System;
using Android.Runtime;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Webkit;
using Java.Interop;
using Java.Lang;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMLocationSource']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/data/datasource/FMLocationSource", DoNotGenerateAcw=true)]
	public partial class FMLocationSource : global::Java.Lang.Object {
		/// <summary>
		/// Holds the callback delegate for every instance. It stays null until the runtime first
		/// asks the handler for it, and is then reused.
		/// </summary>
		static Delegate cb_registLocationTime_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_;
		#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on RegistLocationTime names this method, and the runtime calls it
		/// to bind the Java method to managed code. The cast to Action&lt;IntPtr, IntPtr,
		/// IntPtr&gt; must match n_RegistLocationTime's JNI environment, this and argument
		/// parameters.
		/// </summary>
		static Delegate GetRegistLocationTime_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_Handler ()
		{
			if (cb_registLocationTime_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_ == null)
				cb_registLocationTime_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegistLocationTime_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_);
			return cb_registLocationTime_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_;
		}

		/// <summary>
		/// Runs when Java invokes registLocationTime on an object whose managed peer overrides it.
		/// </summary>
		static void n_RegistLocationTime_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer is used because the JNI caller still owns these references and the
			// peer must not free them.
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMLocationSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMLocationSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.DivingLogDateList p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.DivingLogDateList> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a subclass override receives the call.
			__this.RegistLocationTime (p0);
		}

#pragma warning restore 0169

		/// <summary>
		/// Caches the class and method IDs that RegistLocationTime looks up by its "name.signature"
		/// key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/data/datasource/FMLocationSource", typeof (FMLocationSource));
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
		/// The runtime uses this to wrap an existing Java object; transfer decides whether the peer
		/// takes ownership of javaReference.
		/// </summary>
		protected FMLocationSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMLocationSource']/constructor[@name='FMLocationSource' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FMLocationSource () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java object that is already attached must not be created a second time.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The peer takes ownership of the new local reference, and the Java no-argument
			// constructor then runs on it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMLocationSource']/method[@name='registLocationTime' and count(parameter)=1 and parameter[1][@lpxtype='com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor$DivingLogDateList']]"
		[Register ("registLocationTime", "(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$DivingLogDateList;)V", "GetRegistLocationTime_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_Handler")]
		public virtual unsafe void RegistLocationTime (global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.DivingLogDateList? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The runtime checks the peer's type against this binding. A managed subclass is
				// called non-virtually here, so an override that calls base reaches the Java code
				// instead of looping back through n_RegistLocationTime.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("registLocationTime.(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$DivingLogDateList;)V", this, __args);
			} finally {
				// Keeps p0 alive until Java returns, because only its handle was passed.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
