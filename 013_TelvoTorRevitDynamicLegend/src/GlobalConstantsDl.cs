using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using TelvoTor.Utilities;
using TelvoTor.Revit.Extentions;

namespace TelvoTor.Revit.DynamicLegend
{
    internal class GlobalConstantsDL
    {
        public GlobalConstantsDL() { }

        /// <summary>
        /// This value is the name of the text parameter on the view that carries the application
        /// name and the date of last use.
        /// </summary>
        public static String DynamicLegend_ViewParameterName = "DL_Legend";             //2ML_P_DL_Legend               //Textový parametr ve výkresu obsahující název aplikace a datum posledního použití
        public static String DynamicLegend_ParameterName = "Text";                      //2ML_L_Text                    //Textový parametr Popisku legendy a vzorce popisku legendy

        public static String Destroy = "Destroy";
        
        /// <summary>
        /// This prefix is put in front of a field name to tell the formatted variant of a value
        /// apart from the raw field.
        /// </summary>
        public static String FormatedFieldPrefix = "formated_";

    }
}
