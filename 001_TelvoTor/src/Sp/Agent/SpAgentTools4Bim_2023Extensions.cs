/*
 * Gives an agent context a shortcut that returns the context for one fixed product.
 */
using Sp.Agent.Configuration;

namespace Sp.Agent
{
    internal static class SpAgentTools4Bim_2023Extensions
    {
        /// <summary>
        /// Passes constant name and version strings to ProductContextFor and returns its result.
        /// </summary>
        public static IProductContext CreateTools4Bim_2023ProductContext(this IAgentContext that) =>
            that.ProductContextFor("TOOLS 4 BIM", "2023");
    }
}
