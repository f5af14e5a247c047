/*
 * Maps a module name string to an integer id, synchronously.
 */
namespace Atlas.ServiceContracts
{
    public interface IModuleService
    {
        int GetModuleId(string module);
    }
}
