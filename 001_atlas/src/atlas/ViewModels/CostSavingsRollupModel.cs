/*
 * Declares a class with no members, so it carries no data.
 */
namespace atlas.ViewModels
{
    public class CostSavingsRollupModel
    {

    }
}
