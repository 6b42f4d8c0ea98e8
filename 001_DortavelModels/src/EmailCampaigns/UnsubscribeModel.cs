/*
 * Carries the data for one unsubscribe request: a string identifier, the campaign key, the email
 * address, the organization name for display, and a confirmation flag.
 */
namespace Dortavel.Models.EmailCampaigns {
    using Dortavel.Interfaces;
    using System.ComponentModel.DataAnnotations;
    using Dortavel.Models.Attributes;

    public class UnsubscribeModel : IDependency {

        string uID;
        int campaignKey;
        string email;
        string organizationName;
        bool confirmUnsubscribe;

        public string UID {
            get { return uID; }
            set { uID = value; }
        }

        public int CampaignKey {
            get { return campaignKey; }
            set { campaignKey = value; }
        }

        public string Email {
            get { return email; }
            set { email = value; }
        }

        public string OrganizationName {
            get { return organizationName; }
            set { organizationName = value; }
        }

        /// <summary>
        /// The confirmation flag is the only property with a validation attribute; how a bool is
        /// treated comes from the Mandatory attribute type.
        /// </summary>
        [Mandatory]
        public bool ConfirmUnsubscribe {
            get { return confirmUnsubscribe; }
            set { confirmUnsubscribe = value; }
        }
    }
}
