/*
 * Holds one email contact for editing: its own key, the contact-list and organization keys it
 * belongs to, first and last names, a creation date kept as text, and an unsubscribed flag. Only
 * Email carries validation; every other property is a plain get/set pair over a private field.
 */
namespace Dortavel.Models.EmailCampaigns {
    using Dortavel.Interfaces;
    using System.ComponentModel.DataAnnotations;
    using Dortavel.Localizations;

    public class ContactEdit : IDependency {

        int id;
        int emailContactListKey;
        int organizationKey;
        string email;
        string firstName;
        string lastName;
        string dateCreated;
        bool unsubscribed;

        public int Id {
            get { return id; }
            set { id = value; }
        }

        public int EmailContactListKey {
            get { return emailContactListKey; }
            set { emailContactListKey = value; }
        }

        public int OrganizationKey {
            get { return organizationKey; }
            set { organizationKey = value; }
        }

        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "Required")]
        [RegularExpression(@"^[_a-zA-Z0-9-]+(\.[_a-zA-Z0-9-]+)*@[a-zA-Z0-9-]+(\.[a-zA-Z0-9-]+)*\.(([0-9]{1,3})|([a-zA-Z]{2,3})|(aero|coop|info|museum|name))$", ErrorMessage = "Please enter a valid Email")]
        [Display(ResourceType = typeof(Dortavel.Localizations.Registration), Name = "Email")]
        [DataType(DataType.EmailAddress)]
        public string Email {
            get { return email; }
            set { email = value; }
        }

        [Display(Name = "First Name")]
        public string FirstName {
            get { return firstName; }
            set { firstName = value; }
        }

        [Display(Name = "Last Name")]
        public string LastName {
            get { return lastName; }
            set { lastName = value; }
        }

        public string DateCreated {
            get { return dateCreated; }
            set { dateCreated = value; }
        }

        public bool Unsubscribed {
            get { return unsubscribed; }
            set { unsubscribed = value; }
        }
    }
}
