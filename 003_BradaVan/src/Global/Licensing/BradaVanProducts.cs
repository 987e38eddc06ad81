/*
 * Lists the product identifiers used by licensing, numbered from zero.
 */
namespace BradaVan.Global.Licensing
{
	public enum BradaVanProducts
	{
		ZALVOTOR4 = 0,
		SmartBug = 1,
		UppMediation = 2,
		MediationServer = 3,
		Generator = 4,
	}
}
