/*
 * Summary row describing a mailer: its key, owning organization and name, type, sender address,
 * subject, and creation and modification times.
 */
using Newtonsoft.Json;
using Dortavel.Interfaces;
using System;
using System.Web;

namespace Dortavel.Models.Mailers
{
  public class ListModel : IDependency
  {
    public int Id { get; set; }
    public int OrganizationKey { get; set; }
    public string OrganizationName { get; set; }
    public string Type { get; set; }
    public string FromAddress { get; set; }
    public string Subject { get; set; }
    public DateTime DateCreated { get; set; }
    public DateTime DateModified { get; set; }
  }
}
