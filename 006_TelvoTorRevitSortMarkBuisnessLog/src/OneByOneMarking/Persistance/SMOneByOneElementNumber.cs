namespace TelvoTor.Revit.SortMark.BuisnessLogic.OneByOneMarking.Persistance.Schemas
{
    /// <summary>The number one-by-one marking stores on an element.</summary>
    public class SMOneByOneElementNumber
    {
    }
}
