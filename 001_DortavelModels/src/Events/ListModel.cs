/*
 * Holds one event row for a listing: the event's identity, owning organization, date, flags and
 * registration totals, as plain settable properties with no logic of their own.
 */
using System;

namespace Dortavel.Models.Events {
    public class ListModel {
        public int Id { get; set; }
        public int OrganizationKey { get; set; }
        public string OrganizationName { get; set; }
        public string Name { get; set; }
        public string Language { get; set; }
        public DateTime EventDate { get; set; }
        public int EntrantCount { get; set; }
        public decimal RegistrationTotal { get; set; }
        public decimal ProcessingFeeTotal { get; set; }
        public bool Active { get; set; }
        public bool AllowRegistration { get; set; }
        /// <summary>
        /// Three separate counters for today, seven days and thirty days; nothing here computes
        /// them or checks that they agree.
        /// </summary>
        public int RegistrationsToday { get; set; }
        public int RegistrationsLastSevenDays { get; set; }
        public int RegistrationsLastThirtyDays { get; set; }
    }
}
