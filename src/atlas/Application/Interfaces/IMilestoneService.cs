/*
 * Declares milestone operations that each take the acting user's name, with Update and Delete
 * returning only a bool. It also declares a synchronous Validate that returns a string for a
 * MilestoneCreateModel.
 */
using atlas.ViewModels;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.ResponseModels;

namespace Atlas.Application.Interfaces;

public interface IMilestoneService
{
    Task<List<MilestoneViewModel>> GetAllByParent(string userName, int intParentID, string strModule);
    Task<Milestones?> Create(string userName, MilestoneCreateModel d);
    Task<bool> Update(string userName, int ID, MilestoneCreateModel d);
    Task<bool> Delete(string userName, int ID);
    Task<MilestoneViewModel?> Find(string userName, int intID);

    string Validate(MilestoneCreateModel r);
}
