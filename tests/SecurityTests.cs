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

            Assert.NotEqual("s3cret", (string)Properties.Keychain.Default["Password"]);
            Assert.Equal("s3cret", KeychainManager.getSecureString("Password"));

            KeychainManager.deleteSecureString("Password");
            Assert.Equal("", KeychainManager.getSecureString("Password"));
        }

        [Fact]
        public void KeychainReadOfAnUnknownNameGivesNull()
        {
            Assert.Null(KeychainManager.getSecureString("NoSuchValue"));
        }
    }
}
