namespace Dortavel.Models.Forms
{
    public class FormInputOption
    {
    }
}
