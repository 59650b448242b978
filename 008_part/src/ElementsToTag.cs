/*
 * Holds a Revit view together with a list of elements and a tagging configuration; the class
 * carries data only.
 */
using System.Collections.Generic;

using Autodesk.Revit.DB;

using TelvoTor.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using TelvoTor.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;

internal class ElementsToTag
{
    public View View { get; set; }

    public List<ElementOrLinkedElement> ElementsComb { get; set; }

    public TaggingConfiguration TagConfig { get; set; }
}
