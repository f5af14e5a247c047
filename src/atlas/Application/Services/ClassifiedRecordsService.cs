/*
 * Builds a deferred query over classified records from the injected repository, keeping only those
 * whose parent record id and parent module both match the caller's arguments.
 */
using System.Linq;
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using atlas.Models;

namespace Atlas.Application.Services
{
	public class ClassifiedRecordsService : IClassifiedRecordsService
	{
		private readonly IAtlasDataRepository _dataRepository;
		public ClassifiedRecordsService(IAtlasDataRepository dataRepository)
		{
			_dataRepository = dataRepository;
		}

		public IQueryable<ClassifiedRecords> GetAllByRecordQuery(int recordId, string moduleName)
		{
			// Nothing runs here; the caller gets an unexecuted IQueryable and can add more filters
			// before enumerating it.
			var query = _dataRepository.Read<ClassifiedRecords>().Where(r => r.ParentRecordId == recordId && r.ParentModule == moduleName);
			return query;
		}
	}
}
