// Stand-in for the SortMark product (TelvoTor.Revit.SortMark.Commands: numbering, marking, the
// auto-fill parameters and the QR/barcode generator) and the SmartTags product
// (TelvoTor.Revit.SmartTags: tagging commands and their start-up). Each reports on the console
// what was asked.
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.SortMark.Commands
{
    public abstract class SortMarkTool : HandedTool
    {
        protected override string Product => "SortMark";
    }

    public class cQrBarcodeGenerator : SortMarkTool { }
    public class cGridNumbering : SortMarkTool { }
    public class cElementNumbering : SortMarkTool { }
    public class cBatchNumbering : SortMarkTool { }
    public class cElementMarkOneByOne : SortMarkTool { }
    public class cClearPreviousSortingData : SortMarkTool { }
    public class cAutoFillElevations : SortMarkTool { }
    public class cAutoFillCoordinates : SortMarkTool { }
    public class cAutoFillDoorSwingDirection : SortMarkTool { }
    public class cAutoFillFlipMirrorOrientation : SortMarkTool { }
    public class cAutoFillOrientation : SortMarkTool { }
    public class cActiveLinkedFilesSettings : SortMarkTool { }
}

namespace TelvoTor.Revit.SmartTags
{
    /// <summary>Makes the smart tags ready for the document before a tagging command runs.</summary>
    public static class SmartTagsInitializer
    {
        public static void PrepareSmartTags(UIApplication uiApp, bool showMessages) => HandedTool.Report("SmartTags", uiApp, "prepare smart tags");
    }
}

namespace TelvoTor.Revit.SmartTags.Commands
{
    public abstract class SmartTagsTool : HandedTool
    {
        protected override string Product => "SmartTags";
    }

    public class cTagElements : SmartTagsTool { }
    public class cChangeUpdateTagsInView : SmartTagsTool { }
    public class cDeleteTagsInView : SmartTagsTool { }
    public class cTagSelectedElements : SmartTagsTool { }
    public class cUpdateSelectedTags : SmartTagsTool { }
    public class cDeleteSelectedTags : SmartTagsTool { }
}
