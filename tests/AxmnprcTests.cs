/*
 * Checks the Axmnprc wrapper against the stub mnprc. One test uses a control that was never sited
 * and requires every method to throw InvalidActiveXStateException naming that method, both before
 * and after AttachInterfaces and DetachSink run. The other tests site a fresh stub and check the
 * region, currency, factor and pricing results against the stub's tables.
 */
using System;
using System.Windows.Forms;
using Axpelvolor;
using pelvolor;
using Xunit;

public class AxmnprcTests {
	/// <summary>
	/// Exposes AxHost's protected AttachInterfaces and DetachSink so the test can run them on a
	/// control that mnprc.Site never touched.
	/// </summary>
	class Unbound : Axmnprc {
		public void bind() {
			AttachInterfaces();
			DetachSink();
		}
	}

	static Axmnprc sited() {
		var control = new Axmnprc();
		mnprc.Site(control);
		return control;
	}

	[Fact]
	public void StateGuardNamesTheMethodBeforeAndAfterBindingFails() {
		var control = new Unbound();
		int n = 0;
		double d = 0;
		string s = null;
		Array a = null;
		var calls = new (string, Action)[] {
			("numberOfRegions", () => control.numberOfRegions()),
			("getRegionList", () => control.getRegionList(ref n, ref a, ref a, ref a)),
			("getRegionData", () => control.getRegionData(1, ref s, ref s, ref n, ref s)),
			("numberOfCurrencies", () => control.numberOfCurrencies()),
			("getCurrencyList", () => control.getCurrencyList(ref n, ref a, ref a, ref a)),
			("getCurrencyData", () => control.getCurrencyData(1, ref s, ref s)),
			("getCNFactor", () => control.getCNFactor(1, 1, 0, ref d)),
			("priceValve", () => control.priceValve(1, 0, 0, ref a, ref a, ref a)),
			("priceRegulator", () => control.priceRegulator(1, 0, 0, ref a, ref a, ref a)),
			("priceLevel", () => control.priceLevel(1, 0, 0, ref a, ref a, ref a)),
		};
		// Round 0 runs before bind and round 1 after it, so running AttachInterfaces and
		// DetachSink alone must leave every method still throwing.
		for (int round = 0; round < 2; round++) {
			foreach (var (name, call) in calls) {
				// Only the exact text "Invoke:" plus the method name passes, such as
				// "Invoke:getCNFactor".
				Assert.Equal("Invoke:" + name, Assert.Throws<AxHost.InvalidActiveXStateException>(call).ToString());
			}
			control.bind();
		}
	}

	[Fact]
	public void Regions() {
		var control = sited();
		int count = 0, currencyid = 0;
		Array ids = null, codes = null, names = null;
		string code = null, name = null, hashkey = null;
		control.getRegionList(ref count, ref ids, ref codes, ref names);
		Assert.Equal(control.numberOfRegions(), count);
		Assert.Equal(count, ids.Length);
		// Index 1 is region 2, whose stub row has currency 2.
		Assert.True(control.getRegionData((int)ids.GetValue(1), ref code, ref name, ref currencyid, ref hashkey));
		Assert.Equal(new object[] { codes.GetValue(1), names.GetValue(1), 2, "9B42-0D13" }, new object[] { code, name, currencyid, hashkey });
		Assert.False(control.getRegionData(99, ref code, ref name, ref currencyid, ref hashkey));
	}

	[Fact]
	public void Currencies() {
		var control = sited();
		int count = 0;
		Array ids = null, codes = null, names = null;
		string code = null, name = null;
		control.getCurrencyList(ref count, ref ids, ref codes, ref names);
		Assert.Equal(control.numberOfCurrencies(), count);
		Assert.Equal(count, ids.Length);
		Assert.True(control.getCurrencyData((int)ids.GetValue(2), ref code, ref name));
		// The repeated code slot requires the returned code to equal both the listed code and
		// "GBP".
		Assert.Equal(new object[] { codes.GetValue(2), names.GetValue(2), "GBP" }, new object[] { code, name, code });
		Assert.False(control.getCurrencyData(99, ref code, ref name));
	}

	[Fact]
	public void CNFactor() {
		var control = sited();
		double factor = 0;
		Assert.True(control.getCNFactor(1, 2, 0, ref factor));
		Assert.Equal(1.1, factor);
		// Region 2 has a factor only for product type 1.
		Assert.False(control.getCNFactor(2, 2, 0, ref factor));
	}

	[Fact]
	public void PricingUsesEachProductsListInTheCurrencyAsked() {
		var control = sited();
		Array values = null, descs = null;
		Array ids = new[] { 11, 10 };
		control.priceValve(2, 0, 0, ref ids, ref values, ref descs);
		// Currency 2 has rate 1.25, so 40 × 1.25 = 50 for Trim and 120 × 1.25 = 150 for the valve
		// body, in the order the ids were given.
		Assert.Equal(new[] { 50.0, 150.0 }, values);
		Assert.Equal(new[] { "Trim", "Valve body" }, descs);
		ids = new[] { 21, 10 };
		control.priceRegulator(3, 0, 0, ref ids, ref values, ref descs);
		// Rate 0.75 gives 16 × 0.75 = 12, and id 10 is missing from the regulator list, so it
		// prices at 0 with an empty description.
		Assert.Equal(new[] { 12.0, 0 }, values);
		Assert.Equal(new[] { "Pilot", "" }, descs);
		ids = new[] { 30 };
		control.priceLevel(1, 0, 0, ref ids, ref values, ref descs);
		Assert.Equal(new[] { 200.0 }, values);
		Assert.Equal(new[] { "Level controller" }, descs);
	}
}
