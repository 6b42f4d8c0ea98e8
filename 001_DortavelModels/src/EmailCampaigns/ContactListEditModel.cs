/*
 * Holds a contact list for display and editing, with its key, owning organization, name, contact
 * count and a creation date already formatted as text.
 */
namespace Dortavel.Models.EmailCampaigns {
    using Dortavel.Interfaces;
    using System.ComponentModel.DataAnnotations;

    public class ContactListEditModel : IDependency {

        int id;
        int organizationKey;
        string name;
        int contactCount;
        string displayDateCreated;

        public int Id {
            get { return id; }
            set { id = value; }
        }

        public int OrganizationKey {
            get { return organizationKey; }
            set { organizationKey = value; }
        }

        /// <summary>
        /// Name is the only validated property. No message resource is given, so a missing name
        /// gets the framework's default required message.
        /// </summary>
        [Required]
        [Display(Name="Name")]
        public string Name {
            get { return name; }
            set { name = value; }
        }

        public int ContactCount {
            get { return contactCount; }
            set { contactCount = value; }
        }

        public string DisplayDateCreated {
            get { return displayDateCreated; }
            set { displayDateCreated = value; }
        }
    }
}
