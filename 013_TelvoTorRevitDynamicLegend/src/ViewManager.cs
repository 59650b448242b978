/*
 * Finds which of the given elements fall within a box in a view. It draws a proxy detail curve for
 * each element inside a sub-transaction, queries the curves with a bounding-box filter, then rolls
 * everything back. Each non-curve element gets a line across its view bounding box at the view
 * origin's height; detail curves stand for themselves. ViewManagerData maps each curve back to its
 * source element by UniqueId. A SubTransaction needs an open transaction, and the method returns
 * null when it cannot start or an error escapes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.DynamicLegend
{
    /// <summary>
    /// Class needed, because Revit doce not respond on changes in elements (ex. Elevation markers) in another view.
    /// </summary>
    public class ViewManager
    {
        /// <summary>
        /// Pairs each detail curve, either a proxy or the element itself, with the element it
        /// represents.
        /// </summary>
        class ViewManagerData
        {
            public List<ViewManagerDataItem> Items;

            public ViewManagerData()
            {
                Items = new List<ViewManagerDataItem>();
            }

            public void AddItem(DetailCurve DetailCurve, Element Element)
            {
                Items.Add(new ViewManagerDataItem(DetailCurve, Element));
            }

            /// <summary>
            /// Linear search by UniqueId. It returns null for a curve that is not in the list, such
            /// as a detail curve already in the view but absent from the input.
            /// </summary>
            public Element GetElement(Element eElement)
            {
                string Id = eElement.UniqueId;
                foreach (ViewManagerDataItem item in Items)
                {
                    if (item.DetailCurve.UniqueId == Id)
                    {
                        return item.Element;
                    }
                }

                return null;
            }
        }
        
        class ViewManagerDataItem
        {
            public DetailCurve DetailCurve;
            public Element Element;

            public ViewManagerDataItem(DetailCurve DetailCurve, Element Element)
            {
                this.DetailCurve = DetailCurve;
                this.Element = Element;
            }
        }

        public static List<Element> GetElements(View view, List<Element> elements, XYZ minPoint, XYZ maxPoint)
        {
            SubTransaction st = null;
            try
            {
                st = new SubTransaction(view.Document);
                if (st.Start() != TransactionStatus.Started)
                {
                    return null;
                }
                ViewManagerData vmd = new ViewManagerData();
                // Every proxy line is drawn at the view origin's Z, so all of them lie in the view
                // plane.
                double Z = view.Origin.Z;

                foreach (Element item in elements)
                {
                    if (item != null)
                    {
                        try
                        {
                            if (item is DetailCurve)
                            {
                                vmd.AddItem(item as DetailCurve, item);
                            }
                            else
                            {
                                var bb = item.get_BoundingBox(view);
                                // A diagonal from the bounding box's min corner to its max corner.
                                // An element with no bounding box in this view, or whose diagonal
                                // cannot form a line, throws here and is skipped by the empty
                                // catch.
                                Line line = TelvoTor.Geometry.LineUtils.NewLineBound(new XYZ(bb.Min.X, bb.Min.Y, Z), new XYZ(bb.Max.X, bb.Max.Y, Z));
                                DetailCurve DetailCurve = view.Document.Create.NewDetailCurve(view, line);
                                vmd.AddItem(DetailCurve, item);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // The collector is scoped to the view, so only elements visible in it are
                // candidates.
                FilteredElementCollector flcDetailCurves = new FilteredElementCollector(view.Document, view.Id);
                // The box runs from minPoint to maxPoint and the filter tests intersection, so a
                // curve that only crosses the box still counts.
                var bbFilter = new BoundingBoxIntersectsFilter(new Outline(minPoint, maxPoint));
                IEnumerable<Element> lsDC = from Element el in flcDetailCurves.WherePasses(bbFilter).ToList()
                    where el is DetailCurve
                    select el;
                var res = new List<Element>();

                foreach (Element el in lsDC)
                {
                    Element eElement = vmd.GetElement(el);
                    if (eElement != null)
                    {
                        res.Add(eElement);
                    }
                }

                // The results are gathered before the rollback. Rolling back removes the proxy
                // curves, while the returned list refers only to the source elements.
                st.RollBack();

                return res;
            }
            catch
            {
                // Rolls back only if the sub-transaction is still started, so proxy curves are not
                // left in the document after a failure.
                if (st != null && st.GetStatus() == TransactionStatus.Started)
                {
                    st.RollBack();
                }
            }

            return null;
        }
    }
}
