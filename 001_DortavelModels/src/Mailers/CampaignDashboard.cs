/*
 * Holds the mailer dashboard's account totals, year-to-date and last-year-to-date sending counts,
 * and one campaign's send progress. TotalBatches and PercentComplete are computed from
 * TotalContacts using a batch size of 1000.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dortavel.Interfaces;
using Dortavel.Paging;
using System;
using System.Web;

namespace Dortavel.Models.Mailers
{
  public class CampaignDashboard : IDependency
  {
    private const int EMAIL_BATCH_SIZE = 1000;

    public int CampaignsSent { get; set; }
    public int ContactLists { get; set; }
    public int TotalUniqueContacts { get; set; }
    public decimal MonthlyCharge { get; set; }
    public int CampaignsSentYTD { get; set; }
    public int EmailsSentYTD { get; set; }
    public int CampaignsSentLYTD { get; set; }
    public int EmailsSentLYTD { get; set; }
    
    public PagedList<IEntity> PagedList { get; set; }
    public int CampaignKey { get; set; }
    public string Name { get; set; }
    public int CampaignListCount { get; set; }
    public DateTime DateSent { get; set; }
    public int TotalContacts { get; set; }
    public int CurrentBatch
    {
      get
      {
        return 1;
      }
    }
    public int TotalBatches
    {
      get
      {
        // Ceiling division: 2500 contacts gives 2 full batches plus a remainder of 500, so 3
        // batches. Zero contacts gives 0.
        int batch = TotalContacts / EMAIL_BATCH_SIZE;
        if (TotalContacts % EMAIL_BATCH_SIZE > 0)
        {
          batch++;
        }

        return batch;
      }
    }
    public int PercentComplete
    {
      get
      {
        // CurrentBatch is fixed at 1, so this is progress after 1000 sends. With TotalContacts 0,
        // 1000 > 0 returns 100 before the division can run. With 2500, 1000 * 100 / 2500 gives 40.
        if (CurrentBatch * EMAIL_BATCH_SIZE > TotalContacts)
        {
          return 100;
        }

        return (CurrentBatch * EMAIL_BATCH_SIZE) * 100 / TotalContacts;
      }
    }
  }
}
