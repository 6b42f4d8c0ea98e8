using System.ComponentModel.DataAnnotations;

namespace Dortavel.Models.Attributes
{
    /// <summary>
    /// Passes only true, so a checkbox that must be ticked fails while it is not.
    /// </summary>
    public class MandatoryAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            return value is bool && (bool)value;
        }
    }
}
