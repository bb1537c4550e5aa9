/*
 * Lets C# code call three Java use-case classes, and lets Java call back into C# through them,
 * with two invokers that present Java objects implementing the output interfaces as C# interfaces.
 * Each proxy keeps a static JniPeerMembers keyed by its Java class name. Calls from C# marshal
 * their arguments into JNI argument arrays and invoke the Java method by name and descriptor.
 * Calls from Java go the other way: they enter through static n_ methods, whose delegates are
 * built lazily by the Get...Handler methods named in each Register attribute. Those n_ methods
 * then reach the virtual C# method on the managed peer. Strings and lists become local JNI
 * references that are deleted after the call, and GC.KeepAlive keeps managed arguments reachable
 * until Java returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Nio;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Timeplace.List {
  /// <summary>
  /// Binds this type to the named Java class. DoNotGenerateAcw stops the build from emitting a Java
  /// callable wrapper for it, so calls land on the existing Java class.
  /// </summary>
  [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/timeplace/list/GVWTimePlacePointListUseCase", DoNotGenerateAcw=true)]
  public class GVWTimePlacePointListUseCase : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Timeplace.List.IGVWTimePlacePointListSourceOutput {
    /// <summary>
    /// Resolves the Java class and caches method IDs. Every Java call below is looked up here by a
    /// "name.descriptor" key, so a typo in a key only fails at run time.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/timeplace/list/GVWTimePlacePointListUseCase", typeof (GVWTimePlacePointListUseCase));

    /// <summary>
    /// Raw JNI class handle, taken from the cached peer type rather than looked up again.
    /// </summary>
    internal static IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }
    /// <summary>
    /// Hands the base Java.Lang.Object this class's member cache, so calls made through the base
    /// resolve against this Java class.
    /// </summary>
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get {
              return _members;
      }
    }

    /// <summary>
    /// With ThresholdType, this identifies the bound type, so the runtime can tell an instance of
    /// this exact type from a managed subclass.
    /// </summary>
    protected override IntPtr ThresholdClass {
      get {
              return _members.JniPeerType.PeerReference.Handle;
      }
    }

    protected override global::System.Type ThresholdType {
      get {
              return _members.ManagedPeerType;
      }
    }

    /// <summary>
    /// Wraps a Java object that already exists. The transfer argument says whether the wrapper
    /// takes over the given reference or leaves it to the caller. No other constructor is declared
    /// here, so C# obtains instances only by wrapping Java objects.
    /// </summary>
    protected GVWTimePlacePointListUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    /// <summary>
    /// Cached callback delegate; it stays null until the runtime first asks for the handler.
    /// </summary>
    static Delegate cb_loadData_I;
#pragma warning disable 0169
    /// <summary>
    /// Builds the delegate once and reuses it afterwards. JNINativeWrapper.CreateDelegate wraps
    /// n_LoadData_I so that a managed exception goes through the runtime's handling instead of
    /// unwinding straight into Java.
    /// </summary>
    static Delegate GetLoadData_IHandler ()
    {
      if (cb_loadData_I == null)
        cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
      return cb_loadData_I;
    }

    /// <summary>
    /// Entry point when Java calls loadData(int). It finds the managed peer for native__this
    /// without taking ownership of the reference, which belongs to the JNI call frame. It then
    /// calls the virtual LoadData, so a C# override runs.
    /// </summary>
    static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Timeplace.List.GVWTimePlacePointListUseCase __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Timeplace.List.GVWTimePlacePointListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.LoadData (p0);
    }
#pragma warning restore 0169

    /// <summary>
    /// The descriptor "(I)V" means one int parameter and a void return. The third argument names
    /// the handler method above that Java-to-C# calls go through.
    /// </summary>
    [global::Android.Runtime.Register ("loadData", "(I)V", "GetLoadData_IHandler")]
    public virtual unsafe void LoadData (int p0)
    {
      // One stack slot holds the argument. It is valid only inside this method, which is enough
      // because the Java call completes before the method returns.
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      // Looks up the method ID under the "loadData.(I)V" key and calls it on this object's Java
      // handle.
      _members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.(I)V", this, __args);
    }

    static Delegate cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_;
    #pragma warning disable 0169
    static Delegate GetLoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_Handler ()
    {
      if (cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_ == null)
        cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_LoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_);
      return cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_;
    }

    static void n_LoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
    {
      // Same pattern as the int overload: take the peer without ownership, convert each argument,
      // then dispatch virtually.
      Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Timeplace.List.GVWTimePlacePointListUseCase __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Timeplace.List.GVWTimePlacePointListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Copies the Java string into a .NET string, leaving the caller's reference untouched.
      string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
      // Both Date arguments become managed peers without taking ownership of their handles.
      global::Java.Util.Date p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p1, JniHandleOwnership.DoNotTransfer);
      global::Java.Util.Date p2 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p2, JniHandleOwnership.DoNotTransfer);
      __this.LoadData (p0, p1, p2);
    }
#pragma warning restore 0169

    
    /// <summary>
    /// Descriptor order is String, Date, Date. The argument slots below must follow that order
    /// exactly.
    /// </summary>
    [global::Android.Runtime.Register ("loadData", "(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;)V", "GetLoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_Handler")]
    public virtual unsafe void LoadData (string p0, global::Java.Util.Date p1, global::Java.Util.Date p2)
    {
      // Creates a Java string as a local reference. The finally block deletes it even when the
      // Java call throws.
      IntPtr native_p0 = JNIEnv.NewString (p0);
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [3];
        __args [0] = new JniArgumentValue (native_p0);
        // A null Date is passed as IntPtr.Zero, which Java receives as null. Any other Date passes
        // its existing handle with no copy.
        __args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
        __args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
        _members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;)V", this, __args);
      } finally {
        // Without this delete, repeated calls from one long-lived native frame would keep adding
        // to the JNI local reference table.
        JNIEnv.DeleteLocalRef (native_p0);
        // Stops the collector from finalizing p1 and p2, which would release the handles the Java
        // call is still using.
        GC.KeepAlive (p1);
        GC.KeepAlive (p2);
      }
    }

    static Delegate cb_setGVWPointEntityList_Ljava_util_List_I;
#pragma warning disable 0169
    static Delegate GetSetGVWPointEntityList_Ljava_util_List_IHandler ()
    {
      if (cb_setGVWPointEntityList_Ljava_util_List_I == null)
        cb_setGVWPointEntityList_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetGVWPointEntityList_Ljava_util_List_I);
      return cb_setGVWPointEntityList_Ljava_util_List_I;
    }

    /// <summary>
    /// Java-to-C# entry for setGVWPointEntityList. The Java list is wrapped as a non-generic IList
    /// over the same Java object, and the int passes through unchanged.
    /// </summary>
    static void n_SetGVWPointEntityList_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
    {
      Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Timeplace.List.GVWTimePlacePointListUseCase __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Timeplace.List.GVWTimePlacePointListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Wraps the Java list without ownership because the reference belongs to the caller's frame.
      global::System.Collections.IList p0 = (global::System.Collections.IList) global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
      __this.SetGVWPointEntityList (p0, p1);
    }
#pragma warning restore 0169

    
    /// <summary>
    /// The descriptor "(Ljava/util/List;I)V" takes a list and then an int. Slot 0 holds the list
    /// and slot 1 the int.
    /// </summary>
    [global::Android.Runtime.Register ("setGVWPointEntityList", "(Ljava/util/List;I)V", "GetSetGVWPointEntityList_Ljava_util_List_IHandler")]
    public virtual unsafe void SetGVWPointEntityList (global::System.Collections.IList p0, int p1)
    {
      // Yields a local JNI reference to a Java list for p0. The reference is deleted in the
      // finally block, and KeepAlive keeps p0 alive until then.
      IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_p0);
        __args [1] = new JniArgumentValue (p1);
        _members.InstanceMethods.InvokeVirtualVoidMethod ("setGVWPointEntityList.(Ljava/util/List;I)V", this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_p0);
        GC.KeepAlive (p0);
      }
    }
  }
}

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.List {
  /// <summary>
  /// Same binding scheme as the time-place use case, but this class also has a public constructor
  /// and two static properties.
  /// </summary>
  [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/list/GVWReminderListUseCase", DoNotGenerateAcw=true)]
  public class GVWReminderListUseCase : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.List.IGVWReminderListSourceOutput {
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/list/GVWReminderListUseCase", typeof (GVWReminderListUseCase));

    internal static IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get {
              return _members;
      }
    }

    protected override IntPtr ThresholdClass {
      get {
              return _members.JniPeerType.PeerReference.Handle;
      }
    }

    protected override global::System.Type ThresholdType {
      get {
              return _members.ManagedPeerType;
      }
    }

    /// <summary>
    /// Used when the runtime wraps an existing Java instance rather than creating a new one.
    /// </summary>
    protected GVWReminderListUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    /// <summary>
    /// Constructors use an empty handler name, because Java cannot override a constructor and no
    /// callback is needed.
    /// </summary>
    [global::Android.Runtime.Register (".ctor", "(Lcom/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/list/GVWReminderListUseCaseOutput;)V", "")]
    public unsafe GVWReminderListUseCase (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.List.IGVWReminderListUseCaseOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // Handle is already set when this constructor runs while a Java-created object is being
      // given its managed peer. Creating a second Java object then would leave the first without a
      // peer.
      if (Handle != IntPtr.Zero)
        return;

      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // A null output is passed as a Java null. Otherwise the output's existing Java handle is
        // passed.
        __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
        // Passing GetType() lets a managed subclass get its own Java class allocated instead of
        // the base one. Start allocates the object; Finish runs the Java constructor.
        var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/list/GVWReminderListUseCaseOutput;)V", GetType (), __args);
        // The handle is set before FinishCreateInstance, so callbacks made by the Java constructor
        // can already find this peer. TransferLocalRef hands the local reference to the wrapper.
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/list/GVWReminderListUseCaseOutput;)V", this, __args);
      } finally {
        // Keeps p0 reachable until the Java constructor has finished with its handle.
        GC.KeepAlive (p0);
      }
    }

    /// <summary>
    /// The flag is stored on the Java class through static isFirstTime/setFirstTime, so all callers
    /// and instances share it. Nothing is cached here, and each get or set crosses JNI.
    /// </summary>
    public static unsafe bool FirstTime {
      [global::Android.Runtime.Register ("isFirstTime", "()Z", "")]
      get {
        // Null arguments, because the "()Z" descriptor takes no parameters and returns a boolean.
        return _members.StaticMethods.InvokeBooleanMethod ("isFirstTime.()Z", null);
      }

      [global::Android.Runtime.Register ("setFirstTime", "(Z)V", "")]
      set {
        // "(Z)V" takes one boolean, so a single slot carries the new value.
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (value);
        _members.StaticMethods.InvokeVoidMethod ("setFirstTime.(Z)V", __args);
      }
    }
    /// <summary>
    /// A second static flag, kept separately from FirstTime, that follows the same get/set pattern
    /// against its own pair of Java methods.
    /// </summary>
    public static unsafe bool FirstTimeForGstB400 {
      [global::Android.Runtime.Register ("isFirstTimeForGstB400", "()Z", "")]
      get {
        return _members.StaticMethods.InvokeBooleanMethod ("isFirstTimeForGstB400.()Z", null);
      }

      [global::Android.Runtime.Register ("setFirstTimeForGstB400", "(Z)V", "")]
      set {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (value);
        _members.StaticMethods.InvokeVoidMethod ("setFirstTimeForGstB400.(Z)V", __args);
      }
    }

    static Delegate cb_loadData;
#pragma warning disable 0169
    static Delegate GetLoadDataHandler ()
    {
      if (cb_loadData == null)
        cb_loadData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadData);
      return cb_loadData;
    }

    /// <summary>
    /// Java-to-C# entry for loadData(). It has no arguments to convert, so it only resolves the
    /// peer and dispatches virtually.
    /// </summary>
    static void n_LoadData (IntPtr jnienv, IntPtr native__this)
    {
      Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.List.GVWReminderListUseCase __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.List.GVWReminderListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.LoadData ();
    }
#pragma warning restore 0169

    [global::Android.Runtime.Register ("loadData", "()V", "GetLoadDataHandler")]
    public virtual unsafe void LoadData ()
    {
      // Null arguments, because "()V" takes no parameters.
      _members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.()V", this, null);
    }

    static Delegate cb_setReminderList_Ljava_util_List_;
#pragma warning disable 0169
    static Delegate GetSetReminderList_Ljava_util_List_Handler ()
    {
      if (cb_setReminderList_Ljava_util_List_ == null)
        cb_setReminderList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetReminderList_Ljava_util_List_);
      return cb_setReminderList_Ljava_util_List_;
    }

    static void n_SetReminderList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
    {
      Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.List.GVWReminderListUseCase __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.List.GVWReminderListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Typed wrapper over the Java list. Its items are read as RMData peers.
      global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData> p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
      __this.SetReminderList (p0);
    }
#pragma warning restore 0169

    
    /// <summary>
    /// The signature names only java.util.List, because Java erases generics. The RMData element
    /// type exists only on the C# side.
    /// </summary>
    [global::Android.Runtime.Register ("setReminderList", "(Ljava/util/List;)V", "GetSetReminderList_Ljava_util_List_Handler")]
    public virtual unsafe void SetReminderList (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData> p0)
    {
      // Converts the typed list to a Java list reference. The finally block deletes that reference
      // after the call.
      IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>.ToLocalJniHandle (p0);
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (native_p0);
        _members.InstanceMethods.InvokeVirtualVoidMethod ("setReminderList.(Ljava/util/List;)V", this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_p0);
        GC.KeepAlive (p0);
      }
    }
  }

  /// <summary>
  /// Lets any Java object that implements the Java output interface be used as
  /// IGVWReminderListUseCaseOutput in C#. The runtime uses GetObject and this invoker when such an
  /// object reaches managed code typed as the interface.
  /// </summary>
  [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/list/GVWReminderListUseCaseOutput", DoNotGenerateAcw=true)]
  internal class IGVWReminderListUseCaseOutputInvoker : global::Java.Lang.Object, IGVWReminderListUseCaseOutput {
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/list/GVWReminderListUseCaseOutput", typeof (IGVWReminderListUseCaseOutputInvoker));

    /// <summary>
    /// Global reference to the wrapped object's concrete class, not the interface. A local
    /// reference would expire when the JNI frame that built the invoker returns. Dispose frees it.
    /// </summary>
    IntPtr class_ref;

    /// <summary>
    /// The interface's class. It is used only by Validate to check that a handle implements the
    /// interface.
    /// </summary>
    static IntPtr java_class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get {
        return _members;
      }
    }

    /// <summary>
    /// Returns the concrete class captured in the constructor rather than the interface class.
    /// </summary>
    protected override IntPtr ThresholdClass {
      get { return class_ref; }
    }

    protected override global::System.Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Returns the managed peer already registered for this handle if there is one. Otherwise the
    /// runtime creates one.
    /// </summary>
    public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.List.IGVWReminderListUseCaseOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
    {
      return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.List.IGVWReminderListUseCaseOutput> (handle, transfer);
    }

    /// <summary>
    /// Runs inside the base constructor call, before any peer exists for the handle. A handle of
    /// the wrong type throws InvalidCastException, and the message names the object's actual Java
    /// class and the expected interface.
    /// </summary>
    static IntPtr Validate (IntPtr handle)
    {
      if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
        throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.qxgv1.domain.usecase.reminder.list.GVWReminderListUseCaseOutput"));
      return handle;
    }

    /// <summary>
    /// Deletes the class global reference at most once. Zeroing it makes a repeated Dispose skip
    /// the delete before the base class releases the object handle.
    /// </summary>
    protected override void Dispose (bool disposing)
    {
      if (this.class_ref != IntPtr.Zero)
        JNIEnv.DeleteGlobalRef (this.class_ref);
      this.class_ref = IntPtr.Zero;
      base.Dispose (disposing);
    }

    /// <summary>
    /// GetObjectClass returns a local reference. The constructor promotes it to a global reference
    /// for class_ref and then deletes the local one.
    /// </summary>
    public IGVWReminderListUseCaseOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
    {
      IntPtr jlr = JNIEnv.GetObjectClass (Handle);
      class_ref = JNIEnv.NewGlobalRef (jlr);
      JNIEnv.DeleteLocalRef (jlr);
    }

    static Delegate cb_setGVWReminderDataList_Ljava_util_List_;
#pragma warning disable 0169
    static Delegate GetSetGVWReminderDataList_Ljava_util_List_Handler ()
    {
      if (cb_setGVWReminderDataList_Ljava_util_List_ == null)
        cb_setGVWReminderDataList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGVWReminderDataList_Ljava_util_List_);
      return cb_setGVWReminderDataList_Ljava_util_List_;
    }

    /// <summary>
    /// Resolves __this as the interface, so the call reaches whatever managed object implements it.
    /// Items in the Java list are read as RMData.
    /// </summary>
    static void n_SetGVWReminderDataList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
    {
      Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.List.IGVWReminderListUseCaseOutput __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.List.IGVWReminderListUseCaseOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData> p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
      __this.SetGVWReminderDataList (p0);
    }
#pragma warning restore 0169

    /// <summary>
    /// Method ID cached per invoker. It is zero until the first call, and IDs stay valid while
    /// class_ref holds its class.
    /// </summary>
    IntPtr id_setGVWReminderDataList_Ljava_util_List_;
    public unsafe void SetGVWReminderDataList (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData> p0)
    {
      // The lookup uses the concrete class in class_ref. It happens once, on first use.
      if (id_setGVWReminderDataList_Ljava_util_List_ == IntPtr.Zero)
        id_setGVWReminderDataList_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setGVWReminderDataList", "(Ljava/util/List;)V");
      // Local list reference passed as the single JValue argument. It is deleted once the Java
      // call returns.
      IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>.ToLocalJniHandle (p0);
      JValue* __args = stackalloc JValue [1];
      __args [0] = new JValue (native_p0);
      // A virtual JNI call on the wrapped object, so the Java implementation of
      // setGVWReminderDataList runs.
      JNIEnv.CallVoidMethod  (Handle, id_setGVWReminderDataList_Ljava_util_List_, __args);
      JNIEnv.DeleteLocalRef (native_p0);
    }

  }
}

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.Detail {
  /// <summary>
  /// Binds the reminder-detail use case. Its Java class also implements the detail data-source
  /// output interface.
  /// </summary>
  [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/detail/GVWReminderDetailUseCase", DoNotGenerateAcw=true)]
  public class GVWReminderDetailUseCase : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.Detail.IGVWReminderDataSourceOutput {
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/detail/GVWReminderDetailUseCase", typeof (GVWReminderDetailUseCase));

    internal static IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get {
              return _members;
      }
    }

    protected override IntPtr ThresholdClass {
      get {
              return _members.JniPeerType.PeerReference.Handle;
      }
    }

    protected override global::System.Type ThresholdType {
      get {
              return _members.ManagedPeerType;
      }
    }

    protected GVWReminderDetailUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    /// <summary>
    /// Same construction steps as GVWReminderListUseCase, taking the detail output instead.
    /// </summary>
    [global::Android.Runtime.Register (".ctor", "(Lcom/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/detail/GVWReminderDetailUseCaseOutput;)V", "")]
    public unsafe GVWReminderDetailUseCase (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.Detail.IGVWReminderDetailUseCaseOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // Returns early when a Java object already backs this peer, as in the list use case's
      // constructor.
      if (Handle != IntPtr.Zero)
        return;

      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
        // Start allocates the Java object for the runtime type, and SetHandle registers it before
        // Finish runs the Java constructor.
        var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/detail/GVWReminderDetailUseCaseOutput;)V", GetType (), __args);
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/detail/GVWReminderDetailUseCaseOutput;)V", this, __args);
      } finally {
        GC.KeepAlive (p0);
      }
    }

    static Delegate cb_onReminderSettingResults_Z;
#pragma warning disable 0169
    static Delegate GetOnReminderSettingResults_ZHandler ()
    {
      if (cb_onReminderSettingResults_Z == null)
        cb_onReminderSettingResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnReminderSettingResults_Z);
      return cb_onReminderSettingResults_Z;
    }

    /// <summary>
    /// Java-to-C# entry for onReminderSettingResults. The JNI boolean arrives as a bool and is
    /// passed to the virtual method unchanged.
    /// </summary>
    static void n_OnReminderSettingResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
    {
      Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.Detail.GVWReminderDetailUseCase __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.Detail.GVWReminderDetailUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.OnReminderSettingResults (p0);
    }
#pragma warning restore 0169

    
    /// <summary>
    /// "(Z)V" takes one boolean and returns void. One argument slot carries p0.
    /// </summary>
    [global::Android.Runtime.Register ("onReminderSettingResults", "(Z)V", "GetOnReminderSettingResults_ZHandler")]
    public virtual unsafe void OnReminderSettingResults (bool p0)
    {
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod ("onReminderSettingResults.(Z)V", this, __args);
    }

    static Delegate cb_sendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_;
#pragma warning disable 0169
    static Delegate GetSendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_Handler ()
    {
      if (cb_sendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_ == null)
        cb_sendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_);
      return cb_sendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_;
    }

    /// <summary>
    /// Wraps the incoming RMData handle as a managed peer without ownership, then dispatches to the
    /// virtual SendData.
    /// </summary>
    static void n_SendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
    {
      Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.Detail.GVWReminderDetailUseCase __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.Detail.GVWReminderDetailUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData> (native_p0, JniHandleOwnership.DoNotTransfer);
      __this.SendData (p0);
    }
#pragma warning restore 0169

    
    /// <summary>
    /// The descriptor writes the nested class as WatchIFReceptor$RMData, the JNI form of a nested
    /// type, while C# reaches it through the dotted WatchIFReceptor.RMData.
    /// </summary>
    [global::Android.Runtime.Register ("sendData", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$RMData;)V", "GetSendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_Handler")]
    public virtual unsafe void SendData (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData p0)
    {
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // A null RMData is passed as a Java null. Otherwise its handle is passed, and KeepAlive in
        // the finally block keeps it valid during the call.
        __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
        _members.InstanceMethods.InvokeVirtualVoidMethod ("sendData.(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$RMData;)V", this, __args);
      } finally {
        GC.KeepAlive (p0);
      }
    }
  }

  /// <summary>
  /// Invoker for the detail output interface. Its structure matches the list output invoker, with
  /// one callback method.
  /// </summary>
  [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/detail/GVWReminderDetailUseCaseOutput", DoNotGenerateAcw=true)]
  internal class IGVWReminderDetailUseCaseOutputInvoker : global::Java.Lang.Object, IGVWReminderDetailUseCaseOutput {
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/detail/GVWReminderDetailUseCaseOutput", typeof (IGVWReminderDetailUseCaseOutputInvoker));

    IntPtr class_ref;

    static IntPtr java_class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get {
        return _members;
      }
    }

    protected override IntPtr ThresholdClass {
      get { return class_ref; }
    }

    protected override global::System.Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.Detail.IGVWReminderDetailUseCaseOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
    {
      return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.Detail.IGVWReminderDetailUseCaseOutput> (handle, transfer);
    }

    /// <summary>
    /// Checks the interface before the base constructor runs, so a mismatched handle fails with
    /// InvalidCastException.
    /// </summary>
    static IntPtr Validate (IntPtr handle)
    {
      if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
        throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.qxgv1.domain.usecase.reminder.detail.GVWReminderDetailUseCaseOutput"));
      return handle;
    }

    /// <summary>
    /// Frees the class global reference once, then lets the base class release the wrapped object.
    /// </summary>
    protected override void Dispose (bool disposing)
    {
      if (this.class_ref != IntPtr.Zero)
        JNIEnv.DeleteGlobalRef (this.class_ref);
      this.class_ref = IntPtr.Zero;
      base.Dispose (disposing);
    }

    /// <summary>
    /// Builds a global reference to the object's concrete class, which the per-instance method ID
    /// lookup below uses.
    /// </summary>
    public IGVWReminderDetailUseCaseOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
    {
      IntPtr jlr = JNIEnv.GetObjectClass (Handle);
      class_ref = JNIEnv.NewGlobalRef (jlr);
      JNIEnv.DeleteLocalRef (jlr);
    }

    static Delegate cb_onReminderSettingResults_Z;
#pragma warning disable 0169
    static Delegate GetOnReminderSettingResults_ZHandler ()
    {
      if (cb_onReminderSettingResults_Z == null)
        cb_onReminderSettingResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnReminderSettingResults_Z);
      return cb_onReminderSettingResults_Z;
    }

    /// <summary>
    /// Resolves __this as the interface, so the bool goes to whatever managed object implements it.
    /// </summary>
    static void n_OnReminderSettingResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
    {
      Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.Detail.IGVWReminderDetailUseCaseOutput __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.Detail.IGVWReminderDetailUseCaseOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.OnReminderSettingResults (p0);
    }
#pragma warning restore 0169

    /// <summary>
    /// Per-instance cache for the onReminderSettingResults method ID. It stays zero until the first
    /// call.
    /// </summary>
    IntPtr id_onReminderSettingResults_Z;
    public unsafe void OnReminderSettingResults (bool p0)
    {
      // The first call resolves the ID against the concrete class. Later calls reuse it.
      if (id_onReminderSettingResults_Z == IntPtr.Zero)
        id_onReminderSettingResults_Z = JNIEnv.GetMethodID (class_ref, "onReminderSettingResults", "(Z)V");
      JValue* __args = stackalloc JValue [1];
      __args [0] = new JValue (p0);
      // Calls the Java implementation on the wrapped object with the boolean in a single JValue
      // slot. There is no local reference to delete afterwards.
      JNIEnv.CallVoidMethod  (Handle, id_onReminderSettingResults_Z, __args);
    }

  }
}
