/*
 * Identifies a list by its key, owning organization key and name.
 */
using Dortavel.Interfaces;

namespace Dortavel.Models.Mailers
{
  public class EmailCampaignListModel : IDependency
  {
    public int Id { get; set; }
    public int OrganizationKey { get; set; }
    public string Name { get; set; }
  }
}
