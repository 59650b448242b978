using Autodesk.Revit.DB;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.WorkShop.Managers
{
    /// <summary>The add-in that registers the smart assemblies' dynamic updates.</summary>
    public class SmartAssembliesAddinInfo
    {
        public SmartAssembliesAddinInfo(AddInId addInId)
        {
            AddInId = addInId;
        }

        public AddInId AddInId { get; }
    }
}
