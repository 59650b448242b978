namespace TelvoTor.Revit.DynamicLegend.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("TelvoTor.Revit.DynamicLegend.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ApplicationData_ProductE28
        {
            get { return ResourceManager.GetString("ApplicationData_ProductE28", resourceCulture); }
        }

        internal static string ApplicationData_SubProductE28
        {
            get { return ResourceManager.GetString("ApplicationData_SubProductE28", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap DL
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DL", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap icon_16x16_About
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_16x16_About", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap icon_16x16_about1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_16x16_about1", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap icon_16x16_Help
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_16x16_Help", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap RecommendedUpdate
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("RecommendedUpdate", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap RecommendedUpdate32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("RecommendedUpdate32", resourceCulture); }
        }
    }
}
