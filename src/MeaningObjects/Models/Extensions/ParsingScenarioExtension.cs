/*
 * Wraps one ParsingScenario and sorts its meaning objects into named properties by their Pattern
 * string. The constructor stores the scenario and fills the properties at once. A pattern with no
 * matching case is ignored, and its property stays null. When two objects share a pattern, the
 * later one in the list wins. Setters are protected, so only this class or a subclass can change
 * them afterwards.
 */
namespace FennoNor.MeaningObjects.Models.Extensions
{
    /// <summary>
    /// To support a new pattern, add both a property below and a case in FillProperties; nothing
    /// maps patterns to properties automatically.
    /// </summary>
    public class ParsingScenarioExtension
    {
        /// <summary>
        /// A null scenario, or a scenario whose MeaningObject list is null, makes FillProperties
        /// throw NullReferenceException.
        /// </summary>
        public ParsingScenarioExtension(ParsingScenario parsingScenario)
        {
            ParsingScenario = parsingScenario;
            FillProperties();
        }

        /// <summary>
        /// Single pass over the list. Each match overwrites its property, so two "Dose" objects
        /// leave Dose pointing at the second one.
        /// </summary>
        private void FillProperties()
        {
            foreach (var meaningObject in ParsingScenario.MeaningObject)
            {
                // Labels match by exact, case-sensitive comparison: "dose" or "Dose " falls
                // through. There is no default branch, so a null Pattern or an unknown one is
                // skipped without error.
                switch (meaningObject.Pattern)
                {
                    // Each case assigns the list's own object, not a copy, so changes made through
                    // a property show in ParsingScenario.MeaningObject too.
                    case "DrugName":
                        DrugName = meaningObject;
                        break;
                    case "DrugForm":
                        DrugForm = meaningObject;
                        break;
                    case "Dose":
                        Dose = meaningObject;
                        break;
                    case "DoseUnit":
                        DoseUnit = meaningObject;
                        break;
                    case "Conc":
                        Conc = meaningObject;
                        break;
                    case "ConcUnit":
                        ConcUnit = meaningObject;
                        break;
                    case "PackDose":
                        PackDose = meaningObject;
                        break;
                    case "Vol":
                        Vol = meaningObject;
                        break;
                    case "VolUnit":
                        VolUnit = meaningObject;
                        break;
                    case "Mass":
                        Mass = meaningObject;
                        break;
                    case "MassUnit":
                        MassUnit = meaningObject;
                        break;
                    case "PackPiece":
                        PackPiece = meaningObject;
                        break;
                    // "Numero" and "Number" are separate labels that fill separate properties.
                    case "Numero":
                        Numero = meaningObject;
                        break;
                    case "PackPieceQty":
                        PackPieceQty = meaningObject;
                        break;
                    case "KitPack":
                        KitPack = meaningObject;
                        break;
                    case "Qty":
                        Qty = meaningObject;
                        break;
                    // The label "QtyFrequency" fills the property spelled QtyFrequence; it is the
                    // only case whose label differs from its property name.
                    case "QtyFrequency":
                        QtyFrequence = meaningObject;
                        break;
                    case "QtyDuration":
                        QtyDuration = meaningObject;
                        break;
                    case "QtyDose":
                        QtyDose = meaningObject;
                        break;
                    // Matches only the exact string "FrequencReception", the same spelling as the
                    // property.
                    case "FrequencReception":
                        FrequencReception = meaningObject;
                        break;
                    case "MethodReception":
                        MethodReception = meaningObject;
                        break;
                    case "DurationReception":
                        DurationReception = meaningObject;
                        break;
                    case "TimeUnit":
                        TimeUnit = meaningObject;
                        break;
                    case "TimeReception":
                        TimeReception = meaningObject;
                        break;
                    case "Number":
                        Number = meaningObject;
                        break;
                    case "StateOrganism":
                        StateOrganism = meaningObject;
                        break;
                    case "UseDose":
                        UseDose = meaningObject;
                        break;
                    case "UseDoseUnit":
                        UseDoseUnit = meaningObject;
                        break;
                    // Last of 29 labels, one for each of the 29 pattern properties below.
                    case "TypeDosage":
                        TypeDosage = meaningObject;
                        break;
                }
            }
        }

        /// <summary>
        /// Source of every value here; IdScenario reads through it, so it follows the wrapped
        /// scenario's current value.
        /// </summary>
        public ParsingScenario ParsingScenario { get; protected set; }

        public uint IdScenario
        {
            get { return ParsingScenario.IdScenario; }
        }

        /// <summary>
        /// Null means no object with this pattern was in the scenario's list when the constructor
        /// ran.
        /// </summary>
        public MeaningObject DrugName { get; protected set; } = null;
        public MeaningObject DrugForm { get; protected set; } = null;
        public MeaningObject Dose { get; protected set; } = null;
        public MeaningObject DoseUnit { get; protected set; } = null;
        public MeaningObject Conc { get; protected set; } = null;
        public MeaningObject ConcUnit { get; protected set; } = null;
        public MeaningObject PackDose { get; protected set; } = null;
        public MeaningObject Vol { get; protected set; } = null;
        public MeaningObject VolUnit { get; protected set; } = null;
        public MeaningObject Mass { get; protected set; } = null;
        public MeaningObject MassUnit { get; protected set; } = null;
        public MeaningObject PackPiece { get; protected set; } = null;
        public MeaningObject Numero { get; protected set; } = null;
        public MeaningObject PackPieceQty { get; protected set; } = null;
        public MeaningObject KitPack { get; protected set; } = null;
        public MeaningObject Qty { get; protected set; } = null;
        public MeaningObject QtyFrequence { get; protected set; } = null;
        public MeaningObject QtyDuration { get; protected set; } = null;
        public MeaningObject QtyDose { get; protected set; } = null;
        public MeaningObject FrequencReception { get; protected set; } = null;
        public MeaningObject MethodReception { get; protected set; } = null;
        public MeaningObject DurationReception { get; protected set; } = null;
        public MeaningObject TimeUnit { get; protected set; } = null;
        public MeaningObject TimeReception { get; protected set; } = null;
        public MeaningObject Number { get; protected set; } = null;
        public MeaningObject StateOrganism { get; protected set; } = null;
        public MeaningObject UseDose { get; protected set; } = null;
        public MeaningObject UseDoseUnit { get; protected set; } = null;
        public MeaningObject TypeDosage { get; protected set; } = null;
    }
}
