/*
 * Describes one input of a form, linked to a form, an organization and a section by integer keys.
 * Its string-keyed Values and its option list both start empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using Newtonsoft.Json;
using Dortavel.Interfaces;

namespace Dortavel.Models.Forms
{
    public class FormInput : IDependency
    {
        public int Id { get; set; }
        public int FormKey { get; set; }
        public int OrganizationKey { get; set; }
        public int SectionKey { get; set; }

        /// <summary>
        /// DisplayName is required, may contain HTML that passes MVC request validation, and is
        /// limited to 512 characters by StringLength.
        /// </summary>
        [Required]
        [AllowHtml]
        [StringLength(512, ErrorMessage = "Must be under 512 characters")]
        public string DisplayName { get; set; }
        public string GroupName { get; set; }

        public bool Required { get; set; }

        [Required]
        public string FieldType { get; set; }

        [Required]
        public string ValidationType { get; set; }

        public Dictionary<string, string> Values { get; set; }
        public List<FormInputOption> Options { get; set; }

        public FormInput()
        {
            Values = new Dictionary<string, string>();
            Options = new List<FormInputOption>();
        }
    }
}
