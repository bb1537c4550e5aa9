/*
 * Makes a Java class usable from C# and lets C# subclasses answer its Java calls. Every instance
 * getter sends a "name.signature" key to the shared _members table, which calls the Java method
 * and hands back a local reference that is turned into a managed string or array. Each static
 * property reads a Java static array field the same way. For calls coming from Java, the handler
 * names in the Register attributes lead to cached delegates around the n_ methods, which look up
 * the managed object, call its virtual getter and return a new JNI reference. The parameterless
 * constructor creates the Java object, while the protected one wraps a handle that already exists.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo
{

	/// <java-name>
	/// com/dordario/obvalix2/ext/rangeman/data/datasource/demo/RMWDemoData2
	/// </java-name>
	[global::Android.Runtime.Register("com/dordario/obvalix2/ext/rangeman/data/datasource/demo/RMWDemoData2", DoNotGenerateAcw = true)]
	public class RMWDemoData2 : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput
	{
		/// <summary>
		/// Handle of the Java class tied to this binding, taken from _members; new hides the base
		/// class's class_ref so code in this type uses this class.
		/// </summary>
		internal static new IntPtr class_ref
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared _members table; every JNI lookup in this class goes through it, keyed
		/// by the string in each member's __id.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get
			{
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// binding level stands for; both come from _members, so they cannot drift apart.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType
		{
			get
			{
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object rather than creating one; transfer says whether this peer
		/// takes over the given reference, and no Java constructor runs.
		/// </summary>
		protected RMWDemoData2(IntPtr javaReference, JniHandleOwnership transfer) : base(
			javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback for getGroupTitle; it stays null until the runtime first asks
		/// GetGetGroupTitleHandler for it.
		/// </summary>
		static Delegate cb_getGroupTitle;
#pragma warning disable 0169
		/// <summary>
		/// Named by string in the Register attribute on GroupTitle, so renaming it without updating
		/// that attribute would break the lookup.
		/// </summary>
		static Delegate GetGetGroupTitleHandler()
		{
			// The delegate is built on first request and reused for every later call; its Func
			// shape takes the JNI environment and the Java this and returns a reference.
			if (cb_getGroupTitle == null)
				cb_getGroupTitle = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetGroupTitle);

			return cb_getGroupTitle;
		}
		/// <summary>
		/// Entry point Java reaches when getGroupTitle is called on a Java object backed by this
		/// class.
		/// </summary>
		static IntPtr n_GetGroupTitle(IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer finds the managed peer without taking ownership of native__this, which
			// Java still owns. GroupTitle is virtual, so a subclass override answers, and
			// NewString gives Java a fresh local reference to the text.
			return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GroupTitle);
		}
#pragma warning restore 0169

		static Delegate cb_getAlt;
#pragma warning disable 0169
		static Delegate GetGetAltHandler()
		{
			if (cb_getAlt == null)
				cb_getAlt = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetAlt);

			return cb_getAlt;
		}
		static IntPtr n_GetAlt(IntPtr jnienv, IntPtr native__this)
		{
			// GetAlt returns a managed double[], so NewArray builds a Java double[] from it before
			// it goes back to the caller.
			return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetAlt());
		}
#pragma warning restore 0169

		static Delegate cb_getLat;
#pragma warning disable 0169
		static Delegate GetGetLatHandler()
		{
			if (cb_getLat == null)
				cb_getLat = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLat);

			return cb_getLat;
		}
		static IntPtr n_GetLat(IntPtr jnienv, IntPtr native__this)
		{
			// Same path as n_GetAlt, reading GetLat on the managed peer instead.
			return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetLat());
		}
#pragma warning restore 0169

		static Delegate cb_getLon;
#pragma warning disable 0169
		static Delegate GetGetLonHandler()
		{
			if (cb_getLon == null)
				cb_getLon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLon);

			return cb_getLon;
		}
		static IntPtr n_GetLon(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetLon());
		}
#pragma warning restore 0169

		static Delegate cb_getMemos;
#pragma warning disable 0169
		static Delegate GetGetMemosHandler()
		{
			if (cb_getMemos == null)
				cb_getMemos = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetMemos);

			return cb_getMemos;
		}
		static IntPtr n_GetMemos(IntPtr jnienv, IntPtr native__this)
		{
			// GetMemos yields strings, so NewArray here builds a Java String array rather than a
			// primitive one; the element type follows the managed array passed in.
			return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetMemos());
		}
#pragma warning restore 0169

		static Delegate cb_getPAlt;
#pragma warning disable 0169
		static Delegate GetGetPAltHandler()
		{
			if (cb_getPAlt == null)
				cb_getPAlt = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPAlt);

			return cb_getPAlt;
		}
		static IntPtr n_GetPAlt(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPAlt());
		}
#pragma warning restore 0169

		static Delegate cb_getPIcon;
#pragma warning disable 0169
		static Delegate GetGetPIconHandler()
		{
			if (cb_getPIcon == null)
				cb_getPIcon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPIcon);

			return cb_getPIcon;
		}
		static IntPtr n_GetPIcon(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPIcon());
		}
#pragma warning restore 0169

		static Delegate cb_getPLat;
#pragma warning disable 0169
		static Delegate GetGetPLatHandler()
		{
			if (cb_getPLat == null)
				cb_getPLat = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPLat);

			return cb_getPLat;
		}
		static IntPtr n_GetPLat(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPLat());
		}
#pragma warning restore 0169

		static Delegate cb_getPLon;
#pragma warning disable 0169
		static Delegate GetGetPLonHandler()
		{
			if (cb_getPLon == null)
				cb_getPLon = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPLon);

			return cb_getPLon;
		}
		static IntPtr n_GetPLon(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPLon());
		}
#pragma warning restore 0169

		static Delegate cb_getPTime;
#pragma warning disable 0169
		static Delegate GetGetPTimeHandler()
		{
			if (cb_getPTime == null)
				cb_getPTime = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPTime);

			return cb_getPTime;
		}
		static IntPtr n_GetPTime(IntPtr jnienv, IntPtr native__this)
		{
			// Returns long values, matching the ()[J signature on GetPTime; GetTime's callback
			// takes the same long path.
			return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPTime());
		}
#pragma warning restore 0169

		static Delegate cb_getPhotoPaths;
#pragma warning disable 0169
		static Delegate GetGetPhotoPathsHandler()
		{
			if (cb_getPhotoPaths == null)
				cb_getPhotoPaths = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPhotoPaths);

			return cb_getPhotoPaths;
		}
		static IntPtr n_GetPhotoPaths(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPhotoPaths());
		}
#pragma warning restore 0169

		static Delegate cb_getTime;
#pragma warning disable 0169
		static Delegate GetGetTimeHandler()
		{
			if (cb_getTime == null)
				cb_getTime = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTime);

			return cb_getTime;
		}
		static IntPtr n_GetTime(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetTime());
		}
#pragma warning restore 0169

		static Delegate cb_getTitles;
#pragma warning disable 0169
		static Delegate GetGetTitlesHandler()
		{
			if (cb_getTitles == null)
				cb_getTitles = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTitles);

			return cb_getTitles;
		}
		static IntPtr n_GetTitles(IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray(global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData2>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetTitles());
		}
#pragma warning restore 0169

		/// <summary>
		/// Built once per type from the JNI class name and the managed type. Every property, method
		/// and constructor here resolves its Java member through it, so the class string must match
		/// the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/rangeman/data/datasource/demo/RMWDemoData2", typeof(RMWDemoData2));

		/// <summary>
		/// Virtual, so a subclass override is what n_GetGroupTitle calls when Java asks for the
		/// value; the Register attribute ties the Java getter name and signature to
		/// GetGetGroupTitleHandler.
		/// </summary>
		public virtual unsafe string GroupTitle
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData2']/method[@name='getGroupTitle' and count(parameter)=0]"
			[Register("getGroupTitle", "()Ljava/lang/String;", "GetGetGroupTitleHandler")]
			get
			{
				// The key joins the Java method name and its JNI signature with a dot;
				// ()Ljava/lang/String; means no arguments and a String result.
				const string __id = "getGroupTitle.()Ljava/lang/String;";

				try
				{
					// Invokes the Java method virtually on this object, so an override in a Java
					// subclass runs; the null means no arguments are passed.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
					// TransferLocalRef hands the local reference to GetString, which takes it over
					// after reading the text.
					return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData2']/field[@name='alt']"
		[Register("alt")]
		public static IList<double> Alt
		{
			get
			{
				// The key for a static field is name.type, where [D is the JNI code for a double
				// array.
				const string __id = "alt.[D";
				var __v = _members.StaticFields.GetObjectValue(__id);
				// No setter exists, so these static fields can only be read from C#; each access
				// reads the field again through JNI.
				return JavaArray<double>.FromJniHandle(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Register links the Java method getAlt, signature ()[D, to GetGetAltHandler, the route
		/// Java uses to reach an override of this method.
		/// </summary>
		[Register("getAlt", "()[D", "GetGetAltHandler")]
		public virtual unsafe double[] GetAlt()
		{
			const string __id = "getAlt.()[D";

			try
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
				// GetArray turns the Java double[] into a managed array and takes over the local
				// reference; the cast is needed because GetArray returns a general Array.
				return (double[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(double));
			}
			finally
			{
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData2']/field[@name='lat']"
		[Register("lat")]
		public static IList<double> Lat
		{
			get
			{
				const string __id = "lat.[D";
				var __v = _members.StaticFields.GetObjectValue(__id);
				// Unlike GetLat, this needs no instance, since it reads the static field lat
				// through StaticFields rather than InstanceMethods.
				return JavaArray<double>.FromJniHandle(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("getLat", "()[D", "GetGetLatHandler")]
		public virtual unsafe double[] GetLat()
		{
			const string __id = "getLat.()[D";

			try
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
				return (double[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(double));
			}
			finally
			{
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData2']/field[@name='lon']"
		[Register("lon")]
		public static IList<double> Lon
		{
			get
			{
				const string __id = "lon.[D";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return JavaArray<double>.FromJniHandle(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("getLon", "()[D", "GetGetLonHandler")]
		public virtual unsafe double[] GetLon()
		{
			const string __id = "getLon.()[D";

			try
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
				return (double[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(double));
			}
			finally
			{
			}
		}

		[Register("getMemos", "()[Ljava/lang/String;", "GetGetMemosHandler")]
		public virtual unsafe string[] GetMemos()
		{
			const string __id = "getMemos.()[Ljava/lang/String;";

			try
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
				// The element type given to GetArray must match the Java array; typeof(string)
				// turns each java.lang.String element into a managed string.
				return (string[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(string));
			}
			finally
			{
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData2']/field[@name='palt']"
		[Register("palt")]
		public static IList<double> Palt
		{
			get
			{
				const string __id = "palt.[D";
				var __v = _members.StaticFields.GetObjectValue(__id);
				// Palt matches the Java field palt, while GetPAlt below maps getPAlt; the two
				// names reach different Java members.
				return JavaArray<double>.FromJniHandle(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("getPAlt", "()[D", "GetGetPAltHandler")]
		public virtual unsafe double[] GetPAlt()
		{
			const string __id = "getPAlt.()[D";

			try
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
				return (double[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(double));
			}
			finally
			{
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData2']/field[@name='picon']"
		[Register("picon")]
		public static IList<int> Picon
		{
			get
			{
				const string __id = "picon.[I";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return JavaArray<int>.FromJniHandle(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("getPIcon", "()[I", "GetGetPIconHandler")]
		public virtual unsafe int[] GetPIcon()
		{
			const string __id = "getPIcon.()[I";

			try
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
				return (int[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(int));
			}
			finally
			{
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData2']/field[@name='plat']"
		[Register("plat")]
		public static IList<double> Plat
		{
			get
			{
				const string __id = "plat.[D";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return JavaArray<double>.FromJniHandle(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("getPLat", "()[D", "GetGetPLatHandler")]
		public virtual unsafe double[] GetPLat()
		{
			const string __id = "getPLat.()[D";

			try
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
				return (double[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(double));
			}
			finally
			{
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData2']/field[@name='plon']"
		[Register("plon")]
		public static IList<double> Plon
		{
			get
			{
				const string __id = "plon.[D";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return JavaArray<double>.FromJniHandle(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("getPLon", "()[D", "GetGetPLonHandler")]
		public virtual unsafe double[] GetPLon()
		{
			const string __id = "getPLon.()[D";

			try
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
				return (double[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(double));
			}
			finally
			{
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData2']/field[@name='ptime']"
		[Register("ptime")]
		public static IList<long> Ptime
		{
			get
			{
				// [J is the JNI code for long, so Java long values arrive as C# long without
				// narrowing.
				const string __id = "ptime.[J";
				var __v = _members.StaticFields.GetObjectValue(__id);
				return JavaArray<long>.FromJniHandle(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("getPTime", "()[J", "GetGetPTimeHandler")]
		public virtual unsafe long[] GetPTime()
		{
			const string __id = "getPTime.()[J";

			try
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
				return (long[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(long));
			}
			finally
			{
			}
		}

		[Register("getPhotoPaths", "()[Ljava/lang/String;", "GetGetPhotoPathsHandler")]
		public virtual unsafe string[] GetPhotoPaths()
		{
			const string __id = "getPhotoPaths.()[Ljava/lang/String;";

			try
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
				// Converted like GetMemos; the strings are passed through with no checks on their
				// content.
				return (string[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(string));
			}
			finally
			{
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData2']/field[@name='time']"
		[Register("time")]
		public static IList<long> Time
		{
			get
			{
				const string __id = "time.[J";
				var __v = _members.StaticFields.GetObjectValue(__id);
				// Time and GetTime reach different Java members, the static field time and the
				// instance method getTime, and may return different arrays.
				return JavaArray<long>.FromJniHandle(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("getTime", "()[J", "GetGetTimeHandler")]
		public virtual unsafe long[] GetTime()
		{
			const string __id = "getTime.()[J";

			try
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
				return (long[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(long));
			}
			finally
			{
			}
		}

		[Register("getTitles", "()[Ljava/lang/String;", "GetGetTitlesHandler")]
		public virtual unsafe string[] GetTitles()
		{
			const string __id = "getTitles.()[Ljava/lang/String;";

			try
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
				return (string[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(string));
			}
			finally
			{
			}
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData2']/constructor[@name='RMWDemoData2' and count(parameter)=0]"
		[Register(".ctor", "()V", "")]
		public unsafe RMWDemoData2() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java no-argument constructor, used as the key in both creation
			// calls below.
			const string __id = "()V";

			try
			{
				// The base call stored no handle, so a non-zero Handle here means a Java peer was
				// attached during base construction, and this constructor skips creating another
				// Java object.
				if (Handle != IntPtr.Zero)
					return;

				// Passing GetType() lets the runtime pick the Java class for the actual runtime
				// type, which differs from RMWDemoData2 when a C# subclass is built; the Java
				// constructor has not run yet.
				var __o = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
				// The handle is set before the Java constructor runs, so a callback into an n_
				// method during construction can already find this managed object.
				SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java ()V constructor on the object allocated above; it must follow both
				// StartCreateInstance and SetHandle.
				_members.InstanceMethods.FinishCreateInstance(__id, this, null);
			}
			finally
			{
			}
		}

	}
}
