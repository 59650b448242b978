namespace TelvoTor.Utilities.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The default product and sub-product folder names of ApplicationData, used where no add-in
    /// has set its own in the AppDomain.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("TelvoTor.Utilities.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string ApplicationData_ProductE28 => ResourceManager.GetString("ApplicationData_ProductE28", Culture);

        internal static string ApplicationData_SubProductE28 => ResourceManager.GetString("ApplicationData_SubProductE28", Culture);
    }
}
