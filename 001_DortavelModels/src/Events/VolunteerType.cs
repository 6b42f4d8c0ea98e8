/*
 * Entity row pairing a name with MaxCount and CurrentCount integers, with no logic comparing them.
 */
using Dortavel.Interfaces;
using Dortavel.Models.Events;

namespace Dortavel.Models.Events
{
    public class VolunteerType : IModelEntity, IDependency
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int MaxCount { get; set; }
        public int CurrentCount { get; set; }
    }
}
