// Stand-in for the pelvolor pricing control, which is not to be had here: it answers from small
// in-code tables, and Site does the part of the ActiveX container that Mono's AxHost lacks.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace pelvolor
{
	[Guid("793ae193-3c02-4e16-8571-0de36928bfd0")]
	public class mnprc : _welvedex {
		static readonly (int id, string code, string name, int currencyid, string hashkey)[] regions = {
			(1, "EU", "Europe", 1, "5C1E-77A0"),
			(2, "NA", "North America", 2, "9B42-0D13"),
		};
		static readonly (int id, string code, string name, double rate)[] currencies = {
			(1, "EUR", "Euro", 1.0),
			(2, "USD", "US Dollar", 1.25),
			(3, "GBP", "Pound Sterling", 0.75),
		};
		static readonly (int regionid, int prodtypeid, double factor)[] cnfactors = {
			(1, 1, 1.05), (1, 2, 1.1), (2, 1, 1.2),
		};
		static readonly (int attrid, double charge, string desc)[] valves = {
			(10, 120.0, "Valve body"), (11, 40.0, "Trim"),
		};
		static readonly (int attrid, double charge, string desc)[] regulators = {
			(20, 80.0, "Regulator body"), (21, 16.0, "Pilot"),
		};
		static readonly (int attrid, double charge, string desc)[] levels = {
			(30, 200.0, "Level controller"), (31, 60.0, "Torque tube"),
		};

		// Puts a new mnprc where AttachInterfaces puts what GetOcx() returns; no CreateSink, which kills Mono.
		public static void Site(AxHost control) {
			control.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).First(f => f.FieldType == typeof(_welvedex)).SetValue(control, new mnprc());
		}

		public int numberOfRegions() {
			return regions.Length;
		}

		public void getRegionList(ref int numregions, ref Array regionid, ref Array regioncode, ref Array regionname) {
			numregions = regions.Length;
			regionid = regions.Select(r => r.id).ToArray();
			regioncode = regions.Select(r => r.code).ToArray();
			regionname = regions.Select(r => r.name).ToArray();
		}

		public bool getRegionData(int regionid, ref string regioncode, ref string regionname, ref int currencyid, ref string hashkey) {
			foreach (var r in regions.Where(r => r.id == regionid)) {
				regioncode = r.code;
				regionname = r.name;
				currencyid = r.currencyid;
				hashkey = r.hashkey;
				return true;
			}
			return false;
		}

		public int numberOfCurrencies() {
			return currencies.Length;
		}

		public void getCurrencyList(ref int numcurrencies, ref Array currencyid, ref Array currencycode, ref Array currencyname) {
			numcurrencies = currencies.Length;
			currencyid = currencies.Select(c => c.id).ToArray();
			currencycode = currencies.Select(c => c.code).ToArray();
			currencyname = currencies.Select(c => c.name).ToArray();
		}

		public bool getCurrencyData(int currencyid, ref string currencycode, ref string currencyname) {
			foreach (var c in currencies.Where(c => c.id == currencyid)) {
				currencycode = c.code;
				currencyname = c.name;
				return true;
			}
			return false;
		}

		public bool getCNFactor(int regionid, int prodtypeid, int prodid, ref double cnfactor) {
			foreach (var f in cnfactors.Where(f => f.regionid == regionid && f.prodtypeid == prodtypeid)) {
				cnfactor = f.factor;
				return true;
			}
			return false;
		}

		public void priceValve(int currencyid, int configid, int langid, ref Array inattrid, ref Array outchargeval, ref Array outchargedesc) {
			price(valves, currencyid, inattrid, out outchargeval, out outchargedesc);
		}

		public void priceRegulator(int currencyid, int configid, int langid, ref Array inattrid, ref Array outchargeval, ref Array outchargedesc) {
			price(regulators, currencyid, inattrid, out outchargeval, out outchargedesc);
		}

		public void priceLevel(int currencyid, int configid, int langid, ref Array inattrid, ref Array outchargeval, ref Array outchargedesc) {
			price(levels, currencyid, inattrid, out outchargeval, out outchargedesc);
		}

		// An id not in the list gets 0 and an empty description.
		static void price((int attrid, double charge, string desc)[] list, int currencyid, Array inattrid, out Array outchargeval, out Array outchargedesc) {
			double rate = currencies.First(c => c.id == currencyid).rate;
			var rows = inattrid.Cast<object>().Select(id => list.FirstOrDefault(r => r.attrid == Convert.ToInt32(id))).ToArray();
			outchargeval = rows.Select(r => r.charge * rate).ToArray();
			outchargedesc = rows.Select(r => r.desc ?? "").ToArray();
		}
	}
}
