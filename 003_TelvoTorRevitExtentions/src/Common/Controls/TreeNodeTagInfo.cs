/*
 * Holds the Revit category, family and type ids plus a preview bitmap for one tree node, each
 * readable and replaceable through a property.
 */
using Autodesk.Revit.DB;
using System.Drawing;

namespace TelvoTor.Revit.Extentions.Common.Controls
{
    public class TreeNodeTagInfo
    {        
        private ElementId _categoryId;        
        private Bitmap _previewImage;
        private ElementId _typeId;
        private ElementId _familyId;
        /// <summary>
        /// Neither constructor sets this, so it starts false whatever image is passed.
        /// </summary>
        public bool NoImage { get; set; }

        /// <summary>
        /// Leaves the family id unset, so FamilyId stays null until assigned.
        /// </summary>
        public TreeNodeTagInfo(ElementId catId, ElementId typeId, Bitmap image)
        {
            _categoryId = catId;
            _typeId = typeId;
            _previewImage = image;
        }
        public TreeNodeTagInfo(ElementId catId, ElementId famId, ElementId typeId, Bitmap image)
        {
            _categoryId = catId;
            _typeId = typeId;
            _familyId = famId;
            _previewImage = image;
        }

        public ElementId TypeId { get => _typeId; set => _typeId = value; }
        public ElementId FamilyId { get => _familyId; set => _familyId = value; }
        public Bitmap PreviewImage { get => _previewImage; set => _previewImage = value; }
        public ElementId CategoryId { get => _categoryId; set => _categoryId = value; }
    }
}
