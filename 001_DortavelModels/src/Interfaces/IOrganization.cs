namespace Dortavel.Interfaces
{
    public interface IOrganization
    {
    }
}
