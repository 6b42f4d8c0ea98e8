namespace Dortavel.Interfaces
{
    public interface IModelEntity
    {
    }
}
