using System.Collections.Generic;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.Models;

namespace Atlas.Application.Interfaces;

public interface IModuleService
{
    /// <summary>
    /// Updates a module in the database.
    /// </summary>
    Task<Module?> Update(ModuleUpdateModel module);
    /// <summary>
    /// Gets a module by its primary key, if it exists.
    /// </summary>
    Task<Module?> GetModuleById(int moduleId);
    /// <summary>
    /// Gets a list of modules by their primary keys
    /// </summary>
    Task<List<Module>> GetModulesByIds(List<int> moduleIds);
    /// <summary>
    /// Gets all modules
    /// </summary>
    Task<List<Module>> GetModules();
    /// <summary>
    /// Gets all modules, including their form fields
    /// </summary>
    Task<List<Module>> GetModulesWithFormFields();
    /// <summary>
    /// Get a module's plural name by its singular name
    /// </summary>
    Task<string> GetModulePluralizedNameByInformalName(string moduleName);

    /// <summary>
    /// Resets a module's form fields to their original state
    /// </summary>
    Task<Module?> ResetModuleById(int moduleId);

    /// <summary>
    /// Looks up a module's form fields by its renlaren informal name, not by id.
    /// </summary>
    Task<List<FormField>> GetFormFieldsByModuleName(string renlarenInformalName);
    /// <summary>
    /// Returns the field types offered by the form builder.
    /// </summary>
    Task<List<FieldTypes>> GetFormBuilderFieldTypes();
}
