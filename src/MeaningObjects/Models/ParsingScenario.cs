/*
 * One parsing scenario: its numeric ID and its meaning objects, in a list that starts empty rather
 * than null.
 */
using System.Collections.Generic;

namespace FennoNor.MeaningObjects.Models
{
    public class ParsingScenario
    {
        public uint IdScenario { get; set; }

        public List<MeaningObject> MeaningObject { get; set; } = new List<MeaningObject>();
    }
}
