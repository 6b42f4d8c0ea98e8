/*
 * Pairs a target list's key and name with a file posted from a form, bound through
 * HttpPostedFileBase.
 */
using Dortavel.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Dortavel.Models.Mailers
{
  public class ContactUpload : IDependency
  {
    public int ListKey { get; set; }
    public string ListName { get; set; }

    public HttpPostedFileBase FileUpload { get; set; }
  }
}
