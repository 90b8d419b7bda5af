//------------------------------------------------------------------------------
// The keychain: a second user settings file that holds the encrypted secure values which
// KeychainManager stores by name. CallUpgrade asks for the values of an earlier version once.
//------------------------------------------------------------------------------

namespace quaviVio.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Keychain : global::System.Configuration.ApplicationSettingsBase {

        private static Keychain defaultInstance = ((Keychain)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Keychain())));

        public static Keychain Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CallUpgrade {
            get { return ((bool)(this["CallUpgrade"])); }
            set { this["CallUpgrade"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Email {
            get { return ((string)(this["Email"])); }
            set { this["Email"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Password {
            get { return ((string)(this["Password"])); }
            set { this["Password"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Key {
            get { return ((string)(this["Key"])); }
            set { this["Key"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SecurityLevel {
            get { return ((string)(this["SecurityLevel"])); }
            set { this["SecurityLevel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SecurityTimeout {
            get { return ((string)(this["SecurityTimeout"])); }
            set { this["SecurityTimeout"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public string CanApproveSlips {
            get { return ((string)(this["CanApproveSlips"])); }
            set { this["CanApproveSlips"] = value; }
        }
    }
}
