/*
 * Form model for sending one message to many recipients within an organization, optionally tied to
 * an event and to registration confirmations. Recipients come from To and from Groups. From and
 * Subject are required, and Subject is capped at 100 characters. The body can be free HTML or come
 * from a template chosen by name.
 */
using Newtonsoft.Json;
using Dortavel.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace Dortavel.Models.Mailers
{
  public class MassMailerModel : IOrganization, IDependency
  {
    public int OrganizationKey { get; set; }
    public string OrganizationSlug { get; set; }

    [Display(Name = "Confirm Registration")]
    public bool ConfirmRegistrations { get; set; }
    [Display(Name = "Confirm Registration (through the registration pages)")]
    public bool ConfirmStoreRegistrations { get; set; }

    [Display(Name = "Event")]
    public int EventKey { get; set; }

    /// <summary>
    /// Can either be a comma delimited list or one email
    /// </summary>
    [Display(Name = "To")]
    public string To { get; set; }

    public List<string> Groups { get; set; }

    [Display(Name = "From")]
    [Required]
    [DataType(DataType.EmailAddress)]
    public string From { get; set; }

    [Display(Name = "Subject")]
    [StringLength(100)]
    [Required]
    public string Subject { get; set; }

    [Display(Name = "Use Template")]
    public bool UseTemplate { get; set; }
    [Display(Name = "Select a Template")]
    public string TemplateName { get; set; }

    /// <summary>
    /// AllowHtml stops request validation from refusing a body that contains markup.
    /// </summary>
    [AllowHtml]
    [Display(Name = "Body")]
    public string Body { get; set; }

    /// <summary>
    /// Groups starts as an empty list, so code reading a new instance can iterate it without a null
    /// check.
    /// </summary>
    public MassMailerModel()
    {
      Groups = new List<string>();
    }
  }
}
