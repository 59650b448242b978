namespace TelvoTor.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel
{
    /// <summary>One item of a custom join, as its settings show it.</summary>
    public class ItemInJoinVm
    {
    }
}
