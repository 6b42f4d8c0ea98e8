/*
 * Outcome holder with a success flag and an error message list that the constructor initializes to
 * empty.
 */
using System.Collections.Generic;

using Dortavel.Interfaces;

namespace Dortavel.Models.Files
{
    public class ProcessingResult : IDependency
    {
        public bool success { get; set; }
        public List<string> errors { get; set; }

        public ProcessingResult()
        {
            errors = new List<string>();
        }
    }
}
