using Dortavel.Interfaces;
using System.Web;

namespace Dortavel.Models.Media
{
  public class ImageUploadModel : IDependency
  {
    /// <summary>
    /// either UserKey or RacerKey
    /// </summary>
    public int OwnerId { get; set; }
    public int OrganizationKey { get; set; }

    public HttpPostedFileBase ImageUpload { get; set; }

    /// <summary>
    /// ImgPerson or ImgBio
    /// </summary>
    public string ImageType { get; set; }

    /// <summary>
    /// No validation attributes apply; every property binds as posted, including a null
    /// ImageUpload.
    /// </summary>
    public string Path { get; set; }
  }
}
