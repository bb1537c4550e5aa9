/*
 * Wraps two Java fragment classes for C#: BaseResultSearchListFragment derives from
 * BaseSearchListFragment, which derives from the Android Fragment. C# calls marshal their
 * arguments into JNI values and invoke the Java methods through each class's static _members
 * table. Java calls to the overridable methods come back through the static n_ callbacks, which
 * the runtime finds through the handler getter named in each Register attribute; these rebuild the
 * managed peers and call the virtual methods, so managed overrides run. The constants copy Java
 * field values into C#. Because they are const, the values are compiled into the code that uses
 * them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Search {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseResultSearchListFragment']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/search/BaseResultSearchListFragment", DoNotGenerateAcw=true)]
	public class BaseResultSearchListFragment : global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Search.BaseSearchListFragment {
		/// <summary>
		/// One lazily created marshaling delegate for each overridable Java method. Each is filled
		/// by its Get...Handler on first request and reused after that.
		/// </summary>
		static Delegate cb_loadData;
		static Delegate cb_setResultText;
		static Delegate cb_setSearchParams;
	// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseResultSearchListFragment']/field[@name='ARG_PARAM1']"
		[Register ("ARG_PARAM1")]
		public const string ArgParam1 = (string) "query";
	// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseResultSearchListFragment']/field[@name='ARG_PARAM2']"
		[Register ("ARG_PARAM2")]
		public const string ArgParam2 = (string) "startDate";
	// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseResultSearchListFragment']/field[@name='ARG_PARAM3']"
		[Register ("ARG_PARAM3")]
		public const string ArgParam3 = (string) "endDate";
	// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseResultSearchListFragment']/field[@name='ARG_PARAM4']"
		[Register ("ARG_PARAM4")]
		public const string ArgParam4 = (string) "type";

		/// <summary>
		/// JNI handle of the Java class, looked up through _members, for use within this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which exact class this
		/// wrapper binds, so calls on an instance of a managed subclass can be told apart from
		/// calls on this type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer decides whether this peer takes ownership of
		/// javaReference.
		/// </summary>
		protected BaseResultSearchListFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseResultSearchListFragment']/constructor[@name='BaseResultSearchListFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BaseResultSearchListFragment ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when a Java object is already attached, as happens when Java
			// constructs the object and the runtime activates this managed peer.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance allocates a Java object of the class bound to GetType(), so a
			// managed subclass gets its own Java class. SetHandle adopts the returned local
			// reference, and only then can FinishCreateInstance run the Java constructor on this
			// peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate GetLoadDataHandler ()
		{
			if (cb_loadData == null)
				cb_loadData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadData);
			return cb_loadData;
		}

		/// <summary>
		/// Entry point from Java when loadData runs on an object whose managed type overrides
		/// LoadData. It recovers the managed peer without taking ownership of the incoming
		/// reference and calls the virtual method, so the override runs.
		/// </summary>
		static void n_LoadData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Search.BaseResultSearchListFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LoadData ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseResultSearchListFragment']/method[@name='loadData' and count(parameter)=0]"
		[Register ("loadData", "()V", "GetLoadDataHandler")]
		protected virtual unsafe void LoadData ()
		{
			// There are no arguments, so null is passed. When the peer's type is a managed
			// subclass, the member table makes a non-virtual call to this class's Java method, so
			// a base call from an override does not come back into the override.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseResultSearchListFragment']/method[@name='putQueryBundle' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
		[Register ("putQueryBundle", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "")]
		protected static unsafe global::Android.OS.Bundle? PutQueryBundle (string? p0, string? p1, string? p2, int p3)
		{
			// Each string becomes a new JNI local reference, and a null string becomes a null Java
			// reference. All three must be released in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// The int crosses unchanged as a Java int, so it needs no cleanup.
				__args [3] = new JniArgumentValue (p3);
				// This is a static Java method, so the call goes through StaticMethods and passes
				// no instance.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("putQueryBundle.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", __args);
				// TransferLocalRef gives the returned Bundle wrapper ownership of the result's
				// local reference; a null result yields null.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the three string references never take
				// up local reference slots after the method returns.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate GetSetResultTextHandler ()
		{
			if (cb_setResultText == null)
				cb_setResultText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetResultText);
			return cb_setResultText;
		}

		/// <summary>
		/// Same routing as n_LoadData, but for setResultText.
		/// </summary>
		static void n_SetResultText (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Search.BaseResultSearchListFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetResultText ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseResultSearchListFragment']/method[@name='setResultText' and count(parameter)=0]"
		[Register ("setResultText", "()V", "GetSetResultTextHandler")]
		protected virtual unsafe void SetResultText ()
		{
			// Same virtual or non-virtual choice as LoadData, with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setResultText.()V", this, null);
		}

		static Delegate GetSetSearchParamsHandler ()
		{
			if (cb_setSearchParams == null)
				cb_setSearchParams = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetSearchParams);
			return cb_setSearchParams;
		}

		/// <summary>
		/// Same routing as n_LoadData, but for setSearchParams.
		/// </summary>
		static void n_SetSearchParams (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Search.BaseResultSearchListFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSearchParams ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseResultSearchListFragment']/method[@name='setSearchParams' and count(parameter)=0]"
		[Register ("setSearchParams", "()V", "GetSetSearchParamsHandler")]
		protected virtual unsafe void SetSearchParams ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setSearchParams.()V", this, null);
		}

		/// <summary>
		/// Ties this wrapper to its Java class by JNI name; every member lookup in this class goes
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/search/BaseResultSearchListFragment", typeof (BaseResultSearchListFragment));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseSearchListFragment']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/search/BaseSearchListFragment", DoNotGenerateAcw=true)]
	public class BaseSearchListFragment : global::Android.App.Fragment {
		/// <summary>
		/// Marshaling delegate for killKeyboard, created on first request and reused after that.
		/// </summary>
		static Delegate cb_killKeyboard_Landroid_view_View_;
	// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseSearchListFragment']/field[@name='TYPE_DAY']"
		[Register ("TYPE_DAY")]
		public const int TypeDay = (int) 3;
	// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseSearchListFragment']/field[@name='TYPE_MONTH']"
		[Register ("TYPE_MONTH")]
		public const int TypeMonth = (int) 2;
	// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseSearchListFragment']/field[@name='TYPE_WORDS']"
		[Register ("TYPE_WORDS")]
		public const int TypeWords = (int) 0;
	// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseSearchListFragment']/field[@name='TYPE_YEAR']"
		[Register ("TYPE_YEAR")]
		public const int TypeYear = (int) 1;

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class and managed type this wrapper binds,
		/// for the same dispatch choice as in the derived class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BaseSearchListFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseSearchListFragment']/constructor[@name='BaseSearchListFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BaseSearchListFragment ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, so none is created here.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate GetKillKeyboard_Landroid_view_View_Handler ()
		{
			if (cb_killKeyboard_Landroid_view_View_ == null)
				cb_killKeyboard_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_KillKeyboard_Landroid_view_View_);
			return cb_killKeyboard_Landroid_view_View_;
		}

		static void n_KillKeyboard_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Wraps the Java-side this and the view without taking ownership of them, then calls
			// the virtual KillKeyboard so a managed override runs.
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Search.BaseSearchListFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.KillKeyboard (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.search']/class[@name='BaseSearchListFragment']/method[@name='killKeyboard' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("killKeyboard", "(Landroid/view/View;)V", "GetKillKeyboard_Landroid_view_View_Handler")]
		public virtual unsafe void KillKeyboard (global::Android.Views.View? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view goes across as a null Java reference; otherwise the view's existing
				// handle is passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("killKeyboard.(Landroid/view/View;)V", this, __args);
			} finally {
				// Keeps p0 alive until the JNI call has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/search/BaseSearchListFragment", typeof (BaseSearchListFragment));
	}
}
