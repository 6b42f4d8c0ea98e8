namespace Dortavel.Interfaces
{
    public interface IDependency
    {
    }
}
