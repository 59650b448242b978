using System.Collections.Generic;

namespace TelvoTor.WorkshopDrawings.TextNote.TextNoteFormula
{
    /// <summary>How a text note is composed: the parameters it may show and those chosen.</summary>
    public class TextNoteFormula
    {
        public List<string> AvailableParameters { get; set; } = new List<string>();
        public List<string> SelectedParameters { get; set; } = new List<string>();

        /// <summary>Drops the chosen parameters that are no longer available.</summary>
        public void SynchronizeSelectedWithAvailabale() => SelectedParameters.RemoveAll(p => !AvailableParameters.Contains(p));
    }
}
