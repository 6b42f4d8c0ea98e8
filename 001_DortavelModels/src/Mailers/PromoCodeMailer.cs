/*
 * Form model for mailing promo codes for an event: sender, subject, HTML body, an uploaded code
 * file, and the discount settings. Amount, MaxUsage, From and Subject are required.
 */
using Newtonsoft.Json;
using Dortavel.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace Dortavel.Models.Mailers
{
  public class PromoCodeMailer : IDependency
  {
    [Display(Name = "Event")]
    public int EventKey { get; set; }

    [Required]
    [Display(Name = "From")]
    [DataType(DataType.EmailAddress)]
    public string From { get; set; }

    [Display(Name = "Subject")]
    [StringLength(100)]
    [Required]
    public string Subject { get; set; }

    [AllowHtml]
    [Display(Name = "Body")]
    public string Body { get; set; }

    /// <summary>
    /// Uploaded file bound from the posted form.
    /// </summary>
    public HttpPostedFileBase PromoCodeUpload { get; set; }

    [Required]
    [Display(Name = "Amount")]
    public decimal Amount { get; set; }

    [Display(Name = "Type")]
    public string Type { get; set; }

    /// <summary>
    /// The start and end dates and times are all plain strings, so whoever consumes this model has
    /// to parse and combine them.
    /// </summary>
    [DataType(DataType.Date)]
    [Display(Name = "Start Date")]
    public string StartDate { get; set; }

    [DataType(DataType.Date)]
    [Display(Name = "Start Time")]
    public string StartTime { get; set; }
   
    [DataType(DataType.Date)]
    [Display(Name = "End Date")]
    public string EndDate { get; set; }

    [Display(Name = "End Time")]
    [DataType(DataType.Date)]
    public string EndTime { get; set; }

    [Required]
    [Display(Name = "Max Usage")]
    public int MaxUsage { get; set; }
  }
}
