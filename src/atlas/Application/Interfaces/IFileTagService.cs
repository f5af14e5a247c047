/*
 * Declares create, read, update and delete for file tags, with Create and Update taking the same
 * FileTagCreateModel. Find returns null on a miss, while Delete returns an int.
 */
using System.Threading;
using System.Threading.Tasks;
using Atlas.Models;
using Atlas.Application.Models;

namespace Atlas.Application.Interfaces
{
    public interface IFileTagService
    {
        Task<List<FileTags>> GetList(CancellationToken cancellationToken);
        Task<FileTags> Create(FileTagCreateModel record, CancellationToken cancellationToken);
        Task<FileTags> Update(int id, FileTagCreateModel record, CancellationToken cancellationToken);
        Task<int> Delete(int id, CancellationToken cancellationToken);
        Task<FileTags?> Find(int id, CancellationToken cancellationToken);
    }
}
