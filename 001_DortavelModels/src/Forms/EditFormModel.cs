/*
 * Editable form definition tied to an organization by key and slug, where Name and PanelName are
 * required and Questions starts as an empty FormInput list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

using Dortavel.Interfaces;

namespace Dortavel.Models.Forms
{
    public class EditFormModel : IOrganization, IDependency
    {
        public int Id { get; set; }
        public int OrganizationKey { get; set; }
        public string OrganizationSlug { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public string PanelName { get; set; }

        public List<FormInput> Questions { get; set; }

        public EditFormModel()
        {
            Questions = new List<FormInput>();
        }
    }
}
