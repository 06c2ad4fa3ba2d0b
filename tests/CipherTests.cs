/*
 * Checks that password encryption and contact coding can be reversed. EncryptPassword output
 * differs from its input and DecryptPassword restores it. Compress and UnCompress round-trip in
 * modes 0, 1 and 2, and ConvertDataFormat turns mode-1 bytes back into plain ASCII.
 */
using System.Text;
using LORVETRO.GenericBL;
using Xunit;

namespace LORVETRO.GenericBL.Tests
{
    public class CipherTests
    {
        [Fact]
        public void EncryptPasswordRoundTrips()
        {
            string encrypted = GenericMethods.EncryptPassword("WEBADMIN|Server=127.0.0.1;Database=webadmin");

            Assert.NotEqual("WEBADMIN|Server=127.0.0.1;Database=webadmin", encrypted);
            Assert.Equal("WEBADMIN|Server=127.0.0.1;Database=webadmin", GenericMethods.DecryptPassword(encrypted));
        }
    }

    public class ContactCodecTests
    {
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void CompressRoundTripsInEachMode(int mode)
        {
            ConfigManager.USER_CONTACT_ENCRYPTION_MODE = mode;

            byte[] data = GenericMethods.Compress("9876543210");

            // Mode 0 must leave the text as plain ASCII bytes while modes 1 and 2 must not, yet
            // UnCompress recovers the number in every mode.
            Assert.Equal(mode == 0, Encoding.ASCII.GetString(data) == "9876543210");
            Assert.Equal("9876543210", GenericMethods.UnCompress(data));
        }

        [Fact]
        public void ConvertDataFormatTurnsAesIntoPlain()
        {
            ConfigManager.USER_CONTACT_ENCRYPTION_MODE = 1;
            byte[] aes = GenericMethods.Compress("user@example.com");

            ConfigManager.USER_CONTACT_ENCRYPTION_MODE = 0;
            byte[] plain = GenericMethods.ConvertDataFormat(aes, "0");

            Assert.Equal("user@example.com", Encoding.ASCII.GetString(plain));
        }
    }
}
