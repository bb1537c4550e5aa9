#pragma warning disable 1591

namespace ObvaLix.Droid {
    
    
    public partial class Resource {
        
        public partial class Attribute {
            
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        public class Boolean {
            
            // aapt resource value: 0x7f0f0002
            public const int abc_action_bar_embed_tabs = 2131689474;
            
            // aapt resource value: 0x7f0f0003
            public const int abc_allow_stacked_button_bar = 2131689475;
            
            // aapt resource value: 0x7f0f0004
            public const int abc_config_actionMenuItemAllCaps = 2131689476;
            
            // aapt resource value: 0x7f0f0000
            public const int is_tablet = 2131689472;
            
            // aapt resource value: 0x7f0f0001
            public const int mtrl_btn_textappearance_all_caps = 2131689473;
            
            static Boolean() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Boolean() {
            }
        }
    }
}
#pragma warning restore 1591
