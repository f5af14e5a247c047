/*
 * Reports a creation run: a message, the created instances and a separate list of email failure
 * messages. A response can therefore list created instances alongside email failures.
 */
using atlas.ViewModels;
using System.Collections.Generic;

namespace Atlas.ResponseModels
{
    public class QuestionnaireInstancesCreationResponse
    {
        public string Message { get; set; }
        public List<QuestionnaireInstanceCreateModel> CreatedInstances { get; set; }
        public List<string> EmailFailureMessages { get; set; }
    }
}
