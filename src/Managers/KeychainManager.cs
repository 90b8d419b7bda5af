/*
 * Keeps named values encrypted in the Keychain settings store. Every write encrypts and saves at
 * once, and every read decrypts, turning any failure into null. upgradeKeychain carries stored
 * values over from an earlier settings version once.
 */
using System;
using System.Configuration;

namespace quaviVio.Managers
{
    public class KeychainManager
    {
        private static Properties.Keychain keyChain
        {
            get
            {
                return Properties.Keychain.Default;
            }
        }

        public static void setSecureString(String name, String value)
        {
            keyChain[name] = Encryption.Encrypt(value);
            keyChain.Save();
        }

        public static String getSecureString(String name)
        {
            try
            {
                // An unknown name makes the settings indexer throw, and so does a value that fails
                // to decrypt. Both are caught, so callers get null for missing, deleted and
                // unreadable entries alike.
                string property = (string)keyChain[name];
                if (property != null)
                    return Encryption.Decrypt(property);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Deleting stores an empty string instead of removing the setting; "" does not decrypt,
        /// so a later read returns null.
        /// </summary>
        public static void deleteSecureString(String name)
        {
            keyChain[name] = "";
            keyChain.Save();
        }

        /// <summary>
        /// Registers name as a new settings property at run time and stores its encrypted value
        /// there, after first writing an empty value under the same name.
        /// </summary>
        public static void setSecureStringOLD(String name, String value)
        {
            deleteSecureString(name);
            var property = new SettingsProperty(name);
            property.PropertyType = typeof(string);
            var keychain = KeychainManager.keyChain;
            keychain.Properties.Add( property );
            var propertyValue = new SettingsPropertyValue(property);
            propertyValue.PropertyValue = Encryption.Encrypt(value);
            keychain.PropertyValues.Add( propertyValue );
            keychain.Save();
        }

        public static void upgradeKeychain()
        {
            // After Upgrade copies the earlier version's values, the flag is cleared and saved so
            // later starts skip the copy.
            if (Properties.Keychain.Default.CallUpgrade)
            {
                Properties.Keychain.Default.Upgrade();
                Properties.Keychain.Default.CallUpgrade = false;
                Properties.Keychain.Default.Save();
            }
        }
    }
}
