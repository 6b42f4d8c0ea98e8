namespace Dortavel.Models.Events
{
    public enum SoldStatus
    {
        Available,
        Limited,
        SoldOut
    }
}
