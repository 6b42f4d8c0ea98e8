/*
 * Carries a race-day waiver for editing or adding: keys, waiver texts, a signature count and
 * timestamps, with data-annotation attributes supplying validation and labels.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Dortavel.Interfaces;

namespace Dortavel.Models.Events {
    /// <summary>
    /// Edit/add view model for on-the-spot waiver signing
    /// </summary>
    public class RaceDayWaiverEditModel: IModelEntity, IDependency {
        public int Id { get; set; }
        /// <summary>
        /// Required on a non-nullable int never fails, because the property always holds a value,
        /// so zero passes.
        /// </summary>
        [Required()]
        [Display(Name = "Event")]
        public int EventKey { get; set; }
        public string Name { get; set; }
        public int OrganizationKey { get; set; }
        [Display(Name = "Waiver 1")]
        [Required()]
        public string Waiver1 { get; set; }
        /// <summary>
        /// Unlike Waiver1, this text has no Required attribute, so it may stay empty.
        /// </summary>
        [Display(Name = "Waiver 2")]
        public string Waiver2 { get; set; }
        public int SignatureCount { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateModified { get; set; }
    }
}
