namespace atlas.Controllers;

/// <summary>
/// Module ids (as ModuleIdentification numbers them) that controllers compare custom-field rows'
/// moduleId with.
/// </summary>
public enum ModulesEnum
{
    changes = 31
}
