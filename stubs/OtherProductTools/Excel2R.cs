// Stand-in for the Excel import product (TelvoTor.Revit.Excel2R.Commands): importing data from
// Excel, managing the imported tables and the data tooltips. Each reports on the console what was
// asked.
namespace TelvoTor.Revit.Excel2R.Commands
{
    public abstract class Excel2RTool : HandedTool
    {
        protected override string Product => "Excel2R";
    }

    public class cImportExcelData : Excel2RTool { }
    public class cManageTables : Excel2RTool { }
    public class cTooltipOn : Excel2RTool { }
    public class cTooltipOff : Excel2RTool { }
}
