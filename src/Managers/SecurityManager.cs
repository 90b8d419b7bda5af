/*
 * Holds the encryption key, password and security options, all kept in the encrypted keychain.
 * SecurityLevel decides where the key and password persist. At any level other than Maximum they
 * are written to the keychain and read back from it. At Maximum their keychain copies are erased
 * and the values live only in this instance's fields. The static properties go to the keychain on
 * every access.
 */
using quaviVio.Properties;

namespace quaviVio.Managers
{
    public class SecurityManager
    {
        private string _encryptionKey;
        private string _password;

        public string encryptionKey
        {
            get
            {
                // Outside Maximum the keychain copy wins, since each read reloads it into the
                // field. At Maximum only the value set during this run is returned.
                if (SecurityLevel != SecurityLevel.Maximum)
                    _encryptionKey = KeychainManager.getSecureString("Key");

                return _encryptionKey;
            }
            set
            {
                // The field is set at every level, so this instance keeps the key even when the
                // keychain copy is erased.
                _encryptionKey = value;
                if (SecurityLevel == SecurityLevel.Maximum)
                    KeychainManager.deleteSecureString("Key");
                else
                    KeychainManager.setSecureString("Key", _encryptionKey);
            }
        }

        public string password
        {
            get
            {
                if (SecurityLevel != SecurityLevel.Maximum)
                {
                    // Without an online email the keychain is skipped and the in-memory value is
                    // returned. When the keychain has no password but the settings do, the
                    // settings password is copied into the keychain and returned, so later reads
                    // find it there.
                    if (DataSyncManager.Instance.settings.onlineEmail != null)
                    {
                        string key = KeychainManager.getSecureString("Password");

                        if (key != null)
                            return key;
                        else if (DataSyncManager.Instance.settings.onlinePassword != null)
                        {
                            KeychainManager.setSecureString("Password", DataSyncManager.Instance.settings.onlinePassword);
                            return DataSyncManager.Instance.settings.onlinePassword;
                        }
                    }
                }
                return _password;
            }
            set
            {
                if (SecurityLevel != SecurityLevel.Maximum)
                {
                    KeychainManager.setSecureString("Password", value);
                }
                else
                {
                    KeychainManager.deleteSecureString("Password");
                }
                _password = value;
            }
        }

        public static SecurityLevel SecurityLevel
        {
            get
            {
                string securityLevel = KeychainManager.getSecureString("SecurityLevel");

                // The level is stored as its integer value in text. A missing, deleted or
                // undecryptable entry reads as Standard.
                if (securityLevel != null)
                    return (SecurityLevel)int.Parse(securityLevel);
                else
                    return SecurityLevel.Standard;
            }
            set { KeychainManager.setSecureString("SecurityLevel", ((int)value).ToString()); }
        }

        public static double SecurityTimeout
        {
            get
            {
                string timeout = KeychainManager.getSecureString("SecurityTimeout");
                if (timeout != null)
                {
                    // The stored number is read as minutes and returned as seconds, so 5 gives
                    // 300. Zero, negative or missing values give 0. The setter stores its value
                    // unchanged, so whatever it writes is read back as minutes.
                    double minutes = double.Parse(timeout);
                    if (minutes > 0)
                        return (minutes * 60.0);
                }
                return 0;
            }
            set { KeychainManager.setSecureString("SecurityTimeout", value.ToString()); }
        }
        public static bool CanApproveSlips
        {
            get
            {
                string val = KeychainManager.getSecureString("CanApproveSlips");
                // Only a stored "1" counts as true. Missing or "0" gives false.
                return val != null && (int.Parse(val) == 1);
            }
            set { KeychainManager.setSecureString("CanApproveSlips", (value ? "1" : "0")); }
        }

        /// <summary>
        /// CanApproveSlips is left in place. Afterwards SecurityLevel reads as Standard and
        /// SecurityTimeout as 0.
        /// </summary>
        public void ClearSecurity()
        {
            KeychainManager.deleteSecureString("Email");
            KeychainManager.deleteSecureString("Password");
            KeychainManager.deleteSecureString("SecurityLevel");
            KeychainManager.deleteSecureString("SecurityTimeout");
            KeychainManager.deleteSecureString("Key");
        }

        public static SecurityManager Instance { get; } = new SecurityManager();
    }
}
