/*
 * Chooses between a do-nothing setter and the standard one that flags segment ends at joins.
 */
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

public static class LeftRightSetterFactory
{
    public static ILeftRightSetter Create(bool bottom, bool rotateBySlope, XYZ bottomToTopDirection, 
        bool miter, bool isertRidges, bool applyMitterOffToWallToolMitterTopBottomPlates)
    {
        // When ridges are not inserted, the standard setter is used only if miter is off and the
        // offset flag is on.
        if (!isertRidges && (miter || !applyMitterOffToWallToolMitterTopBottomPlates))
        {
            return new EmptyLeftRightSetter();
        }
            
        return new StandartLeftRightSetter(bottom, rotateBySlope, bottomToTopDirection);
    }
}
