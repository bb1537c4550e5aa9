/*
 * Wraps a Java object that implements the DivingDetailSearchMapViewUseCaseOutput interface, so
 * managed code can call its four callbacks: onError, searchPreEcecute, searchResult and
 * setLocatorSuggestionResults. The constructor first checks the object against the interface. It
 * then holds a global reference to the object's concrete Java class, against which each method
 * looks up its JNI method ID once per instance and caches it in a field. Calls go straight through
 * JNIEnv with those IDs. The static n_ handlers serve the opposite direction, turning raw handles
 * from Java into managed arguments, and Dispose releases the class reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase {

	/// <summary>
	/// <para>ダイビング記録詳細マップ検索ビジネスロジックのインターフェースです。</para>
	/// </summary>
	/// <java-name>
	/// com/dordario/obvalix2/ext/frogman/domain/usecase/DivingDetailSearchMapViewUseCaseOutput
	/// </java-name>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/usecase/DivingDetailSearchMapViewUseCaseOutput", DoNotGenerateAcw=true)]
	internal class IDivingDetailSearchMapViewUseCaseOutputInvoker : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutput {

		/// <summary>
		/// Peer table for the interface type itself; java_class_ref below reads the interface class
		/// from it, and only Validate uses that for the type check.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/domain/usecase/DivingDetailSearchMapViewUseCaseOutput", typeof (IDivingDetailSearchMapViewUseCaseOutputInvoker));

		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Unlike java_class_ref, this is the concrete class of the wrapped object.
		/// </summary>
		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Global reference to the wrapped object's concrete class. The constructor sets it,
		/// Dispose clears it, and every method ID lookup below depends on it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for handle; transfer decides whether the reference is taken
		/// over or borrowed.
		/// </summary>
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutput> (handle, transfer)!;
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so an object that does not implement
		/// the interface is rejected with an InvalidCastException naming its actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.frogman.domain.usecase.DivingDetailSearchMapViewUseCaseOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global class reference and zeroes the field, so a repeated Dispose does
			// not delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDivingDetailSearchMapViewUseCaseOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, which is promoted to a global one so it
			// stays valid beyond the current JNI frame; the local copy is then deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached callback delegates like this one let Java calls on a managed implementation reach
		/// OnError; each is created on first request.
		/// </summary>
		static Delegate cb_onError_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetOnError_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onError_Ljava_lang_Throwable_ == null)
				cb_onError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Ljava_lang_Throwable_);
			return cb_onError_Ljava_lang_Throwable_;
		}

		static void n_OnError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The receiver and the Throwable are looked up as managed objects without taking
			// ownership of Java's references.
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs start as zero, are resolved against class_ref on first use, and are cached
		/// per instance.
		/// </summary>
		IntPtr id_onError_Ljava_lang_Throwable_;
		public unsafe void OnError (global::Java.Lang.Throwable p0)
		{
			if (id_onError_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_onError_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onError", "(Ljava/lang/Throwable;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
			// CallVoidMethod dispatches virtually on the Java object, so the concrete class's
			// implementation runs.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_Ljava_lang_Throwable_, __args);
		}

		static Delegate cb_searchPreEcecute;
#pragma warning disable 0169
		static Delegate GetSearchPreEcecuteHandler ()
		{
			if (cb_searchPreEcecute == null)
				cb_searchPreEcecute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SearchPreEcecute);
			return cb_searchPreEcecute;
		}

		static void n_SearchPreEcecute (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SearchPreEcecute ();
		}
#pragma warning restore 0169

		IntPtr id_searchPreEcecute;
		public void SearchPreEcecute ()
		{
			if (id_searchPreEcecute == IntPtr.Zero)
				id_searchPreEcecute = JNIEnv.GetMethodID (class_ref, "searchPreEcecute", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_searchPreEcecute);
		}

		static Delegate cb_searchResult_ZLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSearchResult_ZLjava_lang_String_Handler ()
		{
			if (cb_searchResult_ZLjava_lang_String_ == null)
				cb_searchResult_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_SearchResult_ZLjava_lang_String_);
			return cb_searchResult_ZLjava_lang_String_;
		}

		static void n_SearchResult_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is read into a managed string, while the boolean arrives as a plain
			// value.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.SearchResult (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_searchResult_ZLjava_lang_String_;
		public unsafe void SearchResult (bool p0, string? p1)
		{
			if (id_searchResult_ZLjava_lang_String_ == IntPtr.Zero)
				id_searchResult_ZLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "searchResult", "(ZLjava/lang/String;)V");
			// A local Java string is made for p1 and deleted right after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_searchResult_ZLjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_setLocatorSuggestionResults_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetLocatorSuggestionResults_Ljava_util_List_Handler ()
		{
			if (cb_setLocatorSuggestionResults_Ljava_util_List_ == null)
				cb_setLocatorSuggestionResults_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLocatorSuggestionResults_Ljava_util_List_);
			return cb_setLocatorSuggestionResults_Ljava_util_List_;
		}

		static void n_SetLocatorSuggestionResults_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java list is exposed as a non-generic IList over the borrowed reference.
			global::System.Collections.IList p0 = global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetLocatorSuggestionResults (p0);
		}
#pragma warning restore 0169

		IntPtr id_setLocatorSuggestionResults_Ljava_util_List_;
		public unsafe void SetLocatorSuggestionResults (global::System.Collections.IList? p0)
		{
			if (id_setLocatorSuggestionResults_Ljava_util_List_ == IntPtr.Zero)
				id_setLocatorSuggestionResults_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setLocatorSuggestionResults", "(Ljava/util/List;)V");
			// The managed list becomes a local Java list reference for this call and is deleted
			// after it.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setLocatorSuggestionResults_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
