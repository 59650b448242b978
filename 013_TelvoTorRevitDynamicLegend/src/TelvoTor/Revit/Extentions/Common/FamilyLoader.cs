/*
 * Loads a Revit family file into the active document and reports the outcome through a result code
 * as well as the returned family.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;


namespace TelvoTor.Revit.Extentions.Common
{
    /// <summary>
    /// Family Loader
    /// </summary>
    public class FamilyLoader
    {
        /// <summary>
        /// Loads A Family From File
        /// </summary>
        /// <param name="application"></param>
        /// <param name="FileName"></param>
        /// <param name="RaiseError"></param>
        /// <param name="resultCode"></param>
        /// <returns></returns>
        public static Family LoadFamily(UIApplication application, String FileName, bool RaiseError, ref LoadFamilyResult resultCode)
        {
            // Only a successful load returns a family. Every other path returns null and sets
            // resultCode to say why.
            Family loadedFamily = null;

            // The file is checked first, so Revit is asked to load only paths that exist.
            if (File.Exists(FileName))
            {
                // Revit's LoadFamily returns false both when the family is already in the document
                // and when loading fails, so both cases share one result code.
                if (application.ActiveUIDocument.Document.LoadFamily(FileName, out loadedFamily))
                {
                    resultCode = LoadFamilyResult.Loaded;
                    return loadedFamily;
                }
                else
                {
                    resultCode = LoadFamilyResult.AlreadyExistsOrRevitFailed;
                    // RaiseError only controls the message box; resultCode is set either way.
                    if (RaiseError)
                        MessageBox.Show("LoadFamily: Failed to load family '" + FileName + "'.\nReason: Family already loaded or load failed", "LoadFamily Error");
                }
            }
            else
            {
                resultCode = LoadFamilyResult.FileNotFound;
                if (RaiseError)
                    MessageBox.Show("LoadFamily: Failed to load family '" + FileName + "'.\nReason: File not found", "LoadFamily Error");
            }
            return null;
        }

        #region public enum LoadFamilyResult
        /// <summary>
        /// LoadFamilyResult
        /// </summary>
        public enum LoadFamilyResult
        {
            /// <summary>
            /// Unknown
            /// </summary>
            Unknown,

            /// <summary>
            /// AlreadyExistsOrRevitFailed
            /// </summary>
            AlreadyExistsOrRevitFailed,

            /// <summary>
            /// FileNotFound
            /// </summary>
            FileNotFound,

            /// <summary>
            /// LibraryNotFound
            /// </summary>
            LibraryNotFound,

            /// <summary>
            /// Loaded
            /// </summary>
            Loaded
        }
        #endregion
    }
}
