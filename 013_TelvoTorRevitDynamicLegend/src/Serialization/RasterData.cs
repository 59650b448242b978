/*
 * Captures a raster image element's placement, source file and sizing so they can be stored with
 * the legend. Init reads the midpoint of the element's bounding box in a view, the file path from
 * its type, and the sheet and symbol sizes, and from these derives a scale for each axis.
 * GetFileName later uses the stored Folder and FileExtention to find an image file named after a
 * family.
 */
using Autodesk.Revit.DB;
using System;
using System.Linq;
using TelvoTor.Revit.Extentions.Serialization;
using TelvoTor.Utilities;
using TelvoTor.ElementUtils;
using TelvoTor.Geometry;
using TelvoTor.Global;

namespace TelvoTor.Revit.DynamicLegend.Serialization
{
    public class RasterData
    {
        public TelvoTor.Revit.Extentions.Serialization.XYZ LocationPoint;
        public string FullFilePath;
        public string FileExtention;
        public string Folder;
        public string UID;
        public double SheetHeight;
        public double SheetWidth;
        public bool MaintainAspectRatio;
        public double SymbolHeight;
        public double SymbolWidth;
        public double ScaleHorizontal;
        public double ScaleVertical;

        public RasterData() { }

        /// <summary>
        /// Init raster data of element.
        /// </summary>
        /// <param name="element">The element to get raster data from.</param>
        public static RasterData Init(Element element, View view)
        {
            RasterData oRasterData = new RasterData();
            // The location is the centre of the bounding box as seen in the given view, not the
            // element's insertion point.
            oRasterData.LocationPoint = new TelvoTor.Revit.Extentions.Serialization.XYZ(BoundingBoxUtils.GetBoundingBoxMidPoint(element.get_BoundingBox(view)));
            
            ElementType objType = element.GetObjectTypeAsElementType();
            // With no element type, Init returns null and fills nothing further, so callers must
            // expect null.
            if (objType != null)
            {
                // Get file info from the RasterImageType element.
                string filePath = ParameterUtilsAc.GetParameterValue(objType, BuiltInParameter.RASTER_SYMBOL_FILENAME).ToString();
                string folder = System.IO.Path.GetDirectoryName(filePath);

                // Store file info in serializable struct.
                oRasterData.FileExtention = System.IO.Path.GetExtension(filePath);
                oRasterData.Folder = folder;
                oRasterData.FullFilePath = filePath;

                // Get other foto settings.
                oRasterData.UID = element.UniqueId;
                // These casts require GetParameterValue to return boxed double and bool values;
                // any other type throws out of Init.
                oRasterData.SheetHeight = (double)ParameterUtilsAc.GetParameterValue(element, BuiltInParameter.RASTER_SHEET_HEIGHT);
                oRasterData.SheetWidth = (double)ParameterUtilsAc.GetParameterValue(element, BuiltInParameter.RASTER_SHEET_WIDTH);
                oRasterData.MaintainAspectRatio = (bool)ParameterUtilsAc.GetParameterValue(element, BuiltInParameter.RASTER_SYMBOL_KEEP_RATIO);
                oRasterData.SymbolWidth = (double)ParameterUtilsAc.GetParameterValue(objType, BuiltInParameter.RASTER_SYMBOL_WIDTH);
                oRasterData.SymbolHeight = (double)ParameterUtilsAc.GetParameterValue(objType, BuiltInParameter.RASTER_SYMBOL_HEIGHT);
                // Scale is sheet size divided by symbol size on each axis. For example, a sheet
                // width of 0.5 on a symbol width of 0.25 gives ScaleHorizontal 2. A zero symbol
                // size gives infinity or NaN rather than an exception.
                oRasterData.ScaleHorizontal = oRasterData.SheetWidth / oRasterData.SymbolWidth;
                oRasterData.ScaleVertical = oRasterData.SheetHeight / oRasterData.SymbolHeight;

                return oRasterData;
            }

            return null;
        }

        /// <summary>
        /// Tries the stored extension first, then each entry of GlobalConstants.ImageExtentions in
        /// order. It returns an empty string for a non-FamilySymbol element, when no file matches,
        /// or when an exception occurs.
        /// </summary>
        public string GetFileName(Element oElement)
        {
            try
            {

                if (oElement is FamilySymbol)
                {
                    FamilySymbol fs = oElement as FamilySymbol;
                    if (fs.Family != null)
                    {
                        string name = fs.Family.Name;
                        // A null Folder makes Path.Combine throw, and the catch turns that into an
                        // empty result.
                        string addFilePath = System.IO.Path.Combine(Folder, name + FileExtention);
                        if (System.IO.File.Exists(addFilePath))
                        {
                            return addFilePath;
                        }
                        else
                        {
                            foreach (string ext in TelvoTor.Global.GlobalConstants.ImageExtentions)
                            {
                                addFilePath = System.IO.Path.Combine(Folder, name + ext);
                                if (System.IO.File.Exists(addFilePath))
                                {
                                    return addFilePath;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return "";
        }
    }
}
