
using Microsoft.Extensions.Configuration;

using Microsoft.IdentityModel.Tokens;

using System.Text;

namespace Atlas.Launcher;

/// <summary>
/// Static class for various extensions.
/// </summary>
public static class ConfigurationExtensions
{
    /// <summary>
    /// Get security key from settings.
    /// </summary>
    /// <param name="configuration">The settings to utilize.</param>
    /// <returns>The finalized JWT security key. </returns>
    public static SymmetricSecurityKey GetSecurityKey(this IConfiguration configuration)
    {
        var core = configuration.GetSection(nameof(CoreSettings)).Get<CoreSettings>()!;
        return new SymmetricSecurityKey(Encoding.ASCII.GetBytes(core.JWTSecretKey));
    }

    /// <summary>
    /// Generate byte array from configurations.
    /// </summary>
    /// <param name="configuration">The <see cref="IConfiguration"/> that should be utilized.</param>
    /// <returns>The byte array of the AES configuration key; a 64 or 128 character key is hashed to 32 bytes.</returns>
    public static byte[] GenerateBytesFromKey(this IConfiguration configuration)
    {
        var core = configuration.GetSection(nameof(CoreSettings)).Get<CoreSettings>()!;
        return core.GetBytesFromKey();
    }

    /// <summary>
    /// The initialization vector - can be different if no salt is provided.
    /// </summary>
    /// <returns>A <see cref="byte[]"/> that can be reused.</returns>
    public static byte[] GetIv()
    {
        return Encoding.UTF8.GetBytes("12345678poiuytre");
    }

    /// <summary>
    /// Convenience method to get any configuration from the settings.json - key needs to match name of the settings class.
    /// </summary>
    /// <typeparam name="T">The type of configuration settings that are desired.</typeparam>
    /// <param name="configuration">The <see cref="IConfiguration"/> that is used.</param>
    /// <returns>The desired type.</returns>
    public static T TakeFrom<T>(this IConfiguration configuration)
    {
        return configuration.GetSection(typeof(T).Name).Get<T>()!;
    }
}
