/*
 * Declares three enumerations nested in the internal FormElementsBid class: a public WorkMode with
 * three values, an internal ExitCodes list and a private ModificationModes list.
 */
namespace TelvoTor.Revit.Extentions.VB
{
    internal class FormElementsBid
    {
        public enum WorkMode
        {
            /// <summary>
            /// Normal comes first, so it is zero and is the value of any WorkMode left unassigned.
            /// </summary>
            Normal,
            FromAnalyseEnergy,
            ModifyEnergy
        }
        internal enum ExitCodes
        {
            /// <summary>
            /// Only None has an explicit value, so every later member counts up by one from it:
            /// AdjustView is 1, PickElement is 2 and ExplodeWall is 26. Inserting or reordering
            /// members shifts every value after that point.
            /// </summary>
            None = 0,
            AdjustView,
            PickElement,
            Configuration,
            AnalyseAreas,
            ChooseCategory,
            Changed,
            AnalyseQuantities,
            ConfigureGrouping,
            InsertComponents,
            RoomNumbering,
            SpaceNumbering,
            SetAreaName,
            SetAreaNumber,
            BackToEnergy,
            CalculateThermalLossParameters,
            Loading,
            ReplaceWindowWithWindow,
            ReplaceCurtWallWithWindow,
            ReplaceDoorWithDoor,
            ModifyWindowAssembly,
            ModifyDoorAssembly,
            AddWindowToCurtainWall,
            ResizeAssemblyByWindow,
            ResizeWindowByAssembly,
            DataInit,
            ExplodeWall
        }
        private enum ModificationModes
        {
            /// <summary>
            /// None comes first, so it is zero and is the default for any unassigned
            /// ModificationModes value.
            /// </summary>
            None,
            ChangeValues,
            ChangeMaterial,
            ChangeFamilyType,
            ChangeEnergyGroup
        }
    }
}
