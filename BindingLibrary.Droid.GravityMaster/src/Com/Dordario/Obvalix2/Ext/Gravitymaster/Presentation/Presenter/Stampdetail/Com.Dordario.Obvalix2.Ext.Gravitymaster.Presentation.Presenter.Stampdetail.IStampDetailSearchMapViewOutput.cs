/*
 * Declares the managed form of a Java interface with four callbacks: an error Throwable, a step
 * before a search runs, a search result made of a flag and a string, and a list of locator
 * suggestions. It also declares an invoker that lets managed code call any Java object
 * implementing the interface. The invoker checks the handle against the interface, holds a global
 * reference to the object's concrete class, and caches each method ID after its first lookup. The
 * public invoker methods turn managed arguments into JNI values, creating and freeing local
 * references for strings and lists. The static n_ methods do the reverse for calls arriving from
 * Java.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='StampDetailSearchMapViewOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/StampDetailSearchMapViewOutput", DoNotGenerateAcw=true)]
	public interface IStampDetailSearchMapViewOutput : global::Android.Runtime.IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='StampDetailSearchMapViewOutput']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onError", "(Ljava/lang/Throwable;)V", "GetOnError_Ljava_lang_Throwable_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutputInvoker, BindingLibrary.Droid.GravityMaster, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
		void OnError (global::Java.Lang.Throwable p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='StampDetailSearchMapViewOutput']/method[@name='searchPreEcecute' and count(parameter)=0]"
		[Register ("searchPreEcecute", "()V", "GetSearchPreEcecuteHandler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutputInvoker, BindingLibrary.Droid.GravityMaster, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
		void SearchPreEcecute ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='StampDetailSearchMapViewOutput']/method[@name='searchResult' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[Register ("searchResult", "(ZLjava/lang/String;)V", "GetSearchResult_ZLjava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutputInvoker, BindingLibrary.Droid.GravityMaster, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
		void SearchResult (bool p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='StampDetailSearchMapViewOutput']/method[@name='setLocatorSuggestionResults' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("setLocatorSuggestionResults", "(Ljava/util/List;)V", "GetSetLocatorSuggestionResults_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutputInvoker, BindingLibrary.Droid.GravityMaster, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
		void SetLocatorSuggestionResults (global::System.Collections.IList p0);

	}

	/// <summary>
	/// Wraps a Java object implementing this interface that reaches managed code without a managed
	/// peer. It holds no state beyond class_ref and the cached method IDs.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/StampDetailSearchMapViewOutput", DoNotGenerateAcw=true)]
	internal class IStampDetailSearchMapViewOutputInvoker : global::Java.Lang.Object, IStampDetailSearchMapViewOutput
	{
		/// <summary>
		/// Bound to the interface name, so Validate tests against the interface rather than any
		/// implementing class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/StampDetailSearchMapViewOutput", typeof (IStampDetailSearchMapViewOutputInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the wrapped object's concrete class, which the constructor sets only after
		/// Validate has passed.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		/// <summary>
		/// Turns a raw handle into an IStampDetailSearchMapViewOutput, reusing a registered managed
		/// peer where the runtime has one.
		/// </summary>
		public static IStampDetailSearchMapViewOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IStampDetailSearchMapViewOutput> (handle, transfer);
		}

		/// <summary>
		/// Called from the constructor initializer, before the base class takes the handle. A
		/// handle whose object is not an instance of the interface throws InvalidCastException with
		/// the object's actual Java class name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail.StampDetailSearchMapViewOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the global class reference this invoker owns and zeroes it, so a repeated
			// Dispose skips the delete; the base class then releases the object handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IStampDetailSearchMapViewOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class arrives as a local reference and is kept as a global one, because later
			// calls use it from other JNI frames to look up method IDs.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onError_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of OnError; the delegate is built on first request and
		/// reused from cb_onError_Ljava_lang_Throwable_.
		/// </summary>
		static Delegate GetOnError_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onError_Ljava_lang_Throwable_ == null)
				cb_onError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Ljava_lang_Throwable_);
			return cb_onError_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Wraps the incoming Throwable without taking ownership of its reference and passes it to
		/// the managed implementation's OnError.
		/// </summary>
		static void n_OnError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-invoker cache of the Java method ID; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_onError_Ljava_lang_Throwable_;
		public unsafe void OnError (global::Java.Lang.Throwable p0)
		{
			if (id_onError_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_onError_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onError", "(Ljava/lang/Throwable;)V");
			JValue* __args = stackalloc JValue [1];
			// The Throwable is passed by its own handle, so no local reference is created for it.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onError_Ljava_lang_Throwable_, __args);
		}

		static Delegate cb_searchPreEcecute;
#pragma warning disable 0169
		static Delegate GetSearchPreEcecuteHandler ()
		{
			if (cb_searchPreEcecute == null)
				cb_searchPreEcecute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SearchPreEcecute);
			return cb_searchPreEcecute;
		}

		/// <summary>
		/// Java passes nothing beyond the environment and this pointer. The managed peer is looked
		/// up and SearchPreEcecute is called on it.
		/// </summary>
		static void n_SearchPreEcecute (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SearchPreEcecute ();
		}
#pragma warning restore 0169

		IntPtr id_searchPreEcecute;
		public void SearchPreEcecute ()
		{
			// The method ID is resolved once on the concrete class, and later calls only make the
			// JNI invocation.
			if (id_searchPreEcecute == IntPtr.Zero)
				id_searchPreEcecute = JNIEnv.GetMethodID (class_ref, "searchPreEcecute", "()V");
			JNIEnv.CallVoidMethod (Handle, id_searchPreEcecute);
		}

		static Delegate cb_searchResult_ZLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSearchResult_ZLjava_lang_String_Handler ()
		{
			if (cb_searchResult_ZLjava_lang_String_ == null)
				cb_searchResult_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_SearchResult_ZLjava_lang_String_);
			return cb_searchResult_ZLjava_lang_String_;
		}

		/// <summary>
		/// The flag arrives as an already converted JNI boolean. The string is copied into a
		/// managed string without taking ownership of native_p1.
		/// </summary>
		static void n_SearchResult_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SearchResult (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_searchResult_ZLjava_lang_String_;
		public unsafe void SearchResult (bool p0, string p1)
		{
			if (id_searchResult_ZLjava_lang_String_ == IntPtr.Zero)
				id_searchResult_ZLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "searchResult", "(ZLjava/lang/String;)V");
			// NewString makes a local reference for p1. It is deleted after the call so that
			// repeated calls do not fill the JNI local reference table.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			// Arguments follow the (ZLjava/lang/String;)V order: the flag first, then the string
			// handle.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_searchResult_ZLjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_setLocatorSuggestionResults_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of SetLocatorSuggestionResults; the delegate is created
		/// once and cached.
		/// </summary>
		static Delegate GetSetLocatorSuggestionResults_Ljava_util_List_Handler ()
		{
			if (cb_setLocatorSuggestionResults_Ljava_util_List_ == null)
				cb_setLocatorSuggestionResults_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLocatorSuggestionResults_Ljava_util_List_);
			return cb_setLocatorSuggestionResults_Ljava_util_List_;
		}

		/// <summary>
		/// FromJniHandle wraps the incoming java.util.List as a managed IList without taking
		/// ownership of native_p0.
		/// </summary>
		static void n_SetLocatorSuggestionResults_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.IList p0 = global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLocatorSuggestionResults (p0);
		}
#pragma warning restore 0169

		IntPtr id_setLocatorSuggestionResults_Ljava_util_List_;
		public unsafe void SetLocatorSuggestionResults (global::System.Collections.IList p0)
		{
			if (id_setLocatorSuggestionResults_Ljava_util_List_ == IntPtr.Zero)
				id_setLocatorSuggestionResults_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setLocatorSuggestionResults", "(Ljava/util/List;)V");
			// ToLocalJniHandle turns the managed list into a local java.util.List reference for
			// this call. That reference is deleted right after the Java method returns.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_setLocatorSuggestionResults_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
