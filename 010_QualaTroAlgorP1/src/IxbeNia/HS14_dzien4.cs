using System.Diagnostics;
using System.Xml.XPath;
using Microsoft.VisualBasic;
using DiagnosticsProcess = System.Diagnostics.Process;
using Microsoft.VisualBasic.CompilerServices;
using System.Security.Cryptography;
using System.Data.OleDb;
using System.Dynamic;
using Microsoft.VisualBasic.FileIO;
using System.Runtime;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HS14_dzien4 : AlgorBase
	{
		// ***********************************************************
		// Default procedure to be called
		// ***********************************************************
		public new void A02()
		{
			this.T = this.ReadField2("dzien4") ; // {p-19: HR1(read_field ,sys01),p-30 id=2};
			this.s = this.DTVRead("Slownik2", this.ToString(this.T[0]), 2) ;
			this.result = (this.ToInt(this.s) == this.ToInt(this.T[0])) ? true : false ; // {p-35: HR1(equals ,sys02*1.00),p-38 id=4};
			if (!this.result) { // {p-39: HR1(if ,sys03),p-40 id=1};
				// Brak kodu kalendarza
				this.ShowM("Brak kodu kalendarza!! - Popraw", "Komunikat", 0, 2); // {p-42: HR1(show_msg ,sys04),p-48 id=1};
			} // end-if {p-39:1}
		} // END of A02
	} // End of sys01
} // component solution
