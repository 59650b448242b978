namespace TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations
{
    /// <summary>The settings of the cripple studs above an opening.</summary>
    public class TopCrippleSettings
    {
    }
}
