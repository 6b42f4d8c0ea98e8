/*
 * Feeds an email-campaign dashboard with organization totals, this-year and last-year counts, a
 * paged list of entities, and the progress of one campaign being sent. Sending progress is
 * measured in batches of EMAIL_BATCH_SIZE emails. CurrentBatch and TotalBatches round TotalSent
 * and TotalContacts up to whole batches, and PercentComplete builds on CurrentBatch. All three are
 * computed on each read and hold no state of their own.
 */
namespace Dortavel.Models.EmailCampaigns {
    using System;
    using Dortavel.Interfaces;
    using Dortavel.Paging;

    public class Dashboard : IDependency {

        /// <summary>
        /// Batch width shared by the three computed properties. Changing it moves every batch
        /// boundary and the point at which progress jumps to 100.
        /// </summary>
        const int EMAIL_BATCH_SIZE = 1000;

        int campaignsSent;
        int contactLists;
        int totalUniqueContacts;
        decimal monthlyCharge;
        int campaignsSentYTD;
        int emailsSentYTD;
        int campaignsSentLYTD;
        int emailsSentLYTD;
        PagedList<IEntity> pagedList;
        int campaignKey;
        string name;
        int campaignListCount;
        DateTime dateSent;
        int totalContacts;
        int totalSent;

        public int CampaignsSent {
            get { return campaignsSent; }
            set { campaignsSent = value; }
        }

        public int ContactLists {
            get { return contactLists; }
            set { contactLists = value; }
        }

        public int TotalUniqueContacts {
            get { return totalUniqueContacts; }
            set { totalUniqueContacts = value; }
        }

        public decimal MonthlyCharge {
            get { return monthlyCharge; }
            set { monthlyCharge = value; }
        }

        public int CampaignsSentYTD {
            get { return campaignsSentYTD; }
            set { campaignsSentYTD = value; }
        }

        public int EmailsSentYTD {
            get { return emailsSentYTD; }
            set { emailsSentYTD = value; }
        }

        public int CampaignsSentLYTD {
            get { return campaignsSentLYTD; }
            set { campaignsSentLYTD = value; }
        }

        public int EmailsSentLYTD {
            get { return emailsSentLYTD; }
            set { emailsSentLYTD = value; }
        }

        public PagedList<IEntity> PagedList {
            get { return pagedList; }
            set { pagedList = value; }
        }

        public int CampaignKey {
            get { return campaignKey; }
            set { campaignKey = value; }
        }

        public string Name {
            get { return name; }
            set { name = value; }
        }

        public int CampaignListCount {
            get { return campaignListCount; }
            set { campaignListCount = value; }
        }

        public DateTime DateSent {
            get { return dateSent; }
            set { dateSent = value; }
        }

        public int TotalContacts {
            get { return totalContacts; }
            set { totalContacts = value; }
        }

        public int TotalSent {
            get { return totalSent; }
            set { totalSent = value; }
        }

        public int CurrentBatch {
            get {
                // Ceiling division: integer division drops the remainder, and a partial batch adds
                // one. So 2001 sent gives 2 + 1 = 3, 2000 gives exactly 2, and 0 gives 0.
                int batch = (TotalSent / EMAIL_BATCH_SIZE);
                if ((TotalSent % EMAIL_BATCH_SIZE) > 0) {
                    batch++;
                }

                return batch;
            }
        }

        public int TotalBatches {
            get {
                // Same rounding over the whole audience: 2500 contacts make 3 batches, 3000 make
                // 3, and 0 make 0.
                int batch = (TotalContacts / EMAIL_BATCH_SIZE);
                if ((TotalContacts % EMAIL_BATCH_SIZE) > 0) {
                    batch++;
                }

                return batch;
            }
        }

        /// <summary>
        /// Once the current batch's upper bound passes TotalContacts, this reports 100. For
        /// example, 2001 of 2500 sent gives batch 3, and 3000 &gt; 2500. Otherwise 1000 of 2500
        /// gives 40. When both counts are 0 nothing is divided, and this reports 0.
        /// </summary>
        public double PercentComplete {
            get {
                // With no contacts but some sent, CurrentBatch is at least 1, so this branch
                // returns 100 before the zero check is reached. When TotalContacts is a whole
                // number of batches and all are sent, as with 3000 of 3000, the test is false and
                // the ratio still gives 100.
                if (CurrentBatch * EMAIL_BATCH_SIZE > TotalContacts) {                    
                    return 100.0;
                }
                else if (TotalContacts == 0) {
                    return 0.0;
                }
                else return ((double)TotalSent / TotalContacts) * 100.0;
            }
        }
    }
}
