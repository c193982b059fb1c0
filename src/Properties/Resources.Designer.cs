namespace DesktopTube.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DesktopTube.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap SettingsFormPanel_Title {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SettingsFormPanel_Title", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Button_Close {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Button_Close", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Button_Close_Mouse_ {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Button_Close_Mouse_", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap LowRadioBox {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LowRadioBox", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap LowRadioBoxMouseEnter {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LowRadioBoxMouseEnter", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap LowRadioBoxChecked {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LowRadioBoxChecked", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap LowRadioBoxCheckedMouseEnter {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LowRadioBoxCheckedMouseEnter", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap MediumRadioBox {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("MediumRadioBox", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap MediumRadioBoxMouseEnter {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("MediumRadioBoxMouseEnter", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap MediumRadioBoxChecked {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("MediumRadioBoxChecked", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap MediumRadioBoxCheckedMouseEnter {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("MediumRadioBoxCheckedMouseEnter", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap HighRadioBox {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("HighRadioBox", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap HighRadioBoxMouseEnter {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("HighRadioBoxMouseEnter", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap HighRadioBoxChecked {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("HighRadioBoxChecked", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap HighRadioBoxCheckedMouseEnter {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("HighRadioBoxCheckedMouseEnter", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap CheckBox {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CheckBox", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap CheckBoxMouseEnter {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CheckBoxMouseEnter", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap CheckBoxChecked {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CheckBoxChecked", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap CheckBoxCheckedMouseEnter {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CheckBoxCheckedMouseEnter", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap SettingsForm_ButtonOk {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SettingsForm_ButtonOk", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap SettingsForm_ButtonOkMouseEnter {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SettingsForm_ButtonOkMouseEnter", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap SettingsForm_ButtonCancel {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SettingsForm_ButtonCancel", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap SettingsForm_ButtonCancelMouseEnter {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SettingsForm_ButtonCancelMouseEnter", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap SliderBackground {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SliderBackground", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap SliderForeground {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SliderForeground", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap SliderTip {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SliderTip", resourceCulture)));
            }
        }
    }
}
