/*
 * Stored form definition for an organization. The constructor sets CustomDisplayName to "Custom
 * Panel" and gives Inputs and RegistrationSections empty lists, so a fresh Form has no null
 * collections.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Dortavel.Interfaces;

namespace Dortavel.Models.Forms
{
    public class Form : IDependency
    {
        public int Id { get; set; }
        public int OrganizationKey { get; set; }

        [Required]
        public string Name { get; set; }
        public string CustomDisplayName { get; set; }
        public IList<FormInput> Inputs { get; set; }
        public IList<FormSection> RegistrationSections { get; set; }

        public Form()
        {
            CustomDisplayName = "Custom Panel";
            RegistrationSections = new List<FormSection>();
            Inputs = new List<FormInput>();
        }
    }
}
