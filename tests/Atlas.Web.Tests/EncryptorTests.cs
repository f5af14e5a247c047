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
}
