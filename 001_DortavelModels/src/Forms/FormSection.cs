namespace Dortavel.Models.Forms
{
    /// <summary>
    /// A section of a form; FormInput.SectionKey points at its Id.
    /// </summary>
    public class FormSection
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
