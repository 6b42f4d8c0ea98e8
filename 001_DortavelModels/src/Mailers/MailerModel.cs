/*
 * Form model for composing a single mailer. It requires a sender address, caps the subject at 100
 * characters and leaves the copy-to address optional.
 */
using Newtonsoft.Json;
using Dortavel.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace Dortavel.Models.Mailers
{
  public class MailerModel : IDependency
  {
    public int Id { get; set; }
    public int OrganizationKey { get; set; }

    [Required]
    [Display(Name = "From Email Address")]
    [DataType(DataType.EmailAddress)]
    public string FromAddress { get; set; }

    [Display(Name = "Copy To Email Address")]
    [DataType(DataType.EmailAddress)]
    public string BCCAddress { get; set; }

    [Display(Name = "Type")]
    public string Type { get; set; }

    [Display(Name = "Subject")]
    [StringLength(100)]
    public string Subject { get; set; }

    [Display(Name = "Use Template")]
    public bool UseTemplate { get; set; }
    [Display(Name = "Select a Template")]
    public string TemplatePath { get; set; }

    /// <summary>
    /// AllowHtml lets Body carry markup without ASP.NET request validation rejecting the post.
    /// </summary>
    [AllowHtml]
    [Display(Name = "Body")]
    public string Body { get; set; }
  }
}
