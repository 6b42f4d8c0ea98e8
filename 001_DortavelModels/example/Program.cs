using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Dortavel.Models.EmailCampaigns;

namespace Dortavel.Models.Example
{
    /// <summary>
    /// Validates two posted forms as MVC does and prints a campaign's progress.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Print("ContactEdit with email 'ana+news@example.com'", new ContactEdit { Email = "ana+news@example.com" });
            Print("UnsubscribeModel left unticked", new UnsubscribeModel { Email = "ana@example.com" });

            var dashboard = new Dashboard { Name = "Spring newsletter", TotalContacts = 2500, TotalSent = 1000 };
            Console.WriteLine("{0}: {1} of {2} contacts sent, batch {3} of {4}, {5}% complete",
                dashboard.Name, dashboard.TotalSent, dashboard.TotalContacts,
                dashboard.CurrentBatch, dashboard.TotalBatches, dashboard.PercentComplete);
        }

        private static void Print(string title, object model)
        {
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(model, new ValidationContext(model, null, null), results, true);
            Console.WriteLine(title + ":");
            foreach (ValidationResult result in results)
                Console.WriteLine("  {0}: {1}", string.Join(", ", result.MemberNames), result.ErrorMessage);
        }
    }
}
