using System;
using Dortavel.Interfaces;

namespace Dortavel.Models.Events {
    /// <summary>
    /// A lightweight model of an event to display for users
    /// </summary>
    public class ResultDisplayModel: IDependency {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// ICalSlug is a separate property, so the calendar slug can differ from this stored slug.
        /// </summary>
        public string Slug { get; set; } // db value
        public string ICalSlug { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public string PostalCode { get; set; }
        public string Language { get; set; }
        public DateTime EventDate { get; set; }
        public string MediumPath { get; set; }
        public string OrganizationName { get; set; }
        public string OrganizationSlug { get; set; }
        public string TwitterFeed { get; set; }
        public string FaceBookSource { get; set; }
        public bool ShowRegistrationLink { get; set; }
        public bool ShowResultLink { get; set; }
        public bool ShowConfirmationLink { get; set; }
        public bool ConfirmationSearchView { get; set; }
        /// <summary>
        /// Added for ics, so we can update the ics feed when results are available
        /// </summary>
        public DateTime LastResultDate { get; set; }
        /// <summary>
        /// Only one fee is held here. HasDiscountEvents marks when more than one category fee
        /// exists.
        /// </summary>
        public decimal Fee { get; set; }
        public string ContactEmail { get; set; }
        public string ContactPhone { get; set; }
        /// <summary>
        /// Allows us to show the category name and fee if there's more than one category(fee) available
        /// </summary>
        public bool HasDiscountEvents { get; set; }
        public string EventNote { get; set; }
        public bool UseAgeGroups { get; set; }
        /// <summary>
        /// Run by third party. This allows us to offer our site as an event website without having to take sanctioning and reporting responsibility.
        /// </summary>
        public string Host { get; set; }
        /// <summary>
        /// Run by dortavel. We handle registration and reporting for sanctioning and grand prixs
        /// </summary>
        public bool Hosted { get; set; }
        /// <summary>
        /// An int that defaults to zero when nothing fills it.
        /// </summary>
        public int TimingCompanyKey { get; set; }
        /// <summary>
        /// This is for 3rd party timing providers that have integrated race results, but don't offer results proxies
        /// </summary>
        public string ExternalResultURL { get; set; }
        //overall overview stats
        public int MaleFinishers { get; set; }
        public int FemaleFinishers { get; set; }
        /// <summary>
        /// Average times are held as DateTime values. With no finishers they stay at
        /// DateTime.MinValue unless set.
        /// </summary>
        public DateTime AvgMaleTime { get; set; }
        public DateTime AvgFemaleTime { get; set; }
        /// <summary>
        /// Display overall winners
        /// </summary>
        public bool DisplayOverallWinners { get; set; }
        /// <summary>
        /// If we aren't a hosted race, we can import the age qualifiers at parse-time.
        /// </summary>
        public string SerializedAgeGroups { get; set; }
    }
}
