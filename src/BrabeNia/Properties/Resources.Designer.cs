namespace BrabeNia.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BrabeNia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap weldefen_logo_1281 {
            get {
                object obj = ResourceManager.GetObject("weldefen_logo_1281", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap camera_24 {
            get {
                object obj = ResourceManager.GetObject("camera_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cancel_24 {
            get {
                object obj = ResourceManager.GetObject("cancel_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap chart_24 {
            get {
                object obj = ResourceManager.GetObject("chart_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap clear_24 {
            get {
                object obj = ResourceManager.GetObject("clear_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap clipboard_24 {
            get {
                object obj = ResourceManager.GetObject("clipboard_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap close_24 {
            get {
                object obj = ResourceManager.GetObject("close_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Color_Connected {
            get {
                return ResourceManager.GetString("Color_Connected", resourceCulture);
            }
        }
        
        internal static string Color_Disconnected {
            get {
                return ResourceManager.GetString("Color_Disconnected", resourceCulture);
            }
        }
        
        internal static string Color_Waiting {
            get {
                return ResourceManager.GetString("Color_Waiting", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap copy_24 {
            get {
                object obj = ResourceManager.GetObject("copy_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cut_24 {
            get {
                object obj = ResourceManager.GetObject("cut_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap db_24 {
            get {
                object obj = ResourceManager.GetObject("db_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap down_24 {
            get {
                object obj = ResourceManager.GetObject("down_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap dwsystem {
            get {
                object obj = ResourceManager.GetObject("dwsystem", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap edit_24 {
            get {
                object obj = ResourceManager.GetObject("edit_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap edit_241 {
            get {
                object obj = ResourceManager.GetObject("edit_241", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Err_CameraSettingSaved {
            get {
                return ResourceManager.GetString("Err_CameraSettingSaved", resourceCulture);
            }
        }
        
        internal static string Err_DuplicatedCarNumber {
            get {
                return ResourceManager.GetString("Err_DuplicatedCarNumber", resourceCulture);
            }
        }
        
        internal static string Err_DuplicatedModelName {
            get {
                return ResourceManager.GetString("Err_DuplicatedModelName", resourceCulture);
            }
        }
        
        internal static string Err_InvalidCameraSample {
            get {
                return ResourceManager.GetString("Err_InvalidCameraSample", resourceCulture);
            }
        }
        
        internal static string Err_InvalidCameraSetting {
            get {
                return ResourceManager.GetString("Err_InvalidCameraSetting", resourceCulture);
            }
        }
        
        internal static string Err_ModelSettingSaved {
            get {
                return ResourceManager.GetString("Err_ModelSettingSaved", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap export_24 {
            get {
                object obj = ResourceManager.GetObject("export_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap folder_24 {
            get {
                object obj = ResourceManager.GetObject("folder_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap generic_icon_24 {
            get {
                object obj = ResourceManager.GetObject("generic_icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap help_24 {
            get {
                object obj = ResourceManager.GetObject("help_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap home_24 {
            get {
                object obj = ResourceManager.GetObject("home_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap hotkey {
            get {
                object obj = ResourceManager.GetObject("hotkey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap hwcard_24 {
            get {
                object obj = ResourceManager.GetObject("hwcard_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap import_24 {
            get {
                object obj = ResourceManager.GetObject("import_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap load_24 {
            get {
                object obj = ResourceManager.GetObject("load_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap log_24 {
            get {
                object obj = ResourceManager.GetObject("log_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainSplash {
            get {
                object obj = ResourceManager.GetObject("MainSplash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap maximize_24 {
            get {
                object obj = ResourceManager.GetObject("maximize_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap minus_24 {
            get {
                object obj = ResourceManager.GetObject("minus_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap model_24 {
            get {
                object obj = ResourceManager.GetObject("model_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Msg_AppIsRunning {
            get {
                return ResourceManager.GetString("Msg_AppIsRunning", resourceCulture);
            }
        }
        
        internal static string Msg_LoadSignalMap {
            get {
                return ResourceManager.GetString("Msg_LoadSignalMap", resourceCulture);
            }
        }
        
        internal static string Msg_ModelSaved {
            get {
                return ResourceManager.GetString("Msg_ModelSaved", resourceCulture);
            }
        }
        
        internal static string Msg_SaveSignalMap {
            get {
                return ResourceManager.GetString("Msg_SaveSignalMap", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap ok_24 {
            get {
                object obj = ResourceManager.GetObject("ok_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap password_24 {
            get {
                object obj = ResourceManager.GetObject("password_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap paste_24 {
            get {
                object obj = ResourceManager.GetObject("paste_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plus_24 {
            get {
                object obj = ResourceManager.GetObject("plus_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Q_ChangeModelName {
            get {
                return ResourceManager.GetString("Q_ChangeModelName", resourceCulture);
            }
        }
        
        internal static string Q_CloseApp {
            get {
                return ResourceManager.GetString("Q_CloseApp", resourceCulture);
            }
        }
        
        internal static string Q_OverwriteDir {
            get {
                return ResourceManager.GetString("Q_OverwriteDir", resourceCulture);
            }
        }
        
        internal static string Q_Proceed {
            get {
                return ResourceManager.GetString("Q_Proceed", resourceCulture);
            }
        }
        
        internal static string Q_RemoveAllROI {
            get {
                return ResourceManager.GetString("Q_RemoveAllROI", resourceCulture);
            }
        }
        
        internal static string Q_RemoveModel {
            get {
                return ResourceManager.GetString("Q_RemoveModel", resourceCulture);
            }
        }
        
        internal static string Q_ResetAllConfig {
            get {
                return ResourceManager.GetString("Q_ResetAllConfig", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap replace_24 {
            get {
                object obj = ResourceManager.GetObject("replace_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap reset_24 {
            get {
                object obj = ResourceManager.GetObject("reset_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap save_24 {
            get {
                object obj = ResourceManager.GetObject("save_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap setting_24 {
            get {
                object obj = ResourceManager.GetObject("setting_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap splash {
            get {
                object obj = ResourceManager.GetObject("splash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Title_Confirm {
            get {
                return ResourceManager.GetString("Title_Confirm", resourceCulture);
            }
        }
        
        internal static string Title_Error {
            get {
                return ResourceManager.GetString("Title_Error", resourceCulture);
            }
        }
        
        internal static string Title_Msg {
            get {
                return ResourceManager.GetString("Title_Msg", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap topmost_24 {
            get {
                object obj = ResourceManager.GetObject("topmost_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap user_24 {
            get {
                object obj = ResourceManager.GetObject("user_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
