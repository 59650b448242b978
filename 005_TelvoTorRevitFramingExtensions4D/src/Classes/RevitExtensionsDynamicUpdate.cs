/*
 * Turns off the dynamic-update settings kept in extensible storage on the document's project
 * information element. The schema is found by its fixed GUID, the stored entity is read, the
 * master flag and each extension's flag are set to false, and the entity is written back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace TelvoTor.Revit.FramingExtensions4D.Classes
{
    public class RevitExtensionsDynamicUpdate
    {
        /// <summary>
        /// 框架工具动态更新插件功能资料表架构GUID
        /// </summary>
        public static string ExtensionsDynamicUpdateSchemaGUID = "a374c6a6-0384-41a3-b052-7947262d222f";

        /// <summary>
        /// 启用动态更新功能属性
        /// </summary>
        public static string FieldEnableDynamicUpdate = "EnableDynamicUpdate";


        /// <summary>
        /// 工具动态更新功能属性
        /// </summary>
        public static string FieldEnableDynamicUpdateExtensions = "DynamicUpdateExtensions";


        #region 独立的静态功能
        public static void TurnOffRevitExtensionsDynamicUpdate(Document doc)
        {
            // Any failure, including writing outside an open transaction, is shown to the user.
            try
            {
                Schema frameUpdaterSchema = GetRevitExtensionsDynamicUpdateSchema();
                // If the schema is not registered in this session, or there is no document or
                // project information, the call does nothing.
                if (frameUpdaterSchema != null && doc != null && doc.ProjectInformation != null)
                {
                    var dataStorage = doc.ProjectInformation.GetEntity(frameUpdaterSchema);
                    // An invalid entity means no settings were ever stored on this element, so the
                    // element is left unchanged.
                    if (dataStorage != null && dataStorage.IsValid())
                    {
                        dataStorage.Set(FieldEnableDynamicUpdate, false);

                        // This map replaces the whole stored map field, so keys other than these
                        // four are dropped.
                        IDictionary<string, bool> frameUpdaterType = new Dictionary<string, bool>();

                        frameUpdaterType["DReinfBeam"] = false;
                        frameUpdaterType["DReinfColumn"] = false;
                        frameUpdaterType["DReinfFootingSpread"] = false;
                        frameUpdaterType["DReinfWall"] = false;

                        dataStorage.Set(FieldEnableDynamicUpdateExtensions, frameUpdaterType);

                        // Set only changes the local entity; nothing is stored until SetEntity
                        // writes it back.
                        doc.ProjectInformation.SetEntity(dataStorage);
                    }
                }
            }
            catch (Exception e)
            {
                TelvoTor.LoggingUtility.ExceptionHandlingForms.ExceptionHandler.Show(e);
            }
        }

        public static Schema GetRevitExtensionsDynamicUpdateSchema()
        {
            // Lookup returns null when no schema with this GUID is loaded.
            return Schema.Lookup(new Guid(ExtensionsDynamicUpdateSchemaGUID));
        }
        #endregion
    }
}
