namespace Dortavel.Models.Errors
{
    public enum MissingPageTypes
    {
        Page,
        Event,
        Organization
    }
}
