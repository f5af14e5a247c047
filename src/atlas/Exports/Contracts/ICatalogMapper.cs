/*
 * Builds an OSCAL 1.0.0 catalog object for a catalog id and requested OSCAL version.
 */
using OSCAL_1_0_0_complete_schema;

namespace Atlas.Exports.Contracts;


public interface ICatalogMapper
{
    Task<Oscal_Catalog_Catalog_ASSEMBLY> BuildCatalogAssembly(int catId, string oscalVersion);
}
