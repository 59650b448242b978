using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace TelvoTor.ElementUtils
{
    public static class TransformationUtils
    {
        /// <summary>
        /// Copies the elements count - 1 times, the i-th copy moved by i steps (count counts the
        /// originals), without grouping or associating the copies; gives the copies only.
        /// </summary>
        public static List<Element> ArrayWithoutAssociate(Document document, List<Element> elements, int count, bool regenerate, XYZ step, View view)
        {
            var copies = new List<Element>();
            var ids = elements.Select(e => e.Id).ToList();
            for (var i = 1; i < count; i++)
            {
                copies.AddRange(ElementTransformUtils.CopyElements(document, ids, step * i).Select(document.GetElement));
            }

            if (regenerate)
            {
                document.Regenerate();
            }

            return copies;
        }

        /// <summary>The same array in the view's document; gives the originals followed by the copies.</summary>
        public static IEnumerable<Element> ArrayWithoutAssociate(View view, List<Element> elements, int count, bool regenerate, XYZ step)
        {
            return elements.Concat(ArrayWithoutAssociate(view.Document, elements, count, regenerate, step, view)).ToList();
        }

        public static void Move(Document document, Element element, XYZ translation)
        {
            ElementTransformUtils.MoveElement(document, element.Id, translation);
        }
    }
}
