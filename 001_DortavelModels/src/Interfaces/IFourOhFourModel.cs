namespace Dortavel.Interfaces
{
    public interface IFourOhFourModel
    {
    }
}
