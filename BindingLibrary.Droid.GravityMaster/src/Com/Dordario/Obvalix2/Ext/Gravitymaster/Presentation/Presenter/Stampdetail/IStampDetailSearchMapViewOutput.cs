using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='StampDetailSearchMapViewOutput']"
	[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/StampDetailSearchMapViewOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutputInvoker")]
	public interface IStampDetailSearchMapViewOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='StampDetailSearchMapViewOutput']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onError", "(Ljava/lang/Throwable;)V", "GetOnError_Ljava_lang_Throwable_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnError (Java.Lang.Throwable p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='StampDetailSearchMapViewOutput']/method[@name='searchPreEcecute' and count(parameter)=0]"
		[Register ("searchPreEcecute", "()V", "GetSearchPreEcecuteHandler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SearchPreEcecute ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='StampDetailSearchMapViewOutput']/method[@name='searchResult' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[Register ("searchResult", "(ZLjava/lang/String;)V", "GetSearchResult_ZLjava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SearchResult (bool p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='StampDetailSearchMapViewOutput']/method[@name='setLocatorSuggestionResults' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("setLocatorSuggestionResults", "(Ljava/util/List;)V", "GetSetLocatorSuggestionResults_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IStampDetailSearchMapViewOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetLocatorSuggestionResults (System.Collections.IList p0);

	}
}
