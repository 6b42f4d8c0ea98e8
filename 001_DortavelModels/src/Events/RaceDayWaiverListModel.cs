/*
 * Holds one waiver listing row: name, language, organization, event date and signature count, with
 * no validation attributes and no IModelEntity.
 */
using System;
using Dortavel.Interfaces;

namespace Dortavel.Models.Events {
    public class RaceDayWaiverListModel: IDependency {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Language { get; set; }
        public int OrganizationKey { get; set; }
        public string OrganizationName { get; set; }
        public DateTime EventDate { get; set; }
        public int SignatureCount { get; set; }
    }
}
