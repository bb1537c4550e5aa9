/*
 * Declares a Java interface that bundles seven observer interfaces nested in WatchIFReceptor and
 * exposes each through a read-only property mapped to a Java getter. Code that holds a group reads
 * the observer it needs and calls that observer's callback. Every property is nullable, so a Java
 * implementation can leave any observer unset. The watch-count observer and the step-tracker
 * observer in this document are not part of this group.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {
	public partial class WatchIFReceptor {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterObserverGroup']"
		[Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterObserverGroup", "", "Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterObserverGroupInvoker")]
		public interface IEXTMudMasterObserverGroup : IJavaObject, IDisposable, IJavaPeerable {

			/// <summary>
			/// Maps to Java getClearLocationPointObserver, whose observer takes a single string in
			/// ShouldClearLocationPoint. Null means the group offers no such observer, and callers
			/// must check for it before calling.
			/// </summary>
			WatchIFReceptor.IEXTMudMasterClearLocationPointObserver? ClearLocationPointObserver {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterObserverGroup']/method[@name='getClearLocationPointObserver' and count(parameter)=0]"
				[Register ("getClearLocationPointObserver", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterClearLocationPointObserver;", "GetGetClearLocationPointObserverHandler:Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")]
				get;
			}

			/// <summary>
			/// Maps to Java getLocationIndicatorGuideObserver, whose callback takes a string and a
			/// boolean. The runtime wraps a non-null Java result through the invoker named in that
			/// interface's Register attribute.
			/// </summary>
			WatchIFReceptor.IEXTMudMasterLocationIndicatorGuideObserver? LocationIndicatorGuideObserver {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterObserverGroup']/method[@name='getLocationIndicatorGuideObserver' and count(parameter)=0]"
				[Register ("getLocationIndicatorGuideObserver", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterLocationIndicatorGuideObserver;", "GetGetLocationIndicatorGuideObserverHandler:Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")]
				get;
			}

			/// <summary>
			/// Maps to Java getProfileSettingObserver, whose callback receives a ProfileSetting
			/// object with a string, both of which may be null.
			/// </summary>
			WatchIFReceptor.IEXTMudMasterProfileSettingObserver? ProfileSettingObserver {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterObserverGroup']/method[@name='getProfileSettingObserver' and count(parameter)=0]"
				[Register ("getProfileSettingObserver", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterProfileSettingObserver;", "GetGetProfileSettingObserverHandler:Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")]
				get;
			}

			/// <summary>
			/// Maps to Java getUnitSettingObserver, whose callback receives a UnitSetting object,
			/// such as the one bound in this namespace with its Temperature value, along with a
			/// string.
			/// </summary>
			WatchIFReceptor.IEXTMudMasterUnitSettingObserver? UnitSettingObserver {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterObserverGroup']/method[@name='getUnitSettingObserver' and count(parameter)=0]"
				[Register ("getUnitSettingObserver", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterUnitSettingObserver;", "GetGetUnitSettingObserverHandler:Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")]
				get;
			}

			/// <summary>
			/// Maps to Java getUpdateWatchStatusObserver, whose callback takes one nullable string.
			/// </summary>
			WatchIFReceptor.IEXTMudMasterUpdateWatchStatusObserver? UpdateWatchStatusObserver {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterObserverGroup']/method[@name='getUpdateWatchStatusObserver' and count(parameter)=0]"
				[Register ("getUpdateWatchStatusObserver", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterUpdateWatchStatusObserver;", "GetGetUpdateWatchStatusObserverHandler:Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")]
				get;
			}

			/// <summary>
			/// Maps to Java getWatchConnectionObserver, whose callback takes no arguments and
			/// returns nothing.
			/// </summary>
			WatchIFReceptor.IEXTMudMasterWatchConnectionObserver? WatchConnectionObserver {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterObserverGroup']/method[@name='getWatchConnectionObserver' and count(parameter)=0]"
				[Register ("getWatchConnectionObserver", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterWatchConnectionObserver;", "GetGetWatchConnectionObserverHandler:Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")]
				get;
			}

			/// <summary>
			/// Maps to Java getWatchIFObserver, whose single callback receives a screen name
			/// string.
			/// </summary>
			WatchIFReceptor.IEXTMudMasterWatchIFObserver? WatchIFObserver {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/interface[@name='WatchIFReceptor']/interface[@name='EXTMudMasterObserverGroup']/method[@name='getWatchIFObserver' and count(parameter)=0]"
				[Register ("getWatchIFObserver", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterWatchIFObserver;", "GetGetWatchIFObserverHandler:Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor/IEXTMudMasterObserverGroupInvoker, BindingLibrary.Droid.GravityMaster")]
				get;
			}

		}
	}
}
