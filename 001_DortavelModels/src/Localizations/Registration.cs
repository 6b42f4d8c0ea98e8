namespace Dortavel.Localizations
{
    /// <summary>
    /// Display names of the registration fields.
    /// </summary>
    public class Registration
    {
        public static string Email
        {
            get { return "Email"; }
        }
    }
}
