using TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.Profile;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

/// <summary>Marks the ends of two neighbouring profile segments where they meet.</summary>
public interface ILeftRightSetter
{
    void CurrentIsPerpendicularSetNext<T>(T current, T next)
        where T : ProfileSegment;

    void NextIsPerpendicularSetCurrent<T>(T current, T next)
        where T : ProfileSegment;
}
