using System.Resources;

namespace Sto_Product_Report
{
    /// <summary>
    /// The SQL texts of the screen, kept as strings in SqlTextResources.resx.
    /// </summary>
    internal static class SqlTextResources
    {
        private static ResourceManager resourceManager;

        public static ResourceManager GetResourceManager()
        {
            if (resourceManager == null)
            {
                resourceManager = new ResourceManager("Sto_Product_Report.SqlTextResources", typeof(SqlTextResources).Assembly);
            }
            return resourceManager;
        }
    }
}
