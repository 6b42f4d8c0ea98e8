/*
 * Holds an existing campaign for editing and reporting: its schedule, sender, subject, HTML and
 * text bodies, contact-list data kept as serialized strings, activity status, completion date and
 * delivery counters. Five computed percentages turn the open, click, failed, unsubscribed and
 * spam-report counters into shares of TotalSentCount, and each is recomputed on every read.
 * Contact totals and the organization limit are carried as plain values for the view, and nothing
 * here checks one against another.
 */
namespace Dortavel.Models.EmailCampaigns {
    using System;
    using Dortavel.Interfaces;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;

    public class EditModel : IDependency {

        int id;
        int organizationKey;
        /// <summary>
        /// CurrentEventContactCount, CurrentContactCount, MaxContactCount and TotalUniqueContacts
        /// are plain values set by the caller. No property here derives from them.
        /// </summary>
        int currentEventContactCount;
        int maxContactCount;
        int currentContactCount;
        int totalUniqueContacts;
        /// <summary>
        /// Both serialized fields are opaque strings here; this class does no parsing or format
        /// check on them.
        /// </summary>
        string serializedContactLists;
        string serializedCombinedContactLists;
        string contactList;
        bool sendASAP;
        string activityStatus;
        /// <summary>
        /// If never set, this holds DateTime.MinValue, the struct's default, not null.
        /// </summary>
        DateTime dateCompleted;
        bool active;
        int totalSentCount;
        int totalOpenCount;
        int totalClickCount;
        int totalFailedCount;
        int totalUnsubscribedCount;
        int totalReportedSpamCount;
        /// <summary>
        /// The explicit private modifier changes nothing, because the fields above without a
        /// modifier are private too.
        /// </summary>
        private string name;
        private string campaignDate;
        private string campaignTime;
        private string defaultSmtpServer;
        private string description;
        private string fromAddress;
        private string subject;
        private string htmlBody;
        private string textBody;

        public int Id {
            get { return id; }
            set { id = value; }
        }

        public int OrganizationKey {
            get { return organizationKey; }
            set { organizationKey = value; }
        }

        public int CurrentEventContactCount {
            get { return currentEventContactCount; }
            set { currentEventContactCount = value; }
        }

        public int MaxContactCount {
            get { return maxContactCount; }
            set { maxContactCount = value; }
        }

        public int CurrentContactCount {
            get { return currentContactCount; }
            set { currentContactCount = value; }
        }

        public int TotalUniqueContacts {
            get { return totalUniqueContacts; }
            set { totalUniqueContacts = value; }
        }

        public string SerializedContactLists {
            get { return serializedContactLists; }
            set { serializedContactLists = value; }
        }

        public string SerializedCombinedContactLists {
            get { return serializedCombinedContactLists; }
            set { serializedCombinedContactLists = value; }
        }

        public string ContactList {
            get { return contactList; }
            set { contactList = value; }
        }

        public bool SendASAP {
            get { return sendASAP; }
            set { sendASAP = value; }
        }

        public string ActivityStatus {
            get { return activityStatus; }
            set { activityStatus = value; }
        }

        public DateTime DateCompleted {
            get { return dateCompleted; }
            set { dateCompleted = value; }
        }

        public bool Active {
            get { return active; }
            set { active = value; }
        }

        /// <summary>
        /// Denominator for all five percentages; each of the other counters is measured against it.
        /// </summary>
        public int TotalSentCount {
            get { return totalSentCount; }
            set { totalSentCount = value; }
        }

        public int TotalOpenCount {
            get { return totalOpenCount; }
            set { totalOpenCount = value; }
        }

        public int TotalClickCount {
            get { return totalClickCount; }
            set { totalClickCount = value; }
        }

        public int TotalFailedCount {
            get { return totalFailedCount; }
            set { totalFailedCount = value; }
        }

        public int TotalUnsubscribedCount {
            get { return totalUnsubscribedCount; }
            set { totalUnsubscribedCount = value; }
        }

        public int TotalReportedSpamCount {
            get { return totalReportedSpamCount; }
            set { totalReportedSpamCount = value; }
        }

        /// <summary>
        /// Returns 0 instead of dividing when nothing was sent. The cast to double is required:
        /// integer division would truncate 250 / 1000 to 0, whereas here the result is 25.0.
        /// </summary>
        public double OpenPercentage{
            get{
                double percentage = 0.0;
                if (TotalSentCount > 0) {
                    percentage = ((double)TotalOpenCount / TotalSentCount) * 100.0;
                }

                return percentage;
            }
        }

        /// <summary>
        /// Follows OpenPercentage: 30 clicks out of 1200 sent gives 2.5. Nothing clamps the result,
        /// so a counter larger than TotalSentCount yields more than 100.
        /// </summary>
        public double ClickPercentage {
            get {
                double percentage = 0.0;
                if (TotalSentCount > 0) {
                    percentage = ((double)TotalClickCount / TotalSentCount) * 100.0;
                }

                return percentage;
            }
        }

        /// <summary>
        /// Failures over sends: 12 of 400 gives 3.0, and a zero or negative TotalSentCount gives 0.
        /// </summary>
        public double FailedPercentage {
            get {
                double percentage = 0.0;
                if (TotalSentCount > 0) {
                    percentage = ((double)TotalFailedCount / TotalSentCount) * 100.0;
                }

                return percentage;
            }
        }

        /// <summary>
        /// Unsubscribes over sends: 5 of 2000 gives 0.25.
        /// </summary>
        public double UnsubscribePercentage {
            get {
                double percentage = 0.0;
                if (TotalSentCount > 0) {
                    percentage = ((double)TotalUnsubscribedCount / TotalSentCount) * 100.0;
                }

                return percentage;
            }
        }

        /// <summary>
        /// Spam reports over sends: 1 of 3 gives about 33.33, returned as a double with no
        /// rounding.
        /// </summary>
        public double ReportedSpamPercentage {
            get {
                double percentage = 0.0;
                if (TotalSentCount > 0) {
                    percentage = ((double)TotalReportedSpamCount / TotalSentCount) * 100.0;
                }

                return percentage;
            }
        }

        /// <summary>
        /// These Required attributes name no message resource, so failures show the framework's
        /// default text, not the localized "Required" message used in CreateModel.
        /// </summary>
        [Display(Name="Name")]
        [Required]
        public string Name {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Unlike CreateModel, the date is required here, while CampaignTime stays optional.
        /// </summary>
        [DataType(DataType.Date)]
        [Required]
        [Display(Name="Campaign Date")]
        public string CampaignDate {
            get { return campaignDate; }
            set { campaignDate = value; }
        }

        public string CampaignTime {
            get { return campaignTime; }
            set { campaignTime = value; }
        }

        /// <summary>
        /// Required on edit, whereas CreateModel leaves this field unvalidated.
        /// </summary>
        [Display(Name="Default SMTP Server")]
        [Required]
        public string DefaultSmtpServer {
            get { return defaultSmtpServer; }
            set { defaultSmtpServer = value; }
        }

        [Display(Name = "Description")]
        public string Description {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Only presence is checked here. The address pattern used in CreateModel and ContactEdit
        /// is not applied, so any non-empty text passes.
        /// </summary>
        [Display(Name = "From")]
        [Required]
        public string FromAddress {
            get { return fromAddress; }
            set { fromAddress = value; }
        }

        [Required]
        [Display(Name="Subject")]
        public string Subject {
            get { return subject; }
            set { subject = value; }
        }

        /// <summary>
        /// AllowHtml lets the HTML body pass MVC request validation on binding. TextBody has no
        /// such attribute, so markup posted there goes through the usual request check.
        /// </summary>
        [AllowHtml]
        [Display(Name = "Html Email")]
        public string HtmlBody {
            get { return htmlBody; }
            set { htmlBody = value; }
        }

        [Display(Name = "Text Email")]
        public string TextBody {
            get { return textBody; }
            set { textBody = value; }
        }
    }
}
