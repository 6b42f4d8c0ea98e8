namespace Dortavel.Interfaces
{
    public interface IEntity
    {
    }
}
