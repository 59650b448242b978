/*
 * Pairs two TypeSettingsVM instances, one for vertical and one for horizontal elements.
 */
namespace TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    public class VerticalAndHorizontalTypesVM
    {
        public TypeSettingsVM VerticalElementsSettings { get; set; }

        public TypeSettingsVM HorizontalElementsSettings { get; set; }

        /// <summary>
        /// Leaves both settings null until a caller assigns them.
        /// </summary>
        public VerticalAndHorizontalTypesVM()
        {

        }
    }
}
