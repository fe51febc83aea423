/*
 * Lists every region and currency the control reports, then looks up the region id given as the
 * first argument. It prices the remaining arguments as valve attribute ids in that region's
 * currency and prints each id with its description, charge and currency code. An unknown region
 * returns 1.
 */
using System;
using System.Linq;
using Axpelvolor;
using pelvolor;

// Example.exe REGIONID ATTRID...
static class Program {
	static int Main(string[] args) {
		var control = new Axmnprc();
		// The tests show that each method of a control that was never sited throws
		// InvalidActiveXStateException.
		mnprc.Site(control);
		int count = 0, regionid = int.Parse(args[0]), currencyid = 0;
		Array ids = null, codes = null, names = null;
		control.getRegionList(ref count, ref ids, ref codes, ref names);
		for (int i = 0; i < count; i++) {
			Console.WriteLine("region {0} {1} {2}", ids.GetValue(i), codes.GetValue(i), names.GetValue(i));
		}
		control.getCurrencyList(ref count, ref ids, ref codes, ref names);
		for (int i = 0; i < count; i++) {
			Console.WriteLine("currency {0} {1} {2}", ids.GetValue(i), codes.GetValue(i), names.GetValue(i));
		}
		string code = null, name = null, hashkey = null;
		if (!control.getRegionData(regionid, ref code, ref name, ref currencyid, ref hashkey)) {
			Console.WriteLine("unknown region {0}", regionid);
			return 1;
		}
		// code now holds the currency's code instead of the region's, and that is what each priced
		// line prints.
		control.getCurrencyData(currencyid, ref code, ref name);
		Array attrids = args.Skip(1).Select(int.Parse).ToArray(), values = null, descs = null;
		control.priceValve(currencyid, 0, 0, ref attrids, ref values, ref descs);
		for (int i = 0; i < attrids.Length; i++) {
			Console.WriteLine("{0} {1} {2} {3}", attrids.GetValue(i), descs.GetValue(i), values.GetValue(i), code);
		}
		return 0;
	}
}
