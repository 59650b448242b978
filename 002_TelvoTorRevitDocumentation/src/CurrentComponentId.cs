/*
 * Holds the component id that CurrentComponent looks up and that every load error message quotes.
 */
namespace TelvoTor.Revit.Documentation
{
    internal class CurrentComponentId
    {
        public static string Id = "CAC560FB-5239-4FA9-BBC5-52DDFE6A4C1C";
    }
}
