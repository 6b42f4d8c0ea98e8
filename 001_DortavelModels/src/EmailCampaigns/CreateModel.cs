/*
 * Collects input for creating a campaign: sender, subject, HTML body, a schedule as separate date
 * and time strings, and recipients as contact-list text plus an ExistingContactList of strings.
 * The organization's contact limit and current count travel with the model, but nothing here
 * compares them. The constructor starts ExistingContactList as an empty list, so a view or binder
 * can add to it without a null check.
 */
namespace Dortavel.Models.EmailCampaigns {
    using System.Collections.Generic;
    using Dortavel.Interfaces;
    using System.ComponentModel.DataAnnotations;
    using Dortavel.Localizations;
    using System.Web.Mvc;

    public class CreateModel : IDependency {

        int organizationKey;
        int maxContactCount;
        int currentContactCount;
        string defaultSmtpServer;
        string name;
        string campaignDate;
        string campaignTime;
        string fromAddress;
        string subject;
        string htmlBody;
        string contactList;
        /// <summary>
        /// Starts as an empty list from the constructor, but the public setter can still replace it
        /// with null.
        /// </summary>
        List<string> existingContactList;
        bool sendASAP;
        string contactListName;

        public int OrganizationKey {
            get { return organizationKey; }
            set { organizationKey = value; }
        }

        public int MaxContactCount {
            get { return maxContactCount; }
            set { maxContactCount = value; }
        }

        public int CurrentContactCount {
            get { return currentContactCount; }
            set { currentContactCount = value; }
        }

        [Display(Name = "Default Mail Server")]
        public string DefaultSmtpServer {
            get { return defaultSmtpServer; }
            set { defaultSmtpServer = value; }
        }

        /// <summary>
        /// Name, FromAddress and Subject are the required fields, and each uses the localized
        /// "Required" message. The date, time, body and contact list may be left empty.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "Required")]
        [Display(Name = "Name of campaign")]
        public string Name {
            get { return name; }
            set { name = value; }
        }

        [Display(Name = "Campaign Date")]
        [DataType(DataType.Date)]
        public string CampaignDate {
            get { return campaignDate; }
            set { campaignDate = value; }
        }

        public string CampaignTime {
            get { return campaignTime; }
            set { campaignTime = value; }
        }

        /// <summary>
        /// The sender must be present and must match the same address pattern that ContactEdit
        /// applies to Email. Its display label is a fixed string, not a resource.
        /// </summary>
        [DataType(DataType.EmailAddress)]
        [Display(Name = "Who Campaign is From")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "Required")]
        [RegularExpression(@"^[_a-zA-Z0-9-]+(\.[_a-zA-Z0-9-]+)*@[a-zA-Z0-9-]+(\.[a-zA-Z0-9-]+)*\.(([0-9]{1,3})|([a-zA-Z]{2,3})|(aero|coop|info|museum|name))$", ErrorMessage = "Please enter a valid Email")]
        public string FromAddress {
            get { return fromAddress; }
            set { fromAddress = value; }
        }

        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "Required")]
        [Display(Name="Email Subject Line")]
        public string Subject {
            get { return subject; }
            set { subject = value; }
        }

        /// <summary>
        /// AllowHtml lets markup through ASP.NET MVC request validation when this model is bound,
        /// which a raw HTML body needs.
        /// </summary>
        [Display(Name = "Html")]
        [AllowHtml]
        public string HtmlBody {
            get { return htmlBody; }
            set { htmlBody = value; }
        }

        [Display(Name = "Campaign Contact List")]
        public string ContactList {
            get { return contactList; }
            set { contactList = value; }
        }

        public List<string> ExistingContactList {
            get { return existingContactList; }
            set { existingContactList = value; }
        }

        public bool SendASAP {
            get { return sendASAP; }
            set { sendASAP = value; }
        }

        public string ContactListName {
            get { return contactListName; }
            set { contactListName = value; }
        }

        public CreateModel() {
            ExistingContactList = new List<string>();
        }
    }
}
