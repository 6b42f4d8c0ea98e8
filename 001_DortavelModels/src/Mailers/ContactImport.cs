/*
 * Carries a target list's key and name with a ContactList string, which validation requires to be
 * present.
 */
using Dortavel.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Dortavel.Models.Mailers
{
  public class ContactImport : IDependency
  {
    public int ListKey { get; set; }
    public string ListName { get; set; }

    [Required]
    public string ContactList { get; set; }
  }
}
