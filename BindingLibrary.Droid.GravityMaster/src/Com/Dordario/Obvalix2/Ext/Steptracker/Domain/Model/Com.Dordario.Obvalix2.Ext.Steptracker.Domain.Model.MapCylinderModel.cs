/*
 * Exposes a Java model class to C# as a managed peer, so C# code can read and write the Java
 * object's values through its getters and setters, and Java code can reach C# overrides of them.
 * Each property getter or setter forwards to a Java method through the shared _members table,
 * naming that method by a "name.signature" string. In the other direction, each Java method has a
 * cached delegate and a static n_ callback. The runtime asks for the delegate by the connector
 * name given in the Register attribute, and the callback finds the managed peer and calls the
 * virtual property. Two constructors create a new Java instance from one or two existing
 * MapCylinderModel objects, and the type carries the Java serializable marker interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/model/MapCylinderModel", DoNotGenerateAcw=true)]
	public partial class MapCylinderModel : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Single lookup table for the Java class named by the JNI path string, tied to this
		/// managed type; every property accessor and both constructors resolve their Java method
		/// and constructor IDs through it, so the path here must match the Java class exactly or
		/// every call fails at lookup.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/model/MapCylinderModel", typeof (MapCylinderModel));
		/// <summary>
		/// JNI handle of the Java class itself, not of any instance; it hides the base member of
		/// the same name so that code asking this type for its class gets this Java class rather
		/// than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table means members inherited from Java.Lang.Object also resolve
		/// against this Java class when called on an instance of this type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class used as the boundary when the runtime decides between a virtual and a
		/// non-virtual call; it is the same handle that class_ref returns.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass. When an instance's runtime type is a managed
		/// subclass, the InvokeVirtual calls below invoke the Java method non-virtually, so an
		/// override that calls base does not loop back into itself through Java dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; the runtime uses it
		/// when GetObject in the n_ callbacks meets a Java reference that has no managed peer yet,
		/// and transfer says whether the wrapper takes over the passed reference.
		/// </summary>
		protected MapCylinderModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for Java's isInterval; it stays null until the runtime first asks for it
		/// and is then reused for every later registration.
		/// </summary>
		static Delegate cb_isInterval;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on the Interval getter; the runtime calls it
		/// when a managed subclass registers its native methods, so Java calls to isInterval land
		/// in n_IsInterval.
		/// </summary>
		static Delegate GetIsIntervalHandler ()
		{
			// The cast picks the marshalling shape: two pointers (JNI environment and this) and a
			// Z, the JNI letter for boolean, as the return.
			if (cb_isInterval == null)
				cb_isInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInterval);
			return cb_isInterval;
		}

		/// <summary>
		/// Entry point for Java calls to isInterval on an object whose managed type overrides
		/// Interval. jnienv is the calling thread's JNI environment, and native__this is the Java
		/// object as a JNI reference.
		/// </summary>
		static bool n_IsInterval (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference with the JNI call frame that owns it, so the
			// wrapper must not release it. GetObject returns the existing peer, or builds one
			// through the protected constructor.
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Interval is virtual, so this reaches the subclass override; if there is none, the
			// base getter calls back into Java.
			return __this.Interval;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same caching scheme for setInterval; the _Z suffix marks the single boolean parameter in
		/// the Java signature "(Z)V".
		/// </summary>
		static Delegate cb_setInterval_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Interval setter's Register attribute; the PPZ_V shape below is
		/// environment, this, one boolean in, void out.
		/// </summary>
		static Delegate GetSetInterval_ZHandler ()
		{
			if (cb_setInterval_Z == null)
				cb_setInterval_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetInterval_Z);
			return cb_setInterval_Z;
		}

		/// <summary>
		/// The Java boolean arrives already converted to a C# bool in p0 and is handed to the
		/// virtual setter.
		/// </summary>
		static void n_SetInterval_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Interval = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getKcal;
#pragma warning disable 0169
		/// <summary>
		/// Built once with the _JniMarshal_PP_I shape, so the int from the Kcal getter goes back to
		/// Java unchanged.
		/// </summary>
		static Delegate GetGetKcalHandler ()
		{
			if (cb_getKcal == null)
				cb_getKcal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKcal);
			return cb_getKcal;
		}

		/// <summary>
		/// Returns the 32-bit int Kcal of the peer for native__this, so a C# override decides the
		/// value Java sees.
		/// </summary>
		static int n_GetKcal (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Kcal;
		}
#pragma warning restore 0169

		static Delegate cb_setKcal_I;
#pragma warning disable 0169
		static Delegate GetSetKcal_IHandler ()
		{
			if (cb_setKcal_I == null)
				cb_setKcal_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetKcal_I);
			return cb_setKcal_I;
		}

		/// <summary>
		/// Receives the int argument of setKcal(int); for example, Java calling setKcal(250) sets
		/// Kcal to 250 on the managed peer.
		/// </summary>
		static void n_SetKcal_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Kcal = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getLat; D is the JNI letter for a 64-bit double, and Lat keeps full
		/// double precision both ways.
		/// </summary>
		static Delegate cb_getLat;
#pragma warning disable 0169
		static Delegate GetGetLatHandler ()
		{
			if (cb_getLat == null)
				cb_getLat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetLat);
			return cb_getLat;
		}

		/// <summary>
		/// Hands the virtual Lat getter's double back to Java unchanged.
		/// </summary>
		static double n_GetLat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Lat;
		}
#pragma warning restore 0169

		static Delegate cb_setLat_D;
#pragma warning disable 0169
		static Delegate GetSetLat_DHandler ()
		{
			if (cb_setLat_D == null)
				cb_setLat_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetLat_D);
			return cb_setLat_D;
		}

		/// <summary>
		/// Receives the double from setLat and stores it through the virtual Lat setter.
		/// </summary>
		static void n_SetLat_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Lat = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern for getLon, also a double ("()D").
		/// </summary>
		static Delegate cb_getLon;
#pragma warning disable 0169
		static Delegate GetGetLonHandler ()
		{
			if (cb_getLon == null)
				cb_getLon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetLon);
			return cb_getLon;
		}

		static double n_GetLon (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Lon;
		}
#pragma warning restore 0169

		static Delegate cb_setLon_D;
#pragma warning disable 0169
		static Delegate GetSetLon_DHandler ()
		{
			if (cb_setLon_D == null)
				cb_setLon_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetLon_D);
			return cb_setLon_D;
		}

		/// <summary>
		/// Forwards setLon's double argument to the Lon setter of the peer.
		/// </summary>
		static void n_SetLon_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Lon = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getLv1; J is the JNI letter for a 64-bit long, which maps to C# long
		/// with no narrowing.
		/// </summary>
		static Delegate cb_getLv1;
#pragma warning disable 0169
		static Delegate GetGetLv1Handler ()
		{
			if (cb_getLv1 == null)
				cb_getLv1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLv1);
			return cb_getLv1;
		}

		/// <summary>
		/// Returns the long Lv1 of the peer; the four members that follow use the same J shape for
		/// Lv2 to Lv5.
		/// </summary>
		static long n_GetLv1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Lv1;
		}
#pragma warning restore 0169

		static Delegate cb_setLv1_J;
#pragma warning disable 0169
		static Delegate GetSetLv1_JHandler ()
		{
			if (cb_setLv1_J == null)
				cb_setLv1_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetLv1_J);
			return cb_setLv1_J;
		}

		/// <summary>
		/// Takes the Java long from setLv1(long), for example 10000L, and assigns it to Lv1.
		/// </summary>
		static void n_SetLv1_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Lv1 = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getLv2;
#pragma warning disable 0169
		static Delegate GetGetLv2Handler ()
		{
			if (cb_getLv2 == null)
				cb_getLv2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLv2);
			return cb_getLv2;
		}

		/// <summary>
		/// Same as n_GetLv1, but for Lv2.
		/// </summary>
		static long n_GetLv2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Lv2;
		}
#pragma warning restore 0169

		static Delegate cb_setLv2_J;
#pragma warning disable 0169
		static Delegate GetSetLv2_JHandler ()
		{
			if (cb_setLv2_J == null)
				cb_setLv2_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetLv2_J);
			return cb_setLv2_J;
		}

		static void n_SetLv2_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Lv2 = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getLv3;
#pragma warning disable 0169
		static Delegate GetGetLv3Handler ()
		{
			if (cb_getLv3 == null)
				cb_getLv3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLv3);
			return cb_getLv3;
		}

		static long n_GetLv3 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Lv3;
		}
#pragma warning restore 0169

		static Delegate cb_setLv3_J;
#pragma warning disable 0169
		static Delegate GetSetLv3_JHandler ()
		{
			if (cb_setLv3_J == null)
				cb_setLv3_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetLv3_J);
			return cb_setLv3_J;
		}

		/// <summary>
		/// Setter callback for Lv3; its delegate uses the PPJ_V shape of one long in and no result.
		/// </summary>
		static void n_SetLv3_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Lv3 = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getLv4;
#pragma warning disable 0169
		static Delegate GetGetLv4Handler ()
		{
			if (cb_getLv4 == null)
				cb_getLv4 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLv4);
			return cb_getLv4;
		}

		/// <summary>
		/// Getter callback for Lv4, marshalled as a long.
		/// </summary>
		static long n_GetLv4 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Lv4;
		}
#pragma warning restore 0169

		static Delegate cb_setLv4_J;
#pragma warning disable 0169
		static Delegate GetSetLv4_JHandler ()
		{
			if (cb_setLv4_J == null)
				cb_setLv4_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetLv4_J);
			return cb_setLv4_J;
		}

		static void n_SetLv4_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Lv4 = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getLv5;
#pragma warning disable 0169
		static Delegate GetGetLv5Handler ()
		{
			if (cb_getLv5 == null)
				cb_getLv5 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLv5);
			return cb_getLv5;
		}

		/// <summary>
		/// Getter callback for Lv5; it is the last of the five long fields.
		/// </summary>
		static long n_GetLv5 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Lv5;
		}
#pragma warning restore 0169

		static Delegate cb_setLv5_J;
#pragma warning disable 0169
		static Delegate GetSetLv5_JHandler ()
		{
			if (cb_setLv5_J == null)
				cb_setLv5_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetLv5_J);
			return cb_setLv5_J;
		}

		static void n_SetLv5_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Lv5 = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getMaxLat; like Lat it is a double.
		/// </summary>
		static Delegate cb_getMaxLat;
#pragma warning disable 0169
		static Delegate GetGetMaxLatHandler ()
		{
			if (cb_getMaxLat == null)
				cb_getMaxLat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetMaxLat);
			return cb_getMaxLat;
		}

		static double n_GetMaxLat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxLat;
		}
#pragma warning restore 0169

		static Delegate cb_setMaxLat_D;
#pragma warning disable 0169
		static Delegate GetSetMaxLat_DHandler ()
		{
			if (cb_setMaxLat_D == null)
				cb_setMaxLat_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetMaxLat_D);
			return cb_setMaxLat_D;
		}

		/// <summary>
		/// Forwards setMaxLat's double to the MaxLat setter.
		/// </summary>
		static void n_SetMaxLat_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxLat = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getMaxLon;
#pragma warning disable 0169
		static Delegate GetGetMaxLonHandler ()
		{
			if (cb_getMaxLon == null)
				cb_getMaxLon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetMaxLon);
			return cb_getMaxLon;
		}

		/// <summary>
		/// Returns the MaxLon double of the peer to Java.
		/// </summary>
		static double n_GetMaxLon (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxLon;
		}
#pragma warning restore 0169

		static Delegate cb_setMaxLon_D;
#pragma warning disable 0169
		static Delegate GetSetMaxLon_DHandler ()
		{
			if (cb_setMaxLon_D == null)
				cb_setMaxLon_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetMaxLon_D);
			return cb_setMaxLon_D;
		}

		static void n_SetMaxLon_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxLon = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getMaxMets; unlike the coordinate values it is an int ("()I"), so
		/// only whole numbers cross the boundary.
		/// </summary>
		static Delegate cb_getMaxMets;
#pragma warning disable 0169
		static Delegate GetGetMaxMetsHandler ()
		{
			if (cb_getMaxMets == null)
				cb_getMaxMets = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxMets);
			return cb_getMaxMets;
		}

		static int n_GetMaxMets (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxMets;
		}
#pragma warning restore 0169

		static Delegate cb_setMaxMets_I;
#pragma warning disable 0169
		static Delegate GetSetMaxMets_IHandler ()
		{
			if (cb_setMaxMets_I == null)
				cb_setMaxMets_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxMets_I);
			return cb_setMaxMets_I;
		}

		/// <summary>
		/// Receives setMaxMets' int and stores it through the virtual MaxMets setter.
		/// </summary>
		static void n_SetMaxMets_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxMets = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getMinLat;
#pragma warning disable 0169
		static Delegate GetGetMinLatHandler ()
		{
			if (cb_getMinLat == null)
				cb_getMinLat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetMinLat);
			return cb_getMinLat;
		}

		/// <summary>
		/// Getter callback for MinLat, a double.
		/// </summary>
		static double n_GetMinLat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinLat;
		}
#pragma warning restore 0169

		static Delegate cb_setMinLat_D;
#pragma warning disable 0169
		static Delegate GetSetMinLat_DHandler ()
		{
			if (cb_setMinLat_D == null)
				cb_setMinLat_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetMinLat_D);
			return cb_setMinLat_D;
		}

		static void n_SetMinLat_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MinLat = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getMinLon;
#pragma warning disable 0169
		static Delegate GetGetMinLonHandler ()
		{
			if (cb_getMinLon == null)
				cb_getMinLon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetMinLon);
			return cb_getMinLon;
		}

		/// <summary>
		/// Getter callback for MinLon, a double.
		/// </summary>
		static double n_GetMinLon (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinLon;
		}
#pragma warning restore 0169

		static Delegate cb_setMinLon_D;
#pragma warning disable 0169
		static Delegate GetSetMinLon_DHandler ()
		{
			if (cb_setMinLon_D == null)
				cb_setMinLon_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetMinLon_D);
			return cb_setMinLon_D;
		}

		static void n_SetMinLon_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MinLon = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getRadius; F is the JNI letter for a 32-bit float, the only float
		/// member in this type.
		/// </summary>
		static Delegate cb_getRadius;
#pragma warning disable 0169
		static Delegate GetGetRadiusHandler ()
		{
			if (cb_getRadius == null)
				cb_getRadius = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetRadius);
			return cb_getRadius;
		}

		/// <summary>
		/// Returns the single-precision Radius; a value such as 12.5f round-trips exactly, while
		/// values outside float precision are rounded.
		/// </summary>
		static float n_GetRadius (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Radius;
		}
#pragma warning restore 0169

		static Delegate cb_setRadius_F;
#pragma warning disable 0169
		static Delegate GetSetRadius_FHandler ()
		{
			if (cb_setRadius_F == null)
				cb_setRadius_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetRadius_F);
			return cb_setRadius_F;
		}

		/// <summary>
		/// Receives the float from setRadius(float) and assigns it to Radius.
		/// </summary>
		static void n_SetRadius_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Radius = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getSteps; Steps is a long, like Lv1 to Lv5.
		/// </summary>
		static Delegate cb_getSteps;
#pragma warning disable 0169
		static Delegate GetGetStepsHandler ()
		{
			if (cb_getSteps == null)
				cb_getSteps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSteps);
			return cb_getSteps;
		}

		static long n_GetSteps (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Steps;
		}
#pragma warning restore 0169

		static Delegate cb_setSteps_J;
#pragma warning disable 0169
		static Delegate GetSetSteps_JHandler ()
		{
			if (cb_setSteps_J == null)
				cb_setSteps_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSteps_J);
			return cb_setSteps_J;
		}

		/// <summary>
		/// Forwards setSteps' long argument to the Steps setter.
		/// </summary>
		static void n_SetSteps_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Steps = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for isWatch; boolean getters use the "is" prefix on the Java side, so the
		/// connector name differs in form from the get-prefixed ones.
		/// </summary>
		static Delegate cb_isWatch;
#pragma warning disable 0169
		static Delegate GetIsWatchHandler ()
		{
			if (cb_isWatch == null)
				cb_isWatch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsWatch);
			return cb_isWatch;
		}

		static bool n_IsWatch (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Watch;
		}
#pragma warning restore 0169

		static Delegate cb_setWatch_Z;
#pragma warning disable 0169
		static Delegate GetSetWatch_ZHandler ()
		{
			if (cb_setWatch_Z == null)
				cb_setWatch_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetWatch_Z);
			return cb_setWatch_Z;
		}

		/// <summary>
		/// Last setter callback; receives setWatch's boolean and assigns it to Watch.
		/// </summary>
		static void n_SetWatch_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Watch = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='isInterval' and count(parameter)=0]"
		public virtual unsafe bool Interval {
			// Ties the getter to the Java method isInterval with signature "()Z" and to its
			// connector; a mismatch in any of the three strings breaks either the managed-to-Java
			// call or the Java-to-managed override.
			[Register ("isInterval", "()Z", "GetIsIntervalHandler")]
			get {
				const string __id = "isInterval.()Z";
				// The id string joins the Java method name and its JNI signature with a dot; the
				// null argument pointer means the method takes no parameters, and the table
				// resolves and caches the method ID on first use.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setInterval", "(Z)V", "GetSetInterval_ZHandler")]
			set {
				const string __id = "setInterval.(Z)V";
				// One argument slot on the stack for the boolean; stackalloc needs the unsafe
				// modifier on the property and frees the slot when the setter returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Calls setInterval on the Java object; the result is void, so only the side
				// effect on the Java object remains.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='getKcal' and count(parameter)=0]"
		public virtual unsafe int Kcal {
			[Register ("getKcal", "()I", "GetGetKcalHandler")]
			get {
				const string __id = "getKcal.()I";
				// Reads getKcal as a 32-bit int through InvokeVirtualInt32Method; the method
				// name's width must match the "I" in the signature.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setKcal", "(I)V", "GetSetKcal_IHandler")]
			set {
				const string __id = "setKcal.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Passes the int setter value in one argument slot; for example, Kcal = 250
				// becomes a Java call to setKcal(250).
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='getLat' and count(parameter)=0]"
		public virtual unsafe double Lat {
			[Register ("getLat", "()D", "GetGetLatHandler")]
			get {
				const string __id = "getLat.()D";
				// Double getter: "getLat.()D" names getLat, which takes no arguments and returns
				// D.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			[Register ("setLat", "(D)V", "GetSetLat_DHandler")]
			set {
				const string __id = "setLat.(D)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Sends the double value to setLat; a value such as 52.52 reaches Java with full
				// double precision.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='getLon' and count(parameter)=0]"
		public virtual unsafe double Lon {
			[Register ("getLon", "()D", "GetGetLonHandler")]
			get {
				const string __id = "getLon.()D";
				// Reads Lon through the same double path as Lat.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			[Register ("setLon", "(D)V", "GetSetLon_DHandler")]
			set {
				const string __id = "setLon.(D)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='getLv1' and count(parameter)=0]"
		public virtual unsafe long Lv1 {
			[Register ("getLv1", "()J", "GetGetLv1Handler")]
			get {
				const string __id = "getLv1.()J";
				// Long getters use InvokeVirtualInt64Method to match the J in "()J"; Lv1 to Lv5
				// and Steps all follow this form.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[Register ("setLv1", "(J)V", "GetSetLv1_JHandler")]
			set {
				const string __id = "setLv1.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Sends the 64-bit value to setLv1 without narrowing.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='getLv2' and count(parameter)=0]"
		public virtual unsafe long Lv2 {
			[Register ("getLv2", "()J", "GetGetLv2Handler")]
			get {
				const string __id = "getLv2.()J";
				// Reads Lv2 through the long path.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[Register ("setLv2", "(J)V", "GetSetLv2_JHandler")]
			set {
				const string __id = "setLv2.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='getLv3' and count(parameter)=0]"
		public virtual unsafe long Lv3 {
			[Register ("getLv3", "()J", "GetGetLv3Handler")]
			get {
				const string __id = "getLv3.()J";
				// Reads Lv3 through the long path.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[Register ("setLv3", "(J)V", "GetSetLv3_JHandler")]
			set {
				const string __id = "setLv3.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='getLv4' and count(parameter)=0]"
		public virtual unsafe long Lv4 {
			[Register ("getLv4", "()J", "GetGetLv4Handler")]
			get {
				const string __id = "getLv4.()J";
				// Reads Lv4 through the long path.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[Register ("setLv4", "(J)V", "GetSetLv4_JHandler")]
			set {
				const string __id = "setLv4.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='getLv5' and count(parameter)=0]"
		public virtual unsafe long Lv5 {
			[Register ("getLv5", "()J", "GetGetLv5Handler")]
			get {
				const string __id = "getLv5.()J";
				// Reads Lv5 through the long path.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[Register ("setLv5", "(J)V", "GetSetLv5_JHandler")]
			set {
				const string __id = "setLv5.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='getMaxLat' and count(parameter)=0]"
		public virtual unsafe double MaxLat {
			[Register ("getMaxLat", "()D", "GetGetMaxLatHandler")]
			get {
				const string __id = "getMaxLat.()D";
				// Reads MaxLat as a double.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			[Register ("setMaxLat", "(D)V", "GetSetMaxLat_DHandler")]
			set {
				const string __id = "setMaxLat.(D)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='getMaxLon' and count(parameter)=0]"
		public virtual unsafe double MaxLon {
			[Register ("getMaxLon", "()D", "GetGetMaxLonHandler")]
			get {
				const string __id = "getMaxLon.()D";
				// Reads MaxLon as a double.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			[Register ("setMaxLon", "(D)V", "GetSetMaxLon_DHandler")]
			set {
				const string __id = "setMaxLon.(D)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='getMaxMets' and count(parameter)=0]"
		public virtual unsafe int MaxMets {
			[Register ("getMaxMets", "()I", "GetGetMaxMetsHandler")]
			get {
				const string __id = "getMaxMets.()I";
				// MaxMets is an int on the Java side, so it is read with the Int32 call.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setMaxMets", "(I)V", "GetSetMaxMets_IHandler")]
			set {
				const string __id = "setMaxMets.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='getMinLat' and count(parameter)=0]"
		public virtual unsafe double MinLat {
			[Register ("getMinLat", "()D", "GetGetMinLatHandler")]
			get {
				const string __id = "getMinLat.()D";
				// Reads MinLat as a double.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			[Register ("setMinLat", "(D)V", "GetSetMinLat_DHandler")]
			set {
				const string __id = "setMinLat.(D)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='getMinLon' and count(parameter)=0]"
		public virtual unsafe double MinLon {
			[Register ("getMinLon", "()D", "GetGetMinLonHandler")]
			get {
				const string __id = "getMinLon.()D";
				// Reads MinLon as a double.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			[Register ("setMinLon", "(D)V", "GetSetMinLon_DHandler")]
			set {
				const string __id = "setMinLon.(D)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='getRadius' and count(parameter)=0]"
		public virtual unsafe float Radius {
			[Register ("getRadius", "()F", "GetGetRadiusHandler")]
			get {
				const string __id = "getRadius.()F";
				// Float getter; InvokeVirtualSingleMethod matches the F in "()F", and C# float is
				// the same 32-bit width as the Java float.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			[Register ("setRadius", "(F)V", "GetSetRadius_FHandler")]
			set {
				const string __id = "setRadius.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Sends the float Radius value to setRadius(F).
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='getSteps' and count(parameter)=0]"
		public virtual unsafe long Steps {
			[Register ("getSteps", "()J", "GetGetStepsHandler")]
			get {
				const string __id = "getSteps.()J";
				// Reads Steps through the long path.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[Register ("setSteps", "(J)V", "GetSetSteps_JHandler")]
			set {
				const string __id = "setSteps.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/method[@name='isWatch' and count(parameter)=0]"
		public virtual unsafe bool Watch {
			[Register ("isWatch", "()Z", "GetIsWatchHandler")]
			get {
				const string __id = "isWatch.()Z";
				// Reads Watch as a boolean through isWatch.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setWatch", "(Z)V", "GetSetWatch_ZHandler")]
			set {
				const string __id = "setWatch.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Sends the boolean value to setWatch.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/constructor[@name='MapCylinderModel' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.domain.model.MapCylinderModel'] and parameter[2][@type='com.dordario.obvalix2.ext.steptracker.domain.model.MapCylinderModel']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/steptracker/domain/model/MapCylinderModel;Lcom/dordario/obvalix2/ext/steptracker/domain/model/MapCylinderModel;)V", "")]
		public unsafe MapCylinderModel (global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel p0, global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is non-zero only when a Java object for this peer already exists before
			// this constructor runs; returning here keeps a second Java instance from being
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// The finally block below runs even if the Java constructor throws, so the arguments
			// stay reachable for the whole call.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument becomes a null Java reference; otherwise the wrapper's
				// JNI handle is passed, so p0 must not be disposed before this call.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Allocates the Java object for GetType(), which may be a managed subclass, and
				// returns a local reference without running any Java constructor yet.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/steptracker/domain/model/MapCylinderModel;Lcom/dordario/obvalix2/ext/steptracker/domain/model/MapCylinderModel;)V", GetType (), __args);
				// Takes over the local reference and stores it as this peer's handle before the
				// Java constructor runs, so any callback into an overridden property during
				// construction already finds this managed object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor that takes two MapCylinderModel references, with the
				// same argument slots built above.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/steptracker/domain/model/MapCylinderModel;Lcom/dordario/obvalix2/ext/steptracker/domain/model/MapCylinderModel;)V", this, __args);
			} finally {
				// Keeps p0 and p1 from being collected or finalized while only their raw handles
				// are held in __args; without this their JNI references could be released in the
				// middle of the call.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.model']/class[@name='MapCylinderModel']/constructor[@name='MapCylinderModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.domain.model.MapCylinderModel']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/steptracker/domain/model/MapCylinderModel;)V", "")]
		public unsafe MapCylinderModel (global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.MapCylinderModel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as in the two-argument constructor: an existing handle means the Java
			// object was created first, so nothing more is allocated.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only one argument slot is needed here; a null p0 becomes a Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/steptracker/domain/model/MapCylinderModel;)V", GetType (), __args);
				// As in the other constructor, the handle is set between allocation and the Java
				// constructor call so that callbacks made during construction can reach this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/steptracker/domain/model/MapCylinderModel;)V", this, __args);
			} finally {
				// Keeps p0 alive until the Java constructor has finished using its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
