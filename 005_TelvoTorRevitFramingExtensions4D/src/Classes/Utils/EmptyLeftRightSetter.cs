/*
 * No-op ILeftRightSetter: both methods return without touching either segment, so the segments'
 * IsEndLeft and IsEndRight flags stay as they were.
 */
using TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.Profile;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

/// <summary>Leaves the segments' ends as they are.</summary>
public class EmptyLeftRightSetter : ILeftRightSetter
{
    public void CurrentIsPerpendicularSetNext<T>(T current, T next)
        where T : ProfileSegment
    {
    }

    public void NextIsPerpendicularSetCurrent<T>(T current, T next)
        where T : ProfileSegment
    {
    }
}
