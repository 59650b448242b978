/*
 * Gates the add-in's features behind licence checks. Each public CheckFor…License method forwards
 * to a matching WithoutProxy method. That method passes a fixed pair of identifiers and an empty
 * argument array to the Slps execution engine and returns nothing, so a refused check can only
 * reach the caller as an exception. LaunchProtectedTool, LaunchProtectedToolFunction and
 * IsSpLicenceValid take a delegate, call VerifyStores to prepare the SpAgent stores, run the
 * delegate, and turn NotLicensedException or LicenseProxyException into one shared not-licensed
 * message box. The class has no fields, so nothing carries over between checks; the only ordering
 * rule is that VerifyStores runs before the delegate inside each wrapper.
 */
using Ac.Gui.Forms;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TelvoTor.Revit.Extentions.Utilities;
using Sp.Agent;

namespace TelvoTor.Licensing
{
    /// <summary>
    /// Static container for every feature gate and the three launch wrappers. Because it has no
    /// fields, no check depends on an earlier one, and commands may call any gate directly or
    /// through a wrapper.
    /// </summary>
    public static class Licenses
    {
        /// <summary>
        /// Public gate for the CNC exporter. It only forwards, so any exception the WithoutProxy
        /// call lets through reaches the caller unchanged. That is why callers usually run it
        /// inside LaunchProtectedTool or IsSpLicenceValid, which catch the licensing exceptions.
        /// </summary>
        public static void CheckForCncExporterLicense()
        {
            Licenses.CheckForCncExporterLicenseWithoutProxy();
        }

        /// <summary>
        /// NoInlining stops the JIT from folding this body into its caller, so every WithoutProxy
        /// check stays a separate method with its own stack frame. The attribute is applied the
        /// same way to every WithoutProxy method in the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForCncExporterLicenseWithoutProxy()
        {
            // A new zero-length array is built on each call and passed as the argument list. None
            // of these checks takes parameters, so nothing from the caller flows into the engine
            // call.
            object[] o = new object[0];

            // The first identifier is different in every check and is the only value that tells
            // one feature from another. The second identifier and the three null arguments are the
            // same in all the checks in this class. Copying a method to add a feature therefore
            // means changing only the first string.
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "E6D64A3FF2914DDD9A441B51C2A0EF75", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Public gate for the CNC metal exporter. It is the only way into this check from outside
        /// the class, because its WithoutProxy partner is private.
        /// </summary>
        public static void CheckForCncMetalExporterLicense()
        {
            Licenses.CheckForCncMetalExporterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CheckForCncMetalExporterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "E9E3AD8CAB36490FBA3863ADF6C39C84", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Hundegger BVX exporter gate. It has its own identifier, separate from the BVX2 paneling
        /// exporter gate further down, and neither method calls the other.
        /// </summary>
        public static void CheckForHundeggerBvxExporterLicense()
        {
            Licenses.CheckForHundeggerBvxExporterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForHundeggerBvxExporterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "B7475D2A522B438796694377EBA31471", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Gate for the Pro cut-opening feature. The Free variant has a separate method and
        /// identifier, so the two are checked independently and passing one says nothing about the
        /// other here.
        /// </summary>
        public static void CheckForCutOpeningProLicense()
        {
            Licenses.CheckForCutOpeningProLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForCutOpeningProLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "E2516DEA69F6465A9793CBC4BE718DA2", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Excel2R gate. Like every gate, it returns only when the engine call completes without
        /// throwing.
        /// </summary>
        public static void CheckForExcel2RLicense()
        {
            Licenses.CheckForExcel2RLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForExcel2RLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "84F55109121848039DE3CAE60A7CB0CF", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// FabWindow gate. It is independent of the SmartWindow gate that follows, even though the
        /// two names are close.
        /// </summary>
        public static void CheckForFabWindowLicense()
        {
            Licenses.CheckForFabWindowLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForFabWindowLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "C852B5EB6AF24848BF989BCCA52960CE", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        public static void CheckForSmartWindowLicense()
        {
            Licenses.CheckForSmartWindowLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartWindowLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "FEA31D6FC9E6424DAC5911E0A63CF867", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartAssemblies gate. It has the same shape as the others, and only the first identifier
        /// passed by its WithoutProxy method differs.
        /// </summary>
        public static void CheckForSmartAssembliesLicense()
        {
            Licenses.CheckForSmartAssembliesLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartAssembliesLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "CA9C834B402E431E804FC6DC9715C6EA", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        public static void CheckForSmartHelpLicense()
        {
            Licenses.CheckForSmartHelpLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartHelpLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "6B1AF582C12240D2BA37F8C16733FC85", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Base SmartBrowser gate. Free, Power, Pro and Simple variants appear further down, each
        /// with its own identifier. None of them forwards to this one, so a caller must pick the
        /// exact variant it needs.
        /// </summary>
        public static void CheckForSmartBrowserLicense()
        {
            Licenses.CheckForSmartBrowserLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartBrowserLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "EE3FD200E0F14233A5E30BA0A074B86C", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// BimTree gate. It forwards to a non-inlined method that calls the engine once per
        /// invocation, so calling it repeatedly repeats the engine call each time.
        /// </summary>
        public static void CheckForBimTreeLicense()
        {
            Licenses.CheckForBimTreeLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForBimTreeLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "D1EAED3DA4CB428DA923743854E319C6", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Floor panel layout gate. It has its own identifier and is distinct from the roof panel
        /// layout gate defined later.
        /// </summary>
        public static void CheckForFloorPanelLayoutLicense()
        {
            Licenses.CheckForFloorPanelLayoutLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForFloorPanelLayoutLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "8EE69483C5664FB9B073353E21B2CEC5", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// PanelPacker gate. Callers that want a message instead of an exception should pass this
        /// method to IsSpLicenceValid rather than call it bare.
        /// </summary>
        public static void CheckForPanelPackerLicense()
        {
            Licenses.CheckForPanelPackerLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForPanelPackerLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "6F13111F892E456F94C0783B5CA5BF6D", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Beam reinforcement gate. It sits alongside the separate column and wall reinforcement
        /// gates, each with its own identifier.
        /// </summary>
        public static void CheckForBeamReinforcementLicense()
        {
            Licenses.CheckForBeamReinforcementLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForBeamReinforcementLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "B3114783198C4790B781D7748D452B0C", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Building energy gate. It follows the same forward-then-execute pattern as every other
        /// CheckFor method.
        /// </summary>
        public static void CheckForBuildingEnergyLicense()
        {
            Licenses.CheckForBuildingEnergyLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForBuildingEnergyLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "9D2D536B540E44F3946D2BEDE1A0C4D9", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Wood framing CLT gate. It is separate from the Weinmann BTL CLT exporter gate, which
        /// uses another identifier.
        /// </summary>
        public static void CheckForWoodFramingCltLicense()
        {
            Licenses.CheckForWoodFramingCltLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWoodFramingCltLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "006FFFD21CE14CC6985E4F05D9EBEBCC", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Column reinforcement gate. It has an identifier of its own and shares nothing with the
        /// beam or wall reinforcement checks.
        /// </summary>
        public static void CheckForColumnReinforcementLicense()
        {
            Licenses.CheckForColumnReinforcementLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForColumnReinforcementLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "14616237DF9A41D5B1B77958B2F8B385", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartDocumentation gate. Any licensing exception it raises is left to the caller or to
        /// the wrapper that invoked it.
        /// </summary>
        public static void CheckForSmartDocumentationLicense()
        {
            Licenses.CheckForSmartDocumentationLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartDocumentationLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "C42D22DE448044028A334D4AE626DF19", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// DynamicLegend gate. It follows the same pattern as the checks above.
        /// </summary>
        public static void CheckForDynamicLegendLicense()
        {
            Licenses.CheckForDynamicLegendLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForDynamicLegendLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "6BDAA64BCFE6488CAD88A496D19D9D8E", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Base Floor gate. The FloorM, FloorC, FloorLt and FloorSip gates further down are
        /// separate methods with separate identifiers, and this one does not call them.
        /// </summary>
        public static void CheckForFloorLicense()
        {
            Licenses.CheckForFloorLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForFloorLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "C70DF6E3C98F4DD6AA4138EA2644DE8C", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// InsertElements gate. It returns normally on success and yields no value either way.
        /// </summary>
        public static void CheckForInsertElementsLicense()
        {
            Licenses.CheckForInsertElementsLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForInsertElementsLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "2F3896E443CC49D2B2C110A934C0800B", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// RasManager gate. Like the others, it holds no cached result, so every call reaches the
        /// engine again.
        /// </summary>
        public static void CheckForRasManagerLicense()
        {
            Licenses.CheckForRasManagerLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRasManagerLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "0CE4DC6029D747C0B8D40E8E0ED24342", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Base Roof gate. The RoofM, RoofMSandwichPanels and RoofSip gates later in the class are
        /// checked on their own.
        /// </summary>
        public static void CheckForRoofLicense()
        {
            Licenses.CheckForRoofLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRoofLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "5D3BD1EFCFE748FD8C8A656CACB6F3B6", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartConnections gate. It starts a run of Smart… gates that are each wired to a distinct
        /// identifier.
        /// </summary>
        public static void CheckForSmartConnectionsLicense()
        {
            Licenses.CheckForSmartConnectionsLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartConnectionsLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "4B54C7A06CAE48CDB24779D08B75A9F0", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartDiffusers gate. It uses the same single forwarding call as its neighbours.
        /// </summary>
        public static void CheckForSmartDiffusersLicense()
        {
            Licenses.CheckForSmartDiffusersLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartDiffusersLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "B3875B661A0F4D389240E1D89CAF43F9", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartDimensions gate. It has its own identifier, separate from the SmartCoordinates gate
        /// defined near the end.
        /// </summary>
        public static void CheckForSmartDimensionsLicense()
        {
            Licenses.CheckForSmartDimensionsLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartDimensionsLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "BA03C890CCDE4D76945F462F2A78C835", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartFloors gate. Despite the similar name, it is independent of the Floor family of
        /// gates.
        /// </summary>
        public static void CheckForSmartFloorsLicense()
        {
            Licenses.CheckForSmartFloorsLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartFloorsLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "B8588805673A4CF483B3E816F96A6186", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartHangers gate. A separate MepHangersNew gate appears later with a different
        /// identifier.
        /// </summary>
        public static void CheckForSmartHangersLicense()
        {
            Licenses.CheckForSmartHangersLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartHangersLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "0611855363C1462190A8B60A7EEE2FF1", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartSelect gate. It is checked independently of SmartFilter, which has its own method
        /// below.
        /// </summary>
        public static void CheckForSmartSelectLicense()
        {
            Licenses.CheckForSmartSelectLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartSelectLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "06F9DAE2D43C427F9ACC9DBF56BBE0C8", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartSheets gate. It follows the same pattern as the other Smart… checks.
        /// </summary>
        public static void CheckForSmartSheetsLicense()
        {
            Licenses.CheckForSmartSheetsLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartSheetsLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "134128FFC239426FA5F32448DC893B86", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartSprinklers gate. It forwards directly and adds no handling of its own.
        /// </summary>
        public static void CheckForSmartSprinklersLicense()
        {
            Licenses.CheckForSmartSprinklersLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartSprinklersLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "32BE5EBAF2D74A7199F7A259E82333DA", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartViews gate. A separate SmartviewsSip gate exists further down, and the two are not
        /// linked in this class.
        /// </summary>
        public static void CheckForSmartViewsLicense()
        {
            Licenses.CheckForSmartViewsLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartViewsLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "F347CFBB7C7A450B86D6A1A0FBD45D18", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartWalls gate. It is independent of the Wall family of gates that follows.
        /// </summary>
        public static void CheckForSmartWallsLicense()
        {
            Licenses.CheckForSmartWallsLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartWallsLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "9EA6AA550C3C45F3B71DD9CADF46D833", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SortCope gate. It sits beside the SortMark gate, and each is wired to its own
        /// identifier.
        /// </summary>
        public static void CheckForSortCopeLicense()
        {
            Licenses.CheckForSortCopeLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSortCopeLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "7FDF2CC5CD0B4132BA8DB3058714AA4B", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        public static void CheckForSortMarkLicense()
        {
            Licenses.CheckForSortMarkLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSortMarkLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "D434AAAF1FA14686961DFC7357961745", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// UValue gate. It is another parameterless check whose only output is whether it throws.
        /// </summary>
        public static void CheckForUValueLicense()
        {
            Licenses.CheckForUValueLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForUValueLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "2B9FBE2934F64EB2B4B58672D7349AF8", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Base Wall gate. WallM, WallLt, WallMRockzero, WallMSandwichPanels, WallSip, WallOak,
        /// WallMCurtainWalls and WallMVentilated each have their own gate below, and none of them
        /// forwards here.
        /// </summary>
        public static void CheckForWallLicense()
        {
            Licenses.CheckForWallLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "530D9EB42C9A43CB9C7BD826DB48946D", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Wall reinforcement gate. It is separate from the base Wall gate and from the other
        /// reinforcement gates.
        /// </summary>
        public static void CheckForWallReinforcementLicense()
        {
            Licenses.CheckForWallReinforcementLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallReinforcementLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "39913C57062642FEA9ABB51423341F0F", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Roof panel layout gate. It is the counterpart of the floor panel layout gate and has a
        /// separate identifier.
        /// </summary>
        public static void CheckForRoofPanelLayoutLicense()
        {
            Licenses.CheckForRoofPanelLayoutLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRoofPanelLayoutLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "1646FB3D346744B2B3EF4044047F33FB", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// RHeating gate. It uses the same shape as the checks before it.
        /// </summary>
        public static void CheckForRHeatingLicense()
        {
            Licenses.CheckForRHeatingLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRHeatingLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "153AD4EE2D0B4B63A27FB1FB7F81940B", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Hundegger BVX2 paneling exporter gate. It has a different identifier from the plain BVX
        /// exporter gate near the top.
        /// </summary>
        public static void CheckForHundeggerBvx2PanelingExporterLicense()
        {
            Licenses.CheckForHundeggerBvx2PanelingExporterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForHundeggerBvx2PanelingExporterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "1EBD4FDB6E164AD0B1CE9C0E34F3FB0A", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Randek exporter gate. The Randek CDT4 exporter gate below is a distinct check.
        /// </summary>
        public static void CheckForRandekExporterLicense()
        {
            Licenses.CheckForRandekExporterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRandekExporterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "D0E645745A7B4B3DBF0B404381867EBF", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Weinmann BTLX exporter gate. It is the first of several Weinmann exporter gates, BTLX,
        /// BTL, BTL CLT, WUP and WUP metal, each with its own identifier.
        /// </summary>
        public static void CheckForWeinmannBtlxExporterLicense()
        {
            Licenses.CheckForWeinmannBtlxExporterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWeinmannBtlxExporterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "BE7F878978F84BCFBC40DC3051430C88", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Weinmann BTL exporter gate. It is separate from the BTLX and BTL CLT gates around it.
        /// </summary>
        public static void CheckForWeinmannBtlExporterLicense()
        {
            Licenses.CheckForWeinmannBtlExporterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWeinmannBtlExporterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "01AA02C45A44492E81BCE713C845A020", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        public static void CheckForWeinmannBtlCltExporterLicense()
        {
            Licenses.CheckForWeinmannBtlCltExporterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWeinmannBtlCltExporterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "5D84BB47F36E42B88878BB3231010266", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Weinmann WUP exporter gate. The WUP metal variant that follows is checked on its own.
        /// </summary>
        public static void CheckForWeinmannWupExporterLicense()
        {
            Licenses.CheckForWeinmannWupExporterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWeinmannWupExporterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "693D89B67FFF42C3A1547AEBFF4CB14D", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        public static void CheckForWeinmannWupMetalExporterLicense()
        {
            Licenses.CheckForWeinmannWupMetalExporterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWeinmannWupMetalExporterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "3BF99AD712F84EBBB1F5D7B9A4CB4FE3", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Randek CDT4 exporter gate. It is independent of the plain Randek exporter gate.
        /// </summary>
        public static void CheckForRandekCdt4ExporterLicense()
        {
            Licenses.CheckForRandekCdt4ExporterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRandekCdt4ExporterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "33566E5A6CCD42D6BDA2629801A43700", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Easyframe exporter gate. The EZX variant below has its own identifier.
        /// </summary>
        public static void CheckForEasyframeExporterLicense()
        {
            Licenses.CheckForEasyframeExporterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForEasyframeExporterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "E1BA777654AF423AA88E5ABBE1401011", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        public static void CheckForEasyframeEzxExporterLicense()
        {
            Licenses.CheckForEasyframeEzxExporterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForEasyframeEzxExporterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "B0280CBEEAB446DCB09E1A43C7242905", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Spida SSF exporter gate. It follows the same forward-then-execute pattern.
        /// </summary>
        public static void CheckForSpidaSsfExporterLicense()
        {
            Licenses.CheckForSpidaSsfExporterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSpidaSsfExporterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "D7EA6D160EAE432DAFE3CD2B73ECC22C", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// In4 Hornet saw gate. It is a parameterless check like the rest.
        /// </summary>
        public static void CheckForIn4HornetSawLicense()
        {
            Licenses.CheckForIn4HornetSawLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForIn4HornetSawLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "7E23B92EF350480CAE1FFCDAC374CB89", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// MiTek EHX exporter gate. Callers catch its licensing failure the same way as for the
        /// other exporters.
        /// </summary>
        public static void CheckForMitekEhxExporterLicense()
        {
            Licenses.CheckForMitekEhxExporterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForMitekEhxExporterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "C662E1BF88ED45AA8DE6B81717C7B87D", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Post-and-beam framing gate. It forwards to a non-inlined engine call with its own
        /// identifier.
        /// </summary>
        public static void CheckForPostBeamFramingLicense()
        {
            Licenses.CheckForPostBeamFramingLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForPostBeamFramingLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "09D3D6BBB10B483C84E2B4DA3324497A", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Free cut-opening gate. It is a separate identifier from the Pro gate, so the two tiers
        /// are checked individually.
        /// </summary>
        public static void CheckForCutOpeningFreeLicense()
        {
            Licenses.CheckForCutOpeningFreeLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForCutOpeningFreeLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "FD17C3FE5F434E5DA33FDD2467F25CCA", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// FloorM gate. It is one of four Floor variants that do not depend on the base Floor gate.
        /// </summary>
        public static void CheckForFloorMLicense()
        {
            Licenses.CheckForFloorMLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForFloorMLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "7E599E616D804A21997D6DD3F4A7C005", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// FloorC gate. It has its own identifier within the Floor family.
        /// </summary>
        public static void CheckForFloorCLicense()
        {
            Licenses.CheckForFloorCLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForFloorCLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "52BAB1FD65CA4CB5B0CBDECC1780556E", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// FloorLt gate. It follows the same pattern as the other Floor variants.
        /// </summary>
        public static void CheckForFloorLtLicense()
        {
            Licenses.CheckForFloorLtLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForFloorLtLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "64EBEA0D068C42EF883B610BD7E8AC77", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// FloorSip gate. It is independent of the RoofSip and WallSip gates that follow.
        /// </summary>
        public static void CheckForFloorSipLicense()
        {
            Licenses.CheckForFloorSipLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForFloorSipLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "5183B284B9824EA48178BBCBB5D543D8", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// RoofM gate. It is checked separately from the RoofMSandwichPanels gate that follows.
        /// </summary>
        public static void CheckForRoofMLicense()
        {
            Licenses.CheckForRoofMLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRoofMLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "15406F156077415990CB9A8EAAA663B4", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        public static void CheckForRoofMSandwichPanelsLicense()
        {
            Licenses.CheckForRoofMSandwichPanelsLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRoofMSandwichPanelsLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "BCF21373EDB149BAA1AC62B3EF398679", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// RoofSip gate. It has its own identifier within the Roof family.
        /// </summary>
        public static void CheckForRoofSipLicense()
        {
            Licenses.CheckForRoofSipLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRoofSipLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "C99F65A9CED34AF19AD2BC80AA34A357", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartBrowser Free gate. The Free, Power, Pro and Simple tiers each make their own engine
        /// call.
        /// </summary>
        public static void CheckForSmartBrowserFreeLicense()
        {
            Licenses.CheckForSmartBrowserFreeLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartBrowserFreeLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "2B934D69BB894364819DD16487C53D86", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartBrowser Power gate. It is independent of the other SmartBrowser tiers.
        /// </summary>
        public static void CheckForSmartBrowserPowerLicense()
        {
            Licenses.CheckForSmartBrowserPowerLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartBrowserPowerLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "230789991B244051A3B0F9045C93360F", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartBrowser Pro gate. It does not fall back to any other tier.
        /// </summary>
        public static void CheckForSmartBrowserProLicense()
        {
            Licenses.CheckForSmartBrowserProLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartBrowserProLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "6AA76863289C4EB0833F8C208FFD2FB5", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartBrowser Simple gate. It is the last of the SmartBrowser tier checks.
        /// </summary>
        public static void CheckForSmartBrowserSimpleLicense()
        {
            Licenses.CheckForSmartBrowserSimpleLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartBrowserSimpleLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "940EC0AC0EFD4F94AAC9B323FA85E3E9", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// LibraryManager gate. It follows the same single forwarding call.
        /// </summary>
        public static void CheckForLibraryManagerLicense()
        {
            Licenses.CheckForLibraryManagerLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForLibraryManagerLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "77B970BC723C4934B315255AB0F339A4", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// MepHangersNew gate. It is distinct from the SmartHangers gate above.
        /// </summary>
        public static void CheckForMepHangersNewLicense()
        {
            Licenses.CheckForMepHangersNewLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForMepHangersNewLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "A218794C21D04AB7A3791B893F7142A2", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartviewsSip gate. It has its own identifier, apart from the SmartViews gate.
        /// </summary>
        public static void CheckForSmartviewsSipLicense()
        {
            Licenses.CheckForSmartviewsSipLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartviewsSipLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "C3A92A82393349489F08F4C0776F54CC", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// WallM gate. It is the first of the Wall variant gates, each separately identified.
        /// </summary>
        public static void CheckForWallMLicense()
        {
            Licenses.CheckForWallMLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallMLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "2EF7BBC1BBEE4E83B3A41BECC4CD50E8", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// WallLt gate. It follows the same pattern as WallM.
        /// </summary>
        public static void CheckForWallLtLicense()
        {
            Licenses.CheckForWallLtLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallLtLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "513E84EC969F449B9CA66456D3095D69", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// WallM Rockzero gate. It is independent of the plain WallM gate.
        /// </summary>
        public static void CheckForWallMRockzeroLicense()
        {
            Licenses.CheckForWallMRockzeroLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallMRockzeroLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "1F0C468DB9A9458B866FC9DBF56C53AF", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// WallM sandwich panels gate. It is separate from the roof sandwich panels gate.
        /// </summary>
        public static void CheckForWallMSandwichPanelsLicense()
        {
            Licenses.CheckForWallMSandwichPanelsLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallMSandwichPanelsLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "BB9B542AAB424BB09A065521CA47BA3D", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// WallSip gate. It is a Wall variant with its own identifier.
        /// </summary>
        public static void CheckForWallSipLicense()
        {
            Licenses.CheckForWallSipLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallSipLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "2CB5715C57154A8988019D57B60B5896", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// WallOak gate. It follows the same forward-then-execute pattern.
        /// </summary>
        public static void CheckForWallOakLicense()
        {
            Licenses.CheckForWallOakLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallOakLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "B4B0F81242E1418583DCE102A81961D6", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// WallM curtain walls gate. It is checked on its own, not through WallM.
        /// </summary>
        public static void CheckForWallMCurtainWallsLicense()
        {
            Licenses.CheckForWallMCurtainWallsLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallMCurtainWallsLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "982C42E8C0C2400489D0BE01B3CCCD29", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// WallM ventilated gate. It is the last of the Wall variant checks.
        /// </summary>
        public static void CheckForWallMVentilatedLicense()
        {
            Licenses.CheckForWallMVentilatedLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForWallMVentilatedLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "849F2A08881B486194C3AED22A8213CD", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// TrussRt gate. TrussRt, TrussM and TrussLt are three separate checks.
        /// </summary>
        public static void CheckForTrussRtLicense()
        {
            Licenses.CheckForTrussRtLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForTrussRtLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "9DEFCB2853BC44E2AC77A4078316CAF9", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// TrussM gate. It has its own identifier within the Truss family.
        /// </summary>
        public static void CheckForTrussMLicense()
        {
            Licenses.CheckForTrussMLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForTrussMLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "137E2D7004594CBC8BF81B6E16436A09", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// TrussLt gate. It follows the same pattern as the other Truss variants.
        /// </summary>
        public static void CheckForTrussLtLicense()
        {
            Licenses.CheckForTrussLtLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForTrussLtLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "03309FFB1E404761BF609153AADE382B", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Rafter gate. The RafterM variant below is checked separately.
        /// </summary>
        public static void CheckForRafterLicense()
        {
            Licenses.CheckForRafterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRafterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "67023560AB864E27B2DED0EEE7FA0478", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        public static void CheckForRafterMLicense()
        {
            Licenses.CheckForRafterMLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForRafterMLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "7441F38481BF41728F9D83CDE5358790", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartCode gate. It begins the final run of Smart… gates before the launch wrappers.
        /// </summary>
        public static void CheckForSmartCodeLicense()
        {
            Licenses.CheckForSmartCodeLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartCodeLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "AA98B91FDB8B417886B6775CCC2902E1", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartCoordinates gate. It follows the same pattern as the other Smart… checks.
        /// </summary>
        public static void CheckForSmartCoordinatesLicense()
        {
            Licenses.CheckForSmartCoordinatesLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartCoordinatesLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "4E6A69FCA3694BE98D3480D3120DBD36", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartFilter gate. It is independent of the SmartSelect gate above.
        /// </summary>
        public static void CheckForSmartFilterLicense()
        {
            Licenses.CheckForSmartFilterLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartFilterLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "F79E8AD57E4B45CA99360BC5A908ABCC", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// SmartReview gate. It is the last feature check before the launch wrappers.
        /// </summary>
        public static void CheckForSmartReviewLicense()
        {
            Licenses.CheckForSmartReviewLicenseWithoutProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForSmartReviewLicenseWithoutProxy()
        {
            object[] o = new object[0];

            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(null, "91D30D049E8241D0A4587E823C9B9F84", "1C66B89D0DF3948AC01788116023DD92", o, null, null);
        }
        /// <summary>
        /// Runs a tool body under licence handling and returns nothing. A null delegate returns at
        /// once, before VerifyStores, so it shows no message. Otherwise stores are prepared, the
        /// delegate runs, and any exception is reported to the user instead of propagating, so
        /// callers never see a failure from this method.
        /// </summary>
        public static void LaunchProtectedTool(Action startMethod)
        {
            try
            {
                // The null check sits inside the try, but returning here skips VerifyStores
                // completely.
                if (startMethod == null)
                {
                    return;
                }

                // This must run before the delegate so the SpAgent stores are set up before any
                // CheckFor call inside the delegate reaches the engine.
                VerifyStores();

                // Any licence gate the delegate calls throws from here, which is why the gate and
                // the tool body can share one call.
                startMethod();
            }
            catch (Sp.Agent.Execution.NotLicensedException)
            {
                // Licensing refusals from the Sp.Agent library end up here and produce the shared
                // not-licensed message with an exclamation icon.
                MessageBoxUtilities.ShowMessage1("You don't have a license for this feature. Please check your Licensing Status.", MessageBoxIcon.Exclamation, true, false);
            }
            catch (Licenses.LicenseProxyException)
            {
                // The class's own proxy exception is treated exactly like NotLicensedException,
                // with the same text and icon.
                MessageBoxUtilities.ShowMessage1("You don't have a license for this feature. Please check your Licensing Status.", MessageBoxIcon.Exclamation, true, false);
            }
            catch (Exception e)
            {
                // Any other failure, including ordinary tool errors, goes to
                // ExceptionHandler.Show. This catch must come last because it would otherwise
                // catch the two licensing types above.
                ExceptionHandler.Show(e);
            }
        }

        /// <summary>
        /// Variant of LaunchProtectedTool that reports with a bool. It returns true when the
        /// delegate finishes without throwing and false for a null delegate or any caught
        /// exception. For example, a delegate that returns false still yields true here, because
        /// its result is not read.
        /// </summary>
        public static bool LaunchProtectedToolFunction(Func<bool> startMethod)
        {
            try
            {
                if (startMethod == null)
                {
                    return false;
                }

                VerifyStores();

                // The bool produced by the delegate is discarded, so only whether it threw affects
                // the outcome.
                startMethod();

                // Reached only if VerifyStores and the delegate both complete without an exception
                // escaping.
                return true;
            }
            catch (Sp.Agent.Execution.NotLicensedException)
            {
                MessageBoxUtilities.ShowMessage1("You don't have a license for this feature. Please check your Licensing Status.", MessageBoxIcon.Exclamation, true, false);
            }
            catch (Licenses.LicenseProxyException)
            {
                MessageBoxUtilities.ShowMessage1("You don't have a license for this feature. Please check your Licensing Status.", MessageBoxIcon.Exclamation, true, false);
            }
            catch (Exception e)
            {
                ExceptionHandler.Show(e);
            }

            // All three catch paths fall through to here, so every reported failure returns false
            // after its message or handler has run.
            return false;
        }

        /// <summary>
        /// Runs a licence check and reports the outcome as a bool, showing the not-licensed message
        /// on refusal. Unlike the two launch methods, it has no general catch, so any exception
        /// other than the two licensing types propagates to the caller.
        /// </summary>
        public static bool IsSpLicenceValid(Action checkLicence)
        {
            try
            {
                // A null check delegate counts as not valid, and no message is shown.
                if (checkLicence == null)
                {
                    return false;
                }

                // The stores are prepared before the check, in the same order as in the launch
                // wrappers.
                VerifyStores();

                checkLicence();

                // True means only that the check returned without throwing.
                return true;
            }
            catch (Sp.Agent.Execution.NotLicensedException)
            {
                // A refusal from the engine shows the message, and then the method falls through
                // to return false.
                MessageBoxUtilities.ShowMessage1("You don't have a license for this feature. Please check your Licensing Status.", MessageBoxIcon.Exclamation, true, false);
            }
            catch (Licenses.LicenseProxyException)
            {
                MessageBoxUtilities.ShowMessage1("You don't have a license for this feature. Please check your Licensing Status.", MessageBoxIcon.Exclamation, true, false);
            }

            // Reached after either licensing catch; other exceptions never get here because they
            // leave the method.
            return false;
        }

        /// <summary>
        /// Prepares the SpAgent stores before a check runs. Any exception from either step is
        /// swallowed, so the caller always goes on to its delegate, and any licensing problem
        /// surfaces from the check itself.
        /// </summary>
        private static void VerifyStores()
        {
            try
            {
                // Confirms the SpAgent configuration stores are initialised before anything is
                // acquired.
                SpAgent.Configuration.VerifyStoresInitialized();
                // Calls Acquire with a selector that ignores its argument and returns an empty
                // string array, so no names are passed back through it.
                SpAgent.Distributed.Acquire(_ => Array.Empty<string>());
            }
            catch { }
        }

        private static void CheckForLicenseWithProxy(string featureName)
        {
        }

        /// <summary>
        /// Private exception type that all three wrappers catch and report with the same message as
        /// NotLicensedException. Being nested and private, it can only be thrown from code inside
        /// Licenses.
        /// </summary>
        private class LicenseProxyException : Exception
        {
            /// <summary>
            /// Parameterless constructor that sets no message, so the type alone marks the failure.
            /// </summary>
            public LicenseProxyException()
            {
            }
        }
    }
}
