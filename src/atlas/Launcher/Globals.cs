/*
 * Holds one process-wide Singleton<Encryptor>, settable only within this assembly.
 */
using atlas.Helpers;

namespace Atlas.Launcher;

internal class Globals
{
    internal static Singleton<Encryptor> Encryptor { get; set; }
}
