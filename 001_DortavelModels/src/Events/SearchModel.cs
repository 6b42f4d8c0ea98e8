/*
 * Property bag describing one event as a search entry with organization, location, sold status,
 * distance and registration details. Through IRssModel it is also a feed item that can nest
 * further IRssModel items in Results, and its only behavior is the constructor setting that
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Web;

using Dortavel.Interfaces;
using Dortavel.Models.Events;

namespace Dortavel.Models.Events
{
    public class SearchModel : IModelEntity, IRssModel, IDependency
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Slug { get; set; }
        public DateTime EventDate { get; set; }

        public int OrganizationKey { get; set; }
        public string OrganizationName { get; set; }
        public string OrganizationSlug { get; set; }

        public string Location { get; set; }
        public string ZipCode { get; set; }

        public string Caption { get; set; }

        public SoldStatus SoldStatus { get; set; }
        public double Distance { get; set; }

        public string EventType { get; set; }
        public string Host { get; set; }

        public string ImagePath { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public string Url { get; set; }
        public DateTime DateModified { get; set; }
        public string RegistrationURL { get; set; }

        /// <summary>
        /// Typed as IEnumerable so any sequence of IRssModel can be assigned, including other
        /// SearchModel instances, since this class implements IRssModel itself.
        /// </summary>
        public IEnumerable<IRssModel> Results { get; set; } 

        public bool AllowRegistration { get; set; }
        public bool ShowResultNotifications { get; set; }
        public string NotificationURL { get; set; }

        public SearchModel()
        {
            // A List is the starting value so Results enumerates as empty on a fresh instance
            // instead of throwing.
            Results = new List<IRssModel>();
        }
    }
}
