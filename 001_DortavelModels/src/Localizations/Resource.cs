namespace Dortavel.Localizations
{
    /// <summary>
    /// Texts of the validation messages.
    /// </summary>
    public class Resource
    {
        /// <summary>
        /// {0} is the display name of the field.
        /// </summary>
        public static string Required
        {
            get { return "{0} is required."; }
        }
    }
}
