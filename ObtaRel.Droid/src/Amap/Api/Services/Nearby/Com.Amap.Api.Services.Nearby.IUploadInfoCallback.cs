/*
 * Binds a Java callback interface with one method that takes nothing and returns an UploadInfo
 * (descriptor ()L...UploadInfo;). Its Register name keeps the Java method's leading capital and
 * must match that Java name exactly.
 */
using System;
using Android.Runtime;

namespace Com.Amap.Api.Services.Nearby
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.services.nearby']/interface[@name='UploadInfoCallback']"
    [Register("com/amap/api/services/nearby/UploadInfoCallback", "", "Com.Amap.Api.Services.Nearby.IUploadInfoCallbackInvoker")]
    public interface IUploadInfoCallback : IJavaObject, IDisposable
    {
        [Register("OnUploadInfoCallback", "()Lcom/amap/api/services/nearby/UploadInfo;", "GetOnUploadInfoCallbackHandler:Com.Amap.Api.Services.Nearby.IUploadInfoCallbackInvoker, ObtaRel.Droid")]
        Com.Amap.Api.Services.Nearby.UploadInfo OnUploadInfoCallback();
    }
}
