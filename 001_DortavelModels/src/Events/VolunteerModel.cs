/*
 * Volunteer sign-up input whose data annotations mark position, names, email, email confirmation
 * and phone as required, while shirt size and team name are optional.
 */
using System.Collections.Generic;

using Dortavel.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace Dortavel.Models.Events
{
    public class VolunteerModel : IDependency
    {
        public int EventKey { get; set; }
        public List<VolunteerType> VolunteerTypes { get; set; }

        /// <summary>
        /// As a non-nullable int this holds 0 until a value is set.
        /// </summary>
        [Required]
        [Display(Name = "Position")]
        public int VolunteerTypeKey { get; set; }

        [Display(Name = "First Name")]
        [Required]
        public string FirstName { get; set; }

        [Required]
        [Display(Name = "Last Name")]
        public string LastName { get; set; }

        [Display(Name = "Email address")]
        [Required, DataType(DataType.EmailAddress)]
        public string Email { get; set; }

        /// <summary>
        /// Compare finds the Email property by its name string, so renaming Email means changing
        /// that string too.
        /// </summary>
        [Required]
        [Display(Name = "Confirm email")]
        [DataType(DataType.EmailAddress)]
        [Compare("Email", ErrorMessage = "The email and confirmation email do not match.")]
        public string ConfirmEmail { get; set; }

        [Display(Name = "Phone Number")]
        [DataType(DataType.PhoneNumber)]
        [Required]
        public string PhoneNumber { get; set; }

        public string ShirtSize { get; set; }

        public string TeamName { get; set; }

        public VolunteerModel()
        {
            // Starts empty so the list can be filled or enumerated without a null check.
            VolunteerTypes = new List<VolunteerType>();
        }
    }
}
