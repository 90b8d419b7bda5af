/*
 * Tests the keychain's encrypted storage and the security settings built on it: the level, the
 * timeout and the stored password. The tests read and write the shared Properties.Keychain.Default
 * settings directly, so each test sets the values it checks before asserting.
 */
using Xunit;
using quaviVio.Managers;

namespace quaviVio.Tests
{
    public class SecurityTests
    {
        [Fact]
        public void KeychainStoresValuesEncrypted()
        {
            KeychainManager.setSecureString("Password", "s3cret");

            // The raw settings value differs from the plain text, while getSecureString gives the
            // plain text back.
            Assert.NotEqual("s3cret", (string)Properties.Keychain.Default["Password"]);
            Assert.Equal("s3cret", KeychainManager.getSecureString("Password"));

            KeychainManager.deleteSecureString("Password");
            Assert.Null(KeychainManager.getSecureString("Password"));
        }

        [Fact]
        public void SecurityLevelAndTimeoutAreKeptInTheKeychain()
        {
            SecurityManager.SecurityLevel = SecurityLevel.High;
            SecurityManager.SecurityTimeout = 5;

            Assert.Equal(SecurityLevel.High, SecurityManager.SecurityLevel);
            // A stored 5 is read back as 300, sixty times the value set.
            Assert.Equal(300, SecurityManager.SecurityTimeout);

            SecurityManager.SecurityTimeout = -1;
            // A negative timeout is read back as 0.
            Assert.Equal(0, SecurityManager.SecurityTimeout);
        }

        [Fact]
        public void PasswordIsNotStoredAtMaximumSecurity()
        {
            SecurityManager.SecurityLevel = SecurityLevel.Standard;
            SecurityManager.Instance.password = "kept";
            Assert.Equal("kept", KeychainManager.getSecureString("Password"));

            SecurityManager.SecurityLevel = SecurityLevel.Maximum;
            SecurityManager.Instance.password = "memory only";
            // At Maximum the keychain holds no password, but the instance still returns the one
            // held in memory.
            Assert.Null(KeychainManager.getSecureString("Password"));
            Assert.Equal("memory only", SecurityManager.Instance.password);
            // Puts the level back to Standard so later tests start from it.
            SecurityManager.SecurityLevel = SecurityLevel.Standard;
        }

        [Fact]
        public void ValuesSavedEmptyCountAsUnset()
        {
            // A saved keychain file gives back unset values as "".
            Properties.Keychain.Default["CanApproveSlips"] = "";
            Properties.Keychain.Default["SecurityLevel"] = "";

            // An empty string reads the same as a value never set: false for approval and Standard
            // for the level.
            Assert.False(SecurityManager.CanApproveSlips);
            Assert.Equal(SecurityLevel.Standard, SecurityManager.SecurityLevel);
        }
    }
}
