/*
 * Hosts a COM ActiveX control, identified by the class id below, inside a Windows Forms AxHost so
 * managed code can call its region, currency, factor and pricing methods. AttachInterfaces stores
 * the control's _welvedex interface in ocx. Each public method checks ocx, throws
 * InvalidActiveXStateException while it is null, and otherwise forwards its arguments, including
 * ref ones, unchanged. CreateSink connects an AxmnprcEventMulticaster to the control's __welvedex
 * connection point, and DetachSink closes it through the stored cookie.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Axpelvolor
{
	[ClassInterface(ClassInterfaceType.None)] 
	public class AxmnprcEventMulticaster : pelvolor.__welvedex  {
		/// <summary>
		/// The host control that created this sink.
		/// </summary>
		private Axmnprc parent;
	
		public AxmnprcEventMulticaster(Axmnprc parent) {
			this.parent = parent; 
		}
	}
	
	[DesignTimeVisible(true)]
	[AxHost.ClsidAttribute("{793ae193-3c02-4e16-8571-0de36928bfd0}")]
	public class Axmnprc : System.Windows.Forms.AxHost {
		
		/// <summary>
		/// Null until AttachInterfaces succeeds; while null, every wrapper method below throws
		/// instead of calling the control.
		/// </summary>
		private pelvolor._welvedex ocx;
		private AxmnprcEventMulticaster eventMulticaster;
		/// <summary>
		/// Set only by CreateSink and used by DetachSink to disconnect; it stays null if CreateSink
		/// failed.
		/// </summary>
		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
	
		/// <summary>
		/// Gives AxHost the class id string of the control it must create.
		/// </summary>
		public Axmnprc() : base("793ae193-3c02-4e16-8571-0de36928bfd0") {
		}
		
		/// <summary>
		/// Same guard-then-forward pattern as every method below: the name passed to the exception
		/// is the method's own name.
		/// </summary>
		public virtual int numberOfRegions() {
			if (ocx == null) {
				throw new AxHost.InvalidActiveXStateException("numberOfRegions", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			
			return ocx.numberOfRegions();
		}
		
		/// <summary>
		/// The control fills the ref arguments; numregions receives the count and the three arrays
		/// hold the region ids, codes and names.
		/// </summary>
		public virtual void getRegionList(ref int numregions, ref Array regionid, ref Array regioncode, ref Array regionname) {
			if (ocx == null) {
				throw new AxHost.InvalidActiveXStateException("getRegionList", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			
			ocx.getRegionList(ref numregions, ref regionid, ref regioncode, ref regionname);
		}

		/// <summary>
		/// The bool comes straight from the control, and the ref strings and currencyid are filled
		/// by it.
		/// </summary>
		public virtual bool getRegionData(int regionid, ref string regioncode, ref string regionname, ref int currencyid, ref string hashkey) {
			if (ocx == null) {
				throw new AxHost.InvalidActiveXStateException("getRegionData", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			
			return ocx.getRegionData(regionid, ref regioncode, ref regionname, ref currencyid, ref hashkey);
		}
		
		public virtual int numberOfCurrencies() {
			if (ocx == null) {
				throw new AxHost.InvalidActiveXStateException("numberOfCurrencies", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			
			return ocx.numberOfCurrencies();
		}
		
		public virtual void getCurrencyList(ref int numcurrencies, ref Array currencyid, ref Array currencycode, ref Array currencyname) {
			if (ocx == null) {
				throw new AxHost.InvalidActiveXStateException("getCurrencyList", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			
			ocx.getCurrencyList(ref numcurrencies, ref currencyid, ref currencycode, ref currencyname);
		}



		public virtual bool getCurrencyData(int currencyid, ref string currencycode, ref string currencyname) {
			if (ocx == null) {
				throw new AxHost.InvalidActiveXStateException("getCurrencyData", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			
			return ocx.getCurrencyData(currencyid, ref currencycode, ref currencyname);
		}



		/// <summary>
		/// cnfactor is returned through ref; the bool result is the control's own.
		/// </summary>
		public virtual bool getCNFactor(int regionid, int prodtypeid, int prodid, ref double cnfactor) {
			if (ocx == null) {
				throw new AxHost.InvalidActiveXStateException("getCNFactor", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			
			return ocx.getCNFactor(regionid, prodtypeid, prodid, ref cnfactor);
		}



		/// <summary>
		/// inattrid is passed in, and outchargeval and outchargedesc are filled by the control, as
		/// in priceRegulator and priceLevel.
		/// </summary>
		public virtual void priceValve(int currencyid, int configid, int langid, ref Array inattrid, ref Array outchargeval, ref Array outchargedesc) {
			if (ocx == null) {
				throw new AxHost.InvalidActiveXStateException("priceValve", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			
			ocx.priceValve(currencyid, configid, langid, ref inattrid, ref outchargeval, ref outchargedesc);
		}



		public virtual void priceRegulator(int currencyid, int configid, int langid, ref Array inattrid, ref Array outchargeval, ref Array outchargedesc) {
			if (ocx == null) {
				throw new AxHost.InvalidActiveXStateException("priceRegulator", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			
			ocx.priceRegulator(currencyid, configid, langid, ref inattrid, ref outchargeval, ref outchargedesc);
		}



		public virtual void priceLevel(int currencyid, int configid, int langid, ref Array inattrid, ref Array outchargeval, ref Array outchargedesc) {
			if (ocx == null) {
				throw new AxHost.InvalidActiveXStateException("priceLevel", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			
			ocx.priceLevel(currencyid, configid, langid, ref inattrid, ref outchargeval, ref outchargedesc);


		}
		

		
        /// <summary>
        /// Connects the event sink to the control's connection point so events from __welvedex reach
        /// the multicaster. Failures are swallowed, so a control without that connection point
        /// still loads, only without events.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxmnprcEventMulticaster(this);
                // Uses ocx, so if AttachInterfaces left it null the constructor fails and the
                // catch leaves cookie null.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(pelvolor.__welvedex));
            }
            catch (Exception) {
            }
        }
		


        protected override void DetachSink() {
            try {
                // When cookie is null, this throws and the empty catch absorbs it, so teardown
                // continues.
                this.cookie.Disconnect();
            }
            catch (Exception) {
            }
        }
		


        protected override void AttachInterfaces() {
            try {
                // If the cast to _welvedex fails, the exception is swallowed and ocx stays null,
                // so later method calls throw InvalidActiveXStateException.
                this.ocx = (pelvolor._welvedex)this.GetOcx();
            }
            catch (Exception) {
            }
        }
    }
}
