/*
 * Wraps driver-specific protected steps behind explicit IFiscalPrinter members, so callers see
 * only integer codes. Most interface calls run the matching abstract step. On a non-zero code they
 * show ErrorMsg text in a message box and call ParagAnul. A receipt goes through ParagInit, which
 * stores the NIP, opens the port and reads VAT rates, then ParagBeg, one ParagLin per line, and
 * ParagEnd, which closes the port on every path. StanKasy, WplataDoKasy and WyplataZKasy close the
 * port after their step whatever it returned.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Fiscal
{
	public abstract class FiscalPrinter : IFiscalPrinter
	{
		protected string Nip { get; private set; }
		protected int Port { get; set; }
		protected string IpAdress { get; set; }

		protected string PrinterIp { get; set; }
		protected int PrinterTcp { get; set; }

		#region IFiscalPrinter Members

		/// <summary>
		/// The NIP is stored before opening so later receipt steps can read it. VAT rates are read
		/// only when OpenPort returned 0, and neither path closes the port here.
		/// </summary>
		int IFiscalPrinter.ParagInit( string nip )
		{
			Nip = nip;

			var err = OpenPort();
			if ( err == 0 )
			{
				err = CzytajStawkiVAT();
				return err;
			}
			else
			{
				Messages.ShowMessage( ErrorMsg( err ), "Drukarka fiskalna", MessageBoxButtons.OK );
				return err;
			}
		}

		/// <summary>
		/// On failure the message is shown before ParagAnul runs, and the caller gets the original
		/// ParagBeg code, not ParagAnul's result.
		/// </summary>
		int IFiscalPrinter.ParagBeg( int itemCount )
		{
			var err = ParagBeg( itemCount );
			if ( err == 0 ) return err;
			Messages.ShowMessage( ErrorMsg( err ), "Drukarka fiskalna", MessageBoxButtons.OK );
			ParagAnul();
			return err;
		}

		int IFiscalPrinter.ParagBeg( int itemCount, string nr_faktury )
		{
			var err = ParagBeg( itemCount, nr_faktury );
			if ( err == 0 ) return err;
			Messages.ShowMessage( ErrorMsg( err ), "Drukarka fiskalna", MessageBoxButtons.OK );
			ParagAnul();
			return err;
		}

		/// <summary>
		/// Cleans the text before the driver sees it. A unit that starts with a digit is dropped.
		/// The name is cut to 39 chars first, then stripped of leading digits and given a trailing
		/// colon when it ends in a digit. Example: "12 Cola 0,5" becomes " Cola 0,5:".
		/// </summary>
		int IFiscalPrinter.ParagLin( int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, decimal rabat )
		{
			string unit = jMiar;
			if ( !String.IsNullOrEmpty( unit ) && char.IsDigit( unit[0] ) )
				unit = String.Empty;

			string nm = nazwa;
			if ( nm.Length > 39 ) nm = nm.Substring( 0, 39 );
			if ( !String.IsNullOrEmpty( nm ) )
			{
				while ( nm.Length > 0 && char.IsDigit( nm[0] ) ) nm = nm.Substring( 1 );
				if ( nm.Length > 0 && char.IsDigit( nm[nm.Length - 1] ) ) nm = ( nm ) + ":";
			}

			var err = ParagLin( linia, nm, ilosc, vat, cenaJednBrutto, cenaBrutto, unit, rabat );
			if ( err == 0 ) return err;
			Messages.ShowMessage( ErrorMsg( err ), "Drukarka fiskalna", MessageBoxButtons.OK );
			ParagAnul();
			return err;
		}

		/// <summary>
		/// Returns 0 without any printer contact unless a driver overrides it.
		/// </summary>
		public virtual int ParagFormaPlat( decimal kwota, int typ )
		{
			return 0;
		}

		/// <summary>
		/// A failed ParagEnd is reported and annulled. Otherwise success is decided by whether a
		/// positive receipt number comes back, and a failure is always returned as a non-positive
		/// value.
		/// </summary>
		int IFiscalPrinter.ParagEnd( decimal razem, decimal rabat )
		{
			var err = ParagEnd( razem, rabat );
			if ( err != 0 )
			{
				Messages.ShowMessage( ErrorMsg( err ), "Drukarka fiskalna", MessageBoxButtons.OK );
				ParagAnul();
				ClosePort();
				// Negating the absolute value keeps this result non-positive whatever sign the
				// driver used, e.g. 5 becomes -5 and -72 stays -72.
				return -Math.Abs( err );
			}
			// The receipt number comes from ParagNo, so a driver returning 0 here makes the whole
			// ParagEnd fail.
			err = ParagNo();

			if ( err > 0 )
			{
				ClosePort();
				return err;
			}

			Messages.ShowMessage( ErrorMsg( err ), "Drukarka fiskalna", MessageBoxButtons.OK );
			ParagAnul();
			ClosePort();
			return -Math.Abs( err );
		}

		/// <summary>
		/// These explicit members only forward to the protected properties, which OpenPort
		/// implementations can read when connecting.
		/// </summary>
		int IFiscalPrinter.Port
		{
			get { return Port; }
			set { Port = value; }
		}

		string IFiscalPrinter.IpAdress
		{
			get { return IpAdress; }
			set { IpAdress = value; }
		}

		string IFiscalPrinter.PrinterIp
		{
			get { return PrinterIp; }
			set { PrinterIp = value; }
		}

		int IFiscalPrinter.PrinterTcp
		{
			get { return PrinterTcp; }
			set { PrinterTcp = value; }
		}

		/// <summary>
		/// The port is closed after the step whatever its code. None of these three calls opens the
		/// port itself in this class.
		/// </summary>
		int IFiscalPrinter.StanKasy()
		{
			var err = StanKasy();
			ClosePort();
			return err;
		}

		int IFiscalPrinter.WplataDoKasy( decimal d )
		{
			var err = Wplata( d );
			ClosePort();
			return err;
		}

		int IFiscalPrinter.WyplataZKasy( decimal d )
		{
			var err = Wyplata( d );
			ClosePort();
			return err;
		}

		void IFiscalPrinter.ClosePort()
		{
			ClosePort();
		}

		int IFiscalPrinter.ParagNo()
		{
			return ParagNo();
		}

		#endregion

		protected abstract int OpenPort();
		protected abstract int ClosePort();

		protected abstract int ParagAnul();
		protected abstract int ParagBeg( int itemCount );
		protected abstract int ParagBeg( int itemCount, string nr_faktury );
		protected abstract int ParagEnd( decimal razem, decimal rabat );
		protected abstract int ParagNo();
		protected abstract int ParagLin( int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, decimal rabat );
		protected abstract int StanKasy();
		protected abstract int Wyplata( decimal kwota );
		protected abstract int Wplata( decimal kwota );
		protected abstract int CzytajStawkiVAT();
		/// <summary>
		/// Turns a driver code into the text shown in every message box above.
		/// </summary>
		protected abstract String ErrorMsg( int errorCode );
	}
}
