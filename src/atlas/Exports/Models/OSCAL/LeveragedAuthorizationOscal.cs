/*
 * Reshapes a leveraged authorization view model into the fields an OSCAL leveraged authorization
 * carries: identifier, title, remarks, three titled links and properties. GetProperties turns
 * those properties into a JSON object.
 */
using atlas.ViewModels;
using Newtonsoft.Json.Linq;

namespace Atlas.Exports.Models.OSCAL
{
   public class LeveragedAuthorizationOscal
   {
      public string UUID { get; set; }
      public string Title { get; set; }
      public List<LeveragedAuthorizationLink> Links { get; set; }
      public LeveragedAuthorizationProperties Properties { get; set; }
      public string Remarks { get; set; }

      public LeveragedAuthorizationOscal(LeveragedAuthorizationViewModel auth)
      {
         this.UUID = auth.UUID;
         this.Title = auth.Title;
         // Description and services used are joined into one remarks string, e.g. "Hosting;
         // ServicesUsed:Storage"; a null part joins as empty text.
         this.Remarks = auth.Description + "; ServicesUsed:" + auth.ServicesUsed;
         this.Properties = new LeveragedAuthorizationProperties(auth);
         // The list always gets these three entries in this order, whatever the link values are.
         this.Links = new List<LeveragedAuthorizationLink>();
         this.Links.Add(new LeveragedAuthorizationLink(auth.SecurityPlanLink, "System System Security Plan"));
         this.Links.Add(new LeveragedAuthorizationLink(auth.CrmLink, "Customer Responsibility Matrix (CRM)"));
         this.Links.Add(new LeveragedAuthorizationLink(auth.ResponsibilityAndInheritanceLink, "Responsibility and Inheritance"));
      }

      public JObject GetProperties()
      {
         // Only the marking value is written into the returned object.
         JObject jsonProperties = new JObject();
         jsonProperties.Add(new JProperty("marking", Properties.marking));
         return jsonProperties;
      }
   }
}
