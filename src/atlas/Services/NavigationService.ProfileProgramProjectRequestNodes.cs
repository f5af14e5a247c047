/*
 * Builds navigation tree entries for a profile, program, project or request looked up by id. Each
 * method reads only a few columns of the record, formats a NavigationNode, fetches child counts
 * under the module key and passes all of it to CreateNodes, which works on the shared treeData
 * list. Projects and requests then continue with their parent through Find, while profiles and
 * programs stop at their own node.
 */
using Atlas.Application.Models;
using atlas.Models;
using Atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services;

public partial class NavigationService : INavigationService {

    private async Task AddProfileNode(int intId, List<NavigationNode> treeData) {
        // Only Id and Name are projected. If no row matches, FirstOrDefaultAsync yields null and
        // treeData is left untouched.
        var profile = await _dataRepository.Read<profiles>().Where(x=>x.Id == intId).Select(x => new {x.Id,x.Name}).FirstOrDefaultAsync();
        if(profile != null) {
            var profileNode = new NavigationNode { text = $"{profile.Name} (ID: {profile.Id})", link = $"/modules/profiles/{profile.Id}", module = "Profile", moduleMappedName = "profiles" };
            // The same key, "profiles", goes to both GetChildrenCounts and CreateNodes, so the
            // counts line up with the node being built.
            var count = await GetChildrenCounts(intId, "profiles");
            CreateNodes(profileNode, count, intId, "profiles", treeData);
        }
    }

    private async Task AddProgramNode(int intId, List<NavigationNode> treeData) {
        var program = await _dataRepository.Read<Programs>().Where(x=>x.Id == intId).Select(x => new {x.Id,x.Title}).FirstOrDefaultAsync();
        if (program != null) {
            var programNode = new NavigationNode { text = $"{program.Title} (ID: {program.Id})", link = $"/modules/programs/{program.Id}", module = "Program", moduleMappedName = "programs" };
            var count = await GetChildrenCounts(intId, "programs");
            CreateNodes(programNode, count, intId, "programs", treeData);
        }
    }

    private async Task AddProjectNode(int intId, List<NavigationNode> treeData) {
        var project = await _dataRepository.Read<projects>().Where(x=>x.Id == intId).Select(x => new {x.Id,x.Title, x.ParentId, x.ParentModule}).FirstOrDefaultAsync();

        if (project != null) {
            var projectNode = new NavigationNode { text = $"{project.Title} (ID: {project.Id})", link = $"/modules/projects/{project.Id}", module = "Project", moduleMappedName = "projects" };
            var count = await GetChildrenCounts(intId, "projects");
            CreateNodes(projectNode, count, intId, "projects", treeData);

            // The parent walk runs only after this node is created. That means any entries Find
            // adds for ancestors come after the project's own entry. CheckParent decides whether
            // the ParentModule and ParentId pair is worth following.
            if (CheckParent(project.ParentModule, project.ParentId)) {
                await Find(project.ParentId, project.ParentModule, treeData);
            }
        }
    }

    private async Task AddRequestNode(int intId, List<NavigationNode> treeData) {
        var request = await _dataRepository.Read<Requests>().Where(x=>x.Id == intId).Select(x => new {x.Id,x.Title, x.ParentId, x.ParentModule}).FirstOrDefaultAsync();
        if (request != null) {
            // The link points to /form/requests/{id}, not the /modules/... path the other three
            // node types use.
            var requestNode = new NavigationNode { text = $"{request.Title} (ID: {request.Id})", link = $"/form/requests/{request.Id}", moduleMappedName = "requests", module = "Request" };
            var count = await GetChildrenCounts(intId, "requests");
            CreateNodes(requestNode, count, intId, "requests", treeData);

            if (CheckParent(request.ParentModule, request.ParentId)) {
                await Find(request.ParentId, request.ParentModule, treeData);
            }
        }
    }
}
