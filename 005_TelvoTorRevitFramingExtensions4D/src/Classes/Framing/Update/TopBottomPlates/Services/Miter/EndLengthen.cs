using TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.Opening;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter
{
    /// <summary>
    /// Represents an extension of a framing element's (such as a top or bottom plate) ends, either from the end
    /// profile only (no miter), or the end profile and a miter cut.<br/>
    /// Each extension is represented by a plane.  For profile only, the plane is vertical
    /// with an unspecified normal, and for miter cut, the plane is the plane of the mitered cut.
    /// The plane's normal must point in the direction of the element (i.e. perpendicular to and away from the end
    /// profile) and be in the positive direction.  The plane's origin is as close as possible to the center of the
    /// first end profile.
    /// </summary>
    public class EndLengthen
    {
        /// <summary>
        /// Additional settings for use outside of the base class.
        /// </summary>
        public AdditionalSerializableSettingsBase Settings { get; set; }

        /// <summary>
        /// Specifies how the profile should be lengthened.
        /// </summary>
        public EndLengthenType LengthenType;

        /// <summary>
        /// Fixed at construction, while LengthenType can still be changed afterwards.
        /// </summary>
        public readonly Plane Plane;


        public EndLengthen(Plane plane, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
        {
            Plane = plane;
            LengthenType = lengthenType;
        }

        public EndLengthen(XYZ normal, XYZ origin, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
        {
            Plane = Plane.CreateByNormalAndOrigin(normal, origin);
            LengthenType = lengthenType;
        }

        /// <summary>
        /// Always returns a new instance marked as externally lengthened, with the plane origin
        /// moved distance along normal; e.g. origin (0,0,0), normal (1,0,0), distance 2 gives
        /// origin (2,0,0).
        /// </summary>
        public static EndLengthen CreateOrSetToPoint(EndLengthen endLengthen, XYZ origin, XYZ normal, double distance)
        {
            return new EndLengthen(normal, origin + normal * distance, EndLengthenType.ExternallyLengthenedByOtherElements);
        }

        public void SetSetting<T>(string key, T value)
        {
            // Settings is created on first use, so it stays null until a setting is stored.
            if (Settings == null)
            {
                Settings = new AdditionalSerializableSettingsBase();
            }

            Settings.SetSerializedSetting(key, value);
        }
    }
}
