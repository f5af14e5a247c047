/*
 * Reports setup progress as boolean flags plus a numeric Completion value; the model computes
 * nothing itself, so Completion and the flags hold whatever the code that fills them sets.
 */
namespace Atlas.Application.Models
{
        public class ConfigSetupModel
        {
                public bool SystemAdminstrator { get; set; } = false;
                public bool License { get; set; } = false;
                public bool DNS { get; set; } = false;
                public bool TenantInfo { get; set; } = false;
                public bool Certiicate { get; set; } = false;
                public double Completion { get; set; }
                public bool SetupComplete { get; set; }
                public bool LicenseComplete { get; set; }
                public bool SecurityComplete { get; set; }
                public bool MailComplete { get; set; }
                public bool BusinessComplete { get; set; }
        }
}
