/*
 * Data holder for one search hit that pairs an event with a single result row, with names, slugs,
 * links and a bib number carried as plain strings. It implements IModelEntity and IDependency and
 * has no logic beyond the constructor giving it an empty participant list.
 */
using System;
using System.Collections.Generic;

using Dortavel.Interfaces;
using Dortavel.Models.Events;

namespace Dortavel.Models.Events
{
    public class SearchEventResultModel : IModelEntity, IDependency
    {
        public int Id { get; set; }
        public int EventKey { get; set; }
        public string Name { get; set; }
        public DateTime EventDate { get; set; }

        public string OrganizationName { get; set; }
        public string City { get; set; }

        public string FullName { get; set; }
        public string TeamName { get; set; }
        public string ElapsedTime { get; set; }
        public string EventSlug { get; set; }
        public string OrganizationSlug { get; set; }
        public int ResultKey { get; set; }
        public string ResultURL { get; set; }
        public string ExternalResultURL { get; set; }
        public string Host { get; set; }
        public string BibNumber { get; set; }
        public List<SearchEventResultParticipantModel> Participants { get; set; }

        public SearchEventResultModel()
        {
            // Starts empty rather than null so code can add or enumerate participants right after
            // construction, though the public setter can still replace it.
            Participants = new List<SearchEventResultParticipantModel>();
        }
    }
}
