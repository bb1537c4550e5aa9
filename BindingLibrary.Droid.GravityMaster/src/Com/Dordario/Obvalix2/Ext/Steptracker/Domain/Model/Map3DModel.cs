/*
 * Lets managed code create, read and write a Java Map3DModel object over JNI; the Java class
 * implements java.io.Serializable. The no-argument constructor creates the Java instance. The
 * CylinderList and Title getters call the Java getters and wrap what they return, and their
 * setters convert the managed value to a temporary Java reference, call the Java setter and then
 * release that reference. Each getter and setter also has a cached delegate, a handler and an n_
 * callback, so Java calls on a managed subclass reach the overriding property.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='Map3DModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/model/Map3DModel", DoNotGenerateAcw=true)]
	public class Map3DModel : global::Java.Lang.Object, global::Java.IO.ISerializable
	{
		/// <summary>
		/// Binds the Java class path to this type; the constructor and all four Java getter and
		/// setter lookups go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/model/Map3DModel", typeof (Map3DModel));

		internal new static
			global::System.IntPtr
			class_ref {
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
		/// Wraps a Java Map3DModel that already exists; transfer decides whether this wrapper takes
		/// over the reference.
		/// </summary>
		protected Map3DModel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='Map3DModel']/constructor[@name='Map3DModel' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Map3DModel ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when this managed object is already bound to one.
			if (Handle != IntPtr.Zero)
				return;

			// ()V takes no arguments, so null is passed instead of an argument array.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		#pragma warning restore CS0169

		static Delegate? cb_getCylinderList;
		#pragma warning disable 0169
		static Delegate GetGetCylinderListHandler ()
		{
			if (cb_getCylinderList == null)
				cb_getCylinderList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCylinderList);
			return cb_getCylinderList;
		}

		/// <summary>
		/// Java-side get on a managed subclass: reads the overriding CylinderList and returns it to
		/// Java as a local list reference.
		/// </summary>
		static IntPtr n_GetCylinderList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Map3DModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Map3DModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.ToLocalJniHandle (__this.CylinderList);
		}
		#pragma warning restore 0169

		static Delegate? cb_setCylinderList_Ljava_util_ArrayList_;
		#pragma warning disable 0169
		static Delegate GetSetCylinderList_Ljava_util_ArrayList_Handler ()
		{
			if (cb_setCylinderList_Ljava_util_ArrayList_ == null)
				cb_setCylinderList_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCylinderList_Ljava_util_ArrayList_);
			return cb_setCylinderList_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Java-side set: the argument reference belongs to the Java caller, so it is read with
		/// DoNotTransfer and is not deleted here.
		/// </summary>
		static void n_SetCylinderList_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Map3DModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Map3DModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>? p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Assigns through the virtual property so a managed override receives the new list.
			__this.CylinderList = p0;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='Map3DModel']/method[@name='getCylinderList' and count(parameter)=0]"
		[Register ("getCylinderList", "()Ljava/util/ArrayList;", "GetGetCylinderListHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>? CylinderList {
			get {
				const string __id = "getCylinderList.()Ljava/util/ArrayList;";
				// The wrapper takes over the local reference Java returns; the ArrayList in the id
				// must match the Java method signature exactly.
				return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCylinderList", "(Ljava/util/ArrayList;)V", "GetSetCylinderList_Ljava_util_ArrayList_Handler")]
			set {
				// Builds a temporary Java list for value and holds a local reference to it for the
				// duration of the call.
				global::System.IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCylinderList.(Ljava/util/ArrayList;)V", this, __args);
				} finally {
					// Frees the temporary reference even if the setter throws; KeepAlive then
					// keeps value reachable until the call has finished.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getTitle;
		#pragma warning disable 0169
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTitle);
			return cb_getTitle;
		}

		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Map3DModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Map3DModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString copies Title into a new Java string and returns its local reference as the
			// result.
			return global::Android.Runtime.JNIEnv.NewString (__this.Title);
		}
		#pragma warning restore 0169

		static Delegate? cb_setTitle_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetSetTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setTitle_Ljava_lang_String_ == null)
				cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTitle_Ljava_lang_String_);
			return cb_setTitle_Ljava_lang_String_;
		}

		static void n_SetTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Map3DModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.Map3DModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a .NET string; DoNotTransfer leaves the caller's
			// reference alone.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Title = p0;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='Map3DModel']/method[@name='getTitle' and count(parameter)=0]"
		[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
		public virtual unsafe string? Title {
			get {
				const string __id = "getTitle.()Ljava/lang/String;";
				// GetString copies the returned Java string into a .NET string, and with
				// TransferLocalRef it releases the local reference.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
			set {
				// Copies value into a new Java string that exists only for this call.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTitle.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Deleting the local reference is the only cleanup needed: value is a .NET
					// string, not a Java peer, so no KeepAlive is required.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
