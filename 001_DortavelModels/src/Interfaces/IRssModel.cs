namespace Dortavel.Interfaces
{
    public interface IRssModel
    {
    }
}
