/*
 * Specializes the base connecting page for the QXUN5 model by supplying a fixed logo image
 * resource name, which becomes an ImageSource through the implicit string conversion; everything
 * else comes from ConnectingPage.
 */
using System;
using DORDARIO_Lib;
using Xamarin.Forms;

namespace ObvaLix
{
    sealed class ConnectingPageQXUN5 : ConnectingPage
    {
        // MTB-598
        private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXUN5;

        //--------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------
        public ConnectingPageQXUN5(String name) : base(name)
        {
        }

        //--------------------------------------------------------------
        // ブランドロゴのイメージソースを取得
        //--------------------------------------------------------------
        protected override ImageSource ImageLogoSource => "cmn_gm_title_logo_connect";
    }
}
