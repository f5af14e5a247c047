using atlas.Helpers;
using Atlas.Launcher;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// Helpers/Encryptor: what it encrypts with the configured key it decrypts back.
/// </summary>
public class EncryptorTests
{
    [Fact]
    public void Encrypted_text_decrypts_to_the_original_and_differs_from_it()
    {
        var encryptor = new Encryptor(new CoreSettings { EncryptionKey = "0123456789abcdef0123456789abcdef" });

        var cipher = encryptor.Encrypt("ldap-bind-secret");

        Assert.NotEqual("ldap-bind-secret", cipher);
        Assert.Equal("ldap-bind-secret", encryptor.Decrypt(cipher));
        Assert.Equal("", encryptor.Encrypt(""));
    }

    [Fact]
    public void A_64_or_128_character_key_encrypts_and_decrypts()
    {
        foreach (var key in new[] { new string('k', 64), new string('k', 128) })
        {
            var encryptor = new Encryptor(new CoreSettings { EncryptionKey = key });

            Assert.Equal("ldap-bind-secret", encryptor.Decrypt(encryptor.Encrypt("ldap-bind-secret")));
        }
    }
}
