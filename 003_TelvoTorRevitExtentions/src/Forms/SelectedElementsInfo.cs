/*
 * Holds the placement state captured for one selected Revit element: its id, insertion point, host
 * element and, optionally, its facing and hand orientation and rotation. Every property has a
 * public getter and setter with no validation, so values can be read or replaced at any time after
 * construction.
 */
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        private ElementId _id;
        private XYZ _insertionPoint;
        private Autodesk.Revit.DB.Element _host;
        /// <summary>
        /// Stays null when the three-argument constructor is used.
        /// </summary>
        private XYZ _facingOrientation;
        private XYZ _handOrientation;
        /// <summary>
        /// Stays 0.0 when the three-argument constructor is used, which cannot be told apart from a
        /// genuine zero rotation.
        /// </summary>
        private double _rotation;

        /// <summary>
        /// Hand orientation for the FamilyInstance
        /// </summary>
        public XYZ HandOrientation
        {
            get { return _handOrientation; }
            set { _handOrientation = value; }
        }

        /// <summary>
        /// Facing orientation for the FamilyInstance
        /// </summary>
        public XYZ FacingOrientation
        {
            get { return _facingOrientation; }
            set { _facingOrientation = value; }
        }

        /// <summary>
        /// Rotation of the FamilyInstance
        /// </summary>
        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        /// <summary>
        /// The host Element of the selected element
        /// </summary>
        public Element Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// Sets only id, insertion point and host, so HandOrientation and FacingOrientation return
        /// null until assigned.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }

        /// <summary>
        /// Stores every argument as given, with no null or range checks.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }

        public XYZ InsertionPoint
        {
            get { return _insertionPoint; }
            set { _insertionPoint = value; }
        }

        public ElementId Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
