/*
 * Describes a not-found page for the IFourOhFourModel contract: which kind of page was missing, a
 * string-to-string parameter map, and a string value Q.
 */
namespace Dortavel.Models.Errors {
        using System.Collections.Generic;
        using Dortavel.Interfaces;

    public class FourOhFourModel : IFourOhFourModel, IDependency {

        /// <summary>
        /// Parameters starts as an empty dictionary so entries can be added at once, but its setter
        /// can still replace it, null included.
        /// </summary>
        public FourOhFourModel() {
            Parameters = new Dictionary<string, string>();
        }

        MissingPageTypes missingPageType;
        Dictionary<string, string> parameters;
        string q;

        public MissingPageTypes MissingPageType {
            get { return missingPageType; }
            set { missingPageType = value; }
        }

        public Dictionary<string, string> Parameters {
            get { return parameters; }
            set { parameters = value; }
        }

        public string Q {
            get { return q; }
            set { q = value; }
        }
    }
}
