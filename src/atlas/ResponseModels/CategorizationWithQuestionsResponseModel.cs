/*
 * Bundles one categorization with its list of questions; both start as null at runtime despite the
 * null! initializers.
 */
using Atlas.ResponseModels.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class CategorizationWithQuestionsResponseModel
    {
        public CategorizationResponseModel Categorization { get; set; } = null!;
        public List<CategorizationQuestionResponseModel> Questions { get; set; } = null!;
    }
}
