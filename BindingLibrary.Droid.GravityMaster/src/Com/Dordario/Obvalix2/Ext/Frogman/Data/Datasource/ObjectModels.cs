/*
 * Declares C# interfaces that mirror Java interfaces, so managed code can implement them or call
 * them across the Java bridge. Each Register attribute pairs a member with its Java name and JNI
 * signature, and names a handler on an Invoker type in this assembly that forwards calls from
 * Java. For example, "(ZLjava/lang/String;)V" is a method taking a boolean and a string and
 * returning nothing. Every interface extends IJavaObject, IDisposable and IJavaPeerable, so each
 * implementation is tied to a Java peer object and should be disposed. Almost every member is a
 * void method that receives data; the demo interface instead exposes getters that return arrays.
 */
namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/interface[@name='MediaStoreGpxSourceOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/data/datasource/MediaStoreGpxSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.IMediaStoreGpxSourceOutputInvoker")]
	public interface IMediaStoreGpxSourceOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/interface[@name='MediaStoreGpxSourceOutput']/method[@name='setInputDataModelList' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.dordario.obvalix2.ext.frogman.domain.model.InputDataModel&gt;']]"
		[global::Android.Runtime.Register ("setInputDataModelList", "(Ljava/util/List;)V", "GetSetInputDataModelList_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.IMediaStoreGpxSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetInputDataModelList (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.InputDataModel> p0);

	}
}
namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/interface[@name='FMWDemoDataOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/data/datasource/demo/FMWDemoDataOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutputInvoker")]
	public interface IFMWDemoDataOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/interface[@name='FMWDemoDataOutput']/method[@name='getAlt' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getAlt", "()[D", "GetGetAltHandler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		double[] GetAlt ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/interface[@name='FMWDemoDataOutput']/method[@name='getLat' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getLat", "()[D", "GetGetLatHandler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		double[] GetLat ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/interface[@name='FMWDemoDataOutput']/method[@name='getLon' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getLon", "()[D", "GetGetLonHandler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		double[] GetLon ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/interface[@name='FMWDemoDataOutput']/method[@name='getMemos' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getMemos", "()[Ljava/lang/String;", "GetGetMemosHandler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		string[] GetMemos ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/interface[@name='FMWDemoDataOutput']/method[@name='getPAlt' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getPAlt", "()[D", "GetGetPAltHandler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		double[] GetPAlt ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/interface[@name='FMWDemoDataOutput']/method[@name='getPIcon' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getPIcon", "()[I", "GetGetPIconHandler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		int[] GetPIcon ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/interface[@name='FMWDemoDataOutput']/method[@name='getPLat' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getPLat", "()[D", "GetGetPLatHandler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		double[] GetPLat ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/interface[@name='FMWDemoDataOutput']/method[@name='getPLon' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getPLon", "()[D", "GetGetPLonHandler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		double[] GetPLon ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/interface[@name='FMWDemoDataOutput']/method[@name='getPTime' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getPTime", "()[J", "GetGetPTimeHandler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		long[] GetPTime ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/interface[@name='FMWDemoDataOutput']/method[@name='getPhotoPaths' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getPhotoPaths", "()[Ljava/lang/String;", "GetGetPhotoPathsHandler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		string[] GetPhotoPaths ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/interface[@name='FMWDemoDataOutput']/method[@name='getTime' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getTime", "()[J", "GetGetTimeHandler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		long[] GetTime ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/interface[@name='FMWDemoDataOutput']/method[@name='getTitles' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getTitles", "()[Ljava/lang/String;", "GetGetTitlesHandler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		string[] GetTitles ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/interface[@name='FMWDemoDataOutput']/method[@name='getGroupTitle' and count(parameter)=0]"
		string GroupTitle {
			// The Register attribute sits on the get accessor, so Java's getGroupTitle appears
			// here as a read-only property rather than as a Get method like the array getters
			// above. Its JNI signature "()Ljava/lang/String;" takes no arguments and returns a
			// single java.lang.String, which reaches managed code as a C# string.
			[global::Android.Runtime.Register ("getGroupTitle", "()Ljava/lang/String;", "GetGetGroupTitleHandler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")] get;
		}

	}
}
namespace Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase']/interface[@name='DivingDetailSearchMapViewUseCaseOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/usecase/DivingDetailSearchMapViewUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutputInvoker")]
	public interface IDivingDetailSearchMapViewUseCaseOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase']/interface[@name='DivingDetailSearchMapViewUseCaseOutput']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("onError", "(Ljava/lang/Throwable;)V", "GetOnError_Ljava_lang_Throwable_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnError (global::Java.Lang.Throwable p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase']/interface[@name='DivingDetailSearchMapViewUseCaseOutput']/method[@name='searchPreEcecute' and count(parameter)=0]"
		[global::Android.Runtime.Register ("searchPreEcecute", "()V", "GetSearchPreEcecuteHandler:Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SearchPreEcecute ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase']/interface[@name='DivingDetailSearchMapViewUseCaseOutput']/method[@name='searchResult' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("searchResult", "(ZLjava/lang/String;)V", "GetSearchResult_ZLjava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SearchResult (bool p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase']/interface[@name='DivingDetailSearchMapViewUseCaseOutput']/method[@name='setLocatorSuggestionResults' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.uzabase.android.locator.models.LocatorSuggestionResult&gt;']]"
		[global::Android.Runtime.Register ("setLocatorSuggestionResults", "(Ljava/util/List;)V", "GetSetLocatorSuggestionResults_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingDetailSearchMapViewUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetLocatorSuggestionResults (global::System.Collections.IList p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase']/interface[@name='DivingListUseCaseOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/usecase/DivingListUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingListUseCaseOutputInvoker")]
	public interface IDivingListUseCaseOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase']/interface[@name='DivingListUseCaseOutput']/method[@name='setDivingLogListModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.frogman.domain.model.DivingLogListModel']]"
		[global::Android.Runtime.Register ("setDivingLogListModel", "(Lcom/dordario/obvalix2/ext/frogman/domain/model/DivingLogListModel;)V", "GetSetDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingListUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetDivingLogListModel (global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.DivingLogListModel p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase']/interface[@name='WatchIFReceptorUseCaseOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/usecase/WatchIFReceptorUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IWatchIFReceptorUseCaseOutputInvoker")]
	public interface IWatchIFReceptorUseCaseOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase']/interface[@name='WatchIFReceptorUseCaseOutput']/method[@name='setTopDivingLog' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor.TopDivingLog']]"
		[global::Android.Runtime.Register ("setTopDivingLog", "(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$TopDivingLog;)V", "GetSetTopDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TopDivingLog_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IWatchIFReceptorUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetTopDivingLog (global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.TopDivingLog p0);

	}
}
namespace Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.Threed {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase.threed']/interface[@name='ThreeDMapUseCaseOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/usecase/threed/ThreeDMapUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.Threed.IThreeDMapUseCaseOutputInvoker")]
	public interface IThreeDMapUseCaseOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.usecase.threed']/interface[@name='ThreeDMapUseCaseOutput']/method[@name='setJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setJson", "(Ljava/lang/String;)V", "GetSetJson_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.Threed.IThreeDMapUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetJson (string p0);

	}
}
namespace Com.Dordario.Obvalix2.Ext.Frogman.Presentation.Presenter.Divingdetail {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.presenter.divingdetail']/interface[@name='DivingDetailSearchMapViewOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/presentation/presenter/divingdetail/DivingDetailSearchMapViewOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Presentation.Presenter.Divingdetail.IDivingDetailSearchMapViewOutputInvoker")]
	public interface IDivingDetailSearchMapViewOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.presenter.divingdetail']/interface[@name='DivingDetailSearchMapViewOutput']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("onError", "(Ljava/lang/Throwable;)V", "GetOnError_Ljava_lang_Throwable_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Presentation.Presenter.Divingdetail.IDivingDetailSearchMapViewOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnError (global::Java.Lang.Throwable p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.presenter.divingdetail']/interface[@name='DivingDetailSearchMapViewOutput']/method[@name='searchPreEcecute' and count(parameter)=0]"
		[global::Android.Runtime.Register ("searchPreEcecute", "()V", "GetSearchPreEcecuteHandler:Com.Dordario.Obvalix2.Ext.Frogman.Presentation.Presenter.Divingdetail.IDivingDetailSearchMapViewOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SearchPreEcecute ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.presenter.divingdetail']/interface[@name='DivingDetailSearchMapViewOutput']/method[@name='searchResult' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("searchResult", "(ZLjava/lang/String;)V", "GetSearchResult_ZLjava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Presentation.Presenter.Divingdetail.IDivingDetailSearchMapViewOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SearchResult (bool p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.presenter.divingdetail']/interface[@name='DivingDetailSearchMapViewOutput']/method[@name='setLocatorSuggestionResults' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.uzabase.android.locator.models.LocatorSuggestionResult&gt;']]"
		[global::Android.Runtime.Register ("setLocatorSuggestionResults", "(Ljava/util/List;)V", "GetSetLocatorSuggestionResults_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Presentation.Presenter.Divingdetail.IDivingDetailSearchMapViewOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetLocatorSuggestionResults (global::System.Collections.IList p0);

	}
}
namespace Com.Dordario.Obvalix2.Ext.Frogman.Presentation.Presenter.Divinglist {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.presenter.divinglist']/interface[@name='DivingListOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/presentation/presenter/divinglist/DivingListOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Presentation.Presenter.Divinglist.IDivingListOutputInvoker")]
	public interface IDivingListOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.presenter.divinglist']/interface[@name='DivingListOutput']/method[@name='setDivingLogListModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.frogman.domain.model.DivingLogListModel']]"
		[global::Android.Runtime.Register ("setDivingLogListModel", "(Lcom/dordario/obvalix2/ext/frogman/domain/model/DivingLogListModel;)V", "GetSetDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Presentation.Presenter.Divinglist.IDivingListOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetDivingLogListModel (global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.DivingLogListModel p0);

	}
}
namespace Com.Dordario.Obvalix2.Ext.Frogman.Presentation.Presenter.Threed {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.presenter.threed']/interface[@name='ThreeDMapOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/presentation/presenter/threed/ThreeDMapOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Presentation.Presenter.Threed.IThreeDMapOutputInvoker")]
	public interface IThreeDMapOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.presenter.threed']/interface[@name='ThreeDMapOutput']/method[@name='setJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setJson", "(Ljava/lang/String;)V", "GetSetJson_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Presentation.Presenter.Threed.IThreeDMapOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetJson (string p0);

	}
}
namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/interface[@name='GeoDataSourceOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/GeoDataSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IGeoDataSourceOutputInvoker")]
	public interface IGeoDataSourceOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/interface[@name='GeoDataSourceOutput']/method[@name='onErrorGetGeoData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onErrorGetGeoData", "(Ljava/lang/String;)V", "GetOnErrorGetGeoData_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IGeoDataSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnErrorGetGeoData (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/interface[@name='GeoDataSourceOutput']/method[@name='onSuccessGetGeoData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onSuccessGetGeoData", "(Ljava/lang/String;)V", "GetOnSuccessGetGeoData_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IGeoDataSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnSuccessGetGeoData (string p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/interface[@name='GroupListSourceOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/GroupListSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IGroupListSourceOutputInvoker")]
	public interface IGroupListSourceOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/interface[@name='GroupListSourceOutput']/method[@name='setGroupList' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;com.dordario.obvalix2.ext.gravitymaster.data.entity.GroupEntity&gt;'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("setGroupList", "(Ljava/util/List;II)V", "GetSetGroupList_Ljava_util_List_IIHandler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IGroupListSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetGroupList (global::System.Collections.IList p0, int p1, int p2);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/interface[@name='StampDetailSearchMapViewSourceOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/StampDetailSearchMapViewSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IStampDetailSearchMapViewSourceOutputInvoker")]
	public interface IStampDetailSearchMapViewSourceOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/interface[@name='StampDetailSearchMapViewSourceOutput']/method[@name='displaySearchResult' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("displaySearchResult", "(DDLjava/lang/String;)V", "GetDisplaySearchResult_DDLjava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IStampDetailSearchMapViewSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void DisplaySearchResult (double p0, double p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/interface[@name='StampDetailSearchMapViewSourceOutput']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("onError", "(Ljava/lang/Throwable;)V", "GetOnError_Ljava_lang_Throwable_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IStampDetailSearchMapViewSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnError (global::Java.Lang.Throwable p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/interface[@name='StampDetailSearchMapViewSourceOutput']/method[@name='searchPreEcecute' and count(parameter)=0]"
		[global::Android.Runtime.Register ("searchPreEcecute", "()V", "GetSearchPreEcecuteHandler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IStampDetailSearchMapViewSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SearchPreEcecute ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/interface[@name='StampDetailSearchMapViewSourceOutput']/method[@name='searchResult' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("searchResult", "(ZLjava/lang/String;)V", "GetSearchResult_ZLjava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IStampDetailSearchMapViewSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SearchResult (bool p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/interface[@name='StampDetailSearchMapViewSourceOutput']/method[@name='setLocatorSuggestionResults' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.uzabase.android.locator.models.LocatorSuggestionResult&gt;']]"
		[global::Android.Runtime.Register ("setLocatorSuggestionResults", "(Ljava/util/List;)V", "GetSetLocatorSuggestionResults_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IStampDetailSearchMapViewSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetLocatorSuggestionResults (global::System.Collections.IList p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/interface[@name='StampListSourceOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/StampListSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IStampListSourceOutputInvoker")]
	public interface IStampListSourceOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/interface[@name='StampListSourceOutput']/method[@name='setMissionStampList' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.dordario.obvalix2.ext.gravitymaster.data.entity.StampEntity&gt;'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setMissionStampList", "(Ljava/util/List;I)V", "GetSetMissionStampList_Ljava_util_List_IHandler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IStampListSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetMissionStampList (global::System.Collections.IList p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/interface[@name='StampListSourceOutput']/method[@name='setMissionStampListModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.domain.model.MissionStampListModel']]"
		[global::Android.Runtime.Register ("setMissionStampListModel", "(Lcom/dordario/obvalix2/ext/gravitymaster/domain/model/MissionStampListModel;)V", "GetSetMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.IStampListSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetMissionStampListModel (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.MissionStampListModel p0);

	}
}
namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='GeoDataUseCaseOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/GeoDataUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IGeoDataUseCaseOutputInvoker")]
	public interface IGeoDataUseCaseOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='GeoDataUseCaseOutput']/method[@name='onErrorGetGeoData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onErrorGetGeoData", "(Ljava/lang/String;)V", "GetOnErrorGetGeoData_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IGeoDataUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnErrorGetGeoData (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='GeoDataUseCaseOutput']/method[@name='onSuccessGetGeoData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onSuccessGetGeoData", "(Ljava/lang/String;)V", "GetOnSuccessGetGeoData_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IGeoDataUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnSuccessGetGeoData (string p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='GroupDetailUseCaseOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/GroupDetailUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IGroupDetailUseCaseOutputInvoker")]
	public interface IGroupDetailUseCaseOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='GroupDetailUseCaseOutput']/method[@name='setGroupDetailModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.domain.model.GroupDetailModel']]"
		[global::Android.Runtime.Register ("setGroupDetailModel", "(Lcom/dordario/obvalix2/ext/gravitymaster/domain/model/GroupDetailModel;)V", "GetSetGroupDetailModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupDetailModel_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IGroupDetailUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetGroupDetailModel (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.GroupDetailModel p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='GroupListUseCaseOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/GroupListUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IGroupListUseCaseOutputInvoker")]
	public interface IGroupListUseCaseOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='GroupListUseCaseOutput']/method[@name='setGroupListModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.domain.model.GroupListModel']]"
		[global::Android.Runtime.Register ("setGroupListModel", "(Lcom/dordario/obvalix2/ext/gravitymaster/domain/model/GroupListModel;)V", "GetSetGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IGroupListUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetGroupListModel (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.GroupListModel p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='StampDetailSearchMapViewUseCaseOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/StampDetailSearchMapViewUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IStampDetailSearchMapViewUseCaseOutputInvoker")]
	public interface IStampDetailSearchMapViewUseCaseOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='StampDetailSearchMapViewUseCaseOutput']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("onError", "(Ljava/lang/Throwable;)V", "GetOnError_Ljava_lang_Throwable_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IStampDetailSearchMapViewUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnError (global::Java.Lang.Throwable p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='StampDetailSearchMapViewUseCaseOutput']/method[@name='searchPreEcecute' and count(parameter)=0]"
		[global::Android.Runtime.Register ("searchPreEcecute", "()V", "GetSearchPreEcecuteHandler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IStampDetailSearchMapViewUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SearchPreEcecute ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='StampDetailSearchMapViewUseCaseOutput']/method[@name='searchResult' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("searchResult", "(ZLjava/lang/String;)V", "GetSearchResult_ZLjava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IStampDetailSearchMapViewUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SearchResult (bool p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='StampDetailSearchMapViewUseCaseOutput']/method[@name='setLocatorSuggestionResults' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.uzabase.android.locator.models.LocatorSuggestionResult&gt;']]"
		[global::Android.Runtime.Register ("setLocatorSuggestionResults", "(Ljava/util/List;)V", "GetSetLocatorSuggestionResults_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IStampDetailSearchMapViewUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetLocatorSuggestionResults (global::System.Collections.IList p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='StampListUseCaseOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/StampListUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IStampListUseCaseOutputInvoker")]
	public interface IStampListUseCaseOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='StampListUseCaseOutput']/method[@name='setMissionStampListModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.domain.model.MissionStampListModel']]"
		[global::Android.Runtime.Register ("setMissionStampListModel", "(Lcom/dordario/obvalix2/ext/gravitymaster/domain/model/MissionStampListModel;)V", "GetSetMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IStampListUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetMissionStampListModel (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.MissionStampListModel p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='ThreeDMapUseCaseOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/ThreeDMapUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IThreeDMapUseCaseOutputInvoker")]
	public interface IThreeDMapUseCaseOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='ThreeDMapUseCaseOutput']/method[@name='setJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setJson", "(Ljava/lang/String;)V", "GetSetJson_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IThreeDMapUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetJson (string p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='WatchIFReceptorUseCaseOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/WatchIFReceptorUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IWatchIFReceptorUseCaseOutputInvoker")]
	public interface IWatchIFReceptorUseCaseOutput : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='WatchIFReceptorUseCaseOutput']/method[@name='setMissionStamp' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.xamarin.WatchIFReceptor.MissionStamp']]"
		[global::Android.Runtime.Register ("setMissionStamp", "(Lcom/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor$MissionStamp;)V", "GetSetMissionStamp_Lcom_dordario_obvalix2_ext_gravitymaster_xamarin_WatchIFReceptor_MissionStamp_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IWatchIFReceptorUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetMissionStamp (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin.WatchIFReceptor.MissionStamp p0);

	}
}
