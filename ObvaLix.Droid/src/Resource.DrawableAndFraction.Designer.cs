#pragma warning disable 1591

namespace ObvaLix.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
	public partial class Drawable
                {
                        
                        static Drawable()
                        {
                            Android.Runtime.ResourceIdManager.UpdateIdValues();
                        }
                        
                        private Drawable()
                        {
                        }
                }        
        
		public partial class Fraction
		{
			// aapt resource value: 0x7f120000
			public const int lb_browse_header_unselect_alpha = 2131886080;
            
			// aapt resource value: 0x7f120001
			public const int lb_browse_rows_scale = 2131886081;
            
			// aapt resource value: 0x7f120002
			public const int lb_focus_zoom_factor_large = 2131886082;
            
			// aapt resource value: 0x7f120003
			public const int lb_focus_zoom_factor_medium = 2131886083;
            
			// aapt resource value: 0x7f120004
			public const int lb_focus_zoom_factor_small = 2131886084;
            
			// aapt resource value: 0x7f120005
			public const int lb_focus_zoom_factor_xsmall = 2131886085;
            
			// aapt resource value: 0x7f120006
			public const int lb_search_bar_speech_orb_max_level_zoom = 2131886086;
            
			// aapt resource value: 0x7f120007
			public const int lb_search_orb_focused_zoom = 2131886087;
            
			// aapt resource value: 0x7f120008
			public const int lb_view_active_level = 2131886088;
            
			// aapt resource value: 0x7f120009
			public const int lb_view_dimmed_level = 2131886089;
			
			static Fraction()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Fraction()
			{
			}
		}
	}
}
#pragma warning restore 1591
