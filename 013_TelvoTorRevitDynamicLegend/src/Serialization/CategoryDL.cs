/*
 * Plain id-and-name pair for a category, with an empty constructor next to the one that sets both
 * fields.
 */
namespace TelvoTor.Revit.DynamicLegend.Serialization
{
	public class CategoryDL
    {
        public long Id;
        public string Name;

        public CategoryDL()
        {
        }

        public CategoryDL(long Id, string Name)
        {
            this.Id = Id;
            this.Name = Name;
        }
    }
}
