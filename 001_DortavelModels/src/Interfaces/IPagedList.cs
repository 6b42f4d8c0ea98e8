namespace Dortavel.Interfaces
{
    public interface IPagedList
    {
    }
}
