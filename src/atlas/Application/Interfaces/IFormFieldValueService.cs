using System.Threading;
using System.Threading.Tasks;
using Atlas.Application.Models;
using Atlas.ResponseModels;

namespace Atlas.Application.Interfaces
{
    public interface IFormFieldValueService
    {
        /// <summary>
        /// Saves the given values for one record in one module and returns the resulting set, not
        /// only the changed entries.
        /// </summary>
        Task<List<FormFieldValueResponseModel>> ManageFormFieldValuesForRecord(
            List<FormFieldValueUpdateModel> formFieldValues, 
            int recordId, 
            string moduleName, 
            CancellationToken cancellationToken);
            
        Task<List<FormFieldValueResponseModel>> GetFormFieldValues(int recordId, string moduleName,int formId);
        /// <summary>
        /// Matches on a single renlaren id string despite the method name.
        /// </summary>
        Task<List<FormFieldValueResponseModel>> GetFormFieldValuesByName(int recordId, string moduleName, string renlarenId);
        /// <summary>
        /// Batch form of the lookup above, taking several renlaren ids at once.
        /// </summary>
        Task<List<FormFieldValueResponseModel>> GetFormFieldValuesByRenlaRenIds(int recordId, string moduleName, List<string> renlarenIds);
    }
}
