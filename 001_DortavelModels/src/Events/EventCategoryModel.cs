using Dortavel.Interfaces;

namespace Dortavel.Models.Events {
    /// <summary>
    /// Edit/create model for event categories
    /// </summary>
    public class EventCategoryModel: IModelEntity, IDependency {
        /// <summary>
        /// Id and EventKey tie this category to one event. The fee, its increases and the bib range
        /// all belong to this category alone.
        /// </summary>
        public int Id { get; set; }
        public int EventKey { get; set; }

        public string Distance { get; set; }
        /// <summary>
        /// Base registration fee
        /// </summary>
        public decimal Fee { get; set; }
        /// <summary>
        /// This could also be considered a start wave, but it's rare.
        /// </summary>
        public int MaxEntrants { get; set; }

        /// <summary>
        /// This shows the number of runners currently registered in the system.
        /// </summary>
        public int? RegistrationCount { get; set; }
        /// <summary>
        /// Awards a shared number to all team members. Use with "1" for Ekiden-style road relays.
        /// </summary>
        public int Relay { get; set; }

        //place holders for registration fee increases
        public string DateIncrease1 { get; set; }
        /// <summary>
        /// Each fee pairs with the date of the same number. The dates are plain strings, so this
        /// model fixes no date format; an unset fee stays at zero.
        /// </summary>
        public decimal FeeIncrease1 { get; set; }
        public string DateIncrease2 { get; set; }
        public decimal FeeIncrease2 { get; set; }
        public string DateIncrease3 { get; set; }
        public decimal FeeIncrease3 { get; set; }
        public string DateIncrease4 { get; set; }
        public decimal FeeIncrease4 { get; set; }
        public string DateIncrease5 { get; set; }
        public decimal FeeIncrease5 { get; set; }
        //manual bib assignment
        public int BibStart { get; set; }
        public int BibEnd { get; set; }
        /// <summary>
        /// Instructs the registrant form to repeat the runner identity entry section until max entrants are hit.
        /// </summary>
        public bool MultipackEntry { get; set; }
    }
}
