// Stand-in for the interop types of the pelvolor control's type library, which is not to be had here:
// the control's interface with the members that Axmnprc calls, and its event interface.
using System;

namespace pelvolor
{
	public interface _welvedex {
		int numberOfRegions();
		void getRegionList(ref int numregions, ref Array regionid, ref Array regioncode, ref Array regionname);
		bool getRegionData(int regionid, ref string regioncode, ref string regionname, ref int currencyid, ref string hashkey);
		int numberOfCurrencies();
		void getCurrencyList(ref int numcurrencies, ref Array currencyid, ref Array currencycode, ref Array currencyname);
		bool getCurrencyData(int currencyid, ref string currencycode, ref string currencyname);
		bool getCNFactor(int regionid, int prodtypeid, int prodid, ref double cnfactor);
		void priceValve(int currencyid, int configid, int langid, ref Array inattrid, ref Array outchargeval, ref Array outchargedesc);
		void priceRegulator(int currencyid, int configid, int langid, ref Array inattrid, ref Array outchargeval, ref Array outchargedesc);
		void priceLevel(int currencyid, int configid, int langid, ref Array inattrid, ref Array outchargeval, ref Array outchargedesc);
	}

	public interface __welvedex {
	}
}
