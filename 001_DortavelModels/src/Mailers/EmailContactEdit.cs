/*
 * Edit model for a single contact within a list and organization, where only Email is validated.
 */
using Newtonsoft.Json;
using Dortavel.Interfaces;
using Dortavel.Localizations;
using ComponentModel = System.ComponentModel.DataAnnotations;


namespace Dortavel.Models.Mailers
{
  public class EmailContactEdit : IModelEntity, IDependency
  {
    public int Id { get; set; }
    public int EmailContactListKey { get; set; }
    public int OrganizationKey { get; set; }

    /// <summary>
    /// The local part and the domain labels allow letters, digits, underscore and hyphen, split by
    /// dots. The final label must be 1–3 digits, 2–3 letters, or one of the five longer names
    /// listed, so any other longer ending fails validation.
    /// </summary>
    [ComponentModel.Display(ResourceType = typeof(Registration), Name = "Email")]
    [ComponentModel.RegularExpression(@"^[_a-zA-Z0-9-]+(\.[_a-zA-Z0-9-]+)*@[a-zA-Z0-9-]+(\.[a-zA-Z0-9-]+)*\.(([0-9]{1,3})|([a-zA-Z]{2,3})|(aero|coop|info|museum|name))$", ErrorMessage = "Please enter a valid Email")]
    [ComponentModel.DataType(ComponentModel.DataType.EmailAddress)]
    [ComponentModel.Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "Required")]
    public string Email { get; set; }
    [ComponentModel.Display(Name = "First Name")]
    public string FirstName { get; set; }
    [ComponentModel.Display(Name = "Last Name")]
    public string LastName { get; set; }
    /// <summary>
    /// Kept as a string, so the date is shown as already formatted rather than parsed.
    /// </summary>
    public string DateCreated { get; set; }
  }
}
