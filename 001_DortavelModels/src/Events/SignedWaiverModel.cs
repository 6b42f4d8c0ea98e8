/*
 * Holds an entity Id, a name and a signature date, with no behavior.
 */
using System;
using Dortavel.Interfaces;
using Dortavel.Models.Events;

namespace Dortavel.Models.Events
{
    public class SignedWaiverModel : IModelEntity, IDependency
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime SignatureDate { get; set; }
    }
}
