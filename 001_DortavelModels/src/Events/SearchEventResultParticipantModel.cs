namespace Dortavel.Models.Events
{
    public class SearchEventResultParticipantModel
    {
    }
}
