/*
 * Edit model for a form whose sections arrive as a JSON string in SerializedSections. The Sections
 * getter parses that string on every read, so each access returns a new list and edits to it are
 * not written back.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using Newtonsoft.Json;

using Dortavel.Interfaces;

namespace Dortavel.Models.Forms
{
    public class EditModel : IDependency
    {
        public int Id { get; set; }
        public int OrganizationKey { get; set; }

        [Required]
        public string Name { get; set; }
        public string CustomDisplayName { get; set; }
        public List<FormSection> RegistrationSections { get; set; }
        public List<FormInput> Inputs { get; set; }
        public List<FormSection> Sections
        {
            get
            {
                return DeserializeSections();
            }
        }
        /// <summary>
        /// AllowHtml exempts these posted strings from MVC request validation of HTML-like input.
        /// </summary>
        [AllowHtml]
        public string SerializedCustomInputs { get; set; }
        [AllowHtml]
        public string SerializedSections { get; set; }

        public EditModel()
        {
            CustomDisplayName = "Custom Panel";
        }

        private List<FormSection> DeserializeSections()
        {
            List<FormSection> result = new List<FormSection>();
            // Null or empty text yields an empty list, while any exception from JsonConvert
            // propagates out of the Sections getter.
            if (!string.IsNullOrEmpty(SerializedSections))
            {
                result = JsonConvert.DeserializeObject<List<FormSection>>(SerializedSections);
            }

            return result;
        }
    }
}
