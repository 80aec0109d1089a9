/*
 * Prints a report header: sets report flags and a month-year title, runs the header algorithm,
 * then prints the selection once and two rows of column captions.
 */
using System;
using System.Drawing.Printing;
using System.Data.Odbc;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
	public partial class BZAR01SPECDRUBZ : ReportBase
	{
		public void A91 ()
		{
			this.raport_strona = true;
			this.raport_move = true;
			this.raport_nazwa = "Preliminarz : Plan i Wykonanie zadań";
			this.raport_selekcja = true;
			this.raport_nazwa_rm1 = this.MiesiacRok (this.mcKala, this.rokKala);
			this.raport_nazwa_rm2 = "";

			RunAlgor ("NAGLOWEK0", 0);

			this.Draw("STR",this.hely,"Verdana",9,0,0,0,0,5,35,0);
			this.LineMove(1,10);
			// Clearing the flag makes the selection print only on the first header.
			if (this.selekcja) { this.DruSel(); this.selekcja=false;}

			DruP (new String[] { "p21", "Konto", "Opis", "Plan", "Wykonanie", "Wykonanie", "Pozostało do" });
			// Adds year and month under the first row's captions.
			this.DruP("p22",this.kony,"",ToString(this.rokKala)+" r.","m-c "+ToString(this.mcKala),ToString(this.rokKala)+" r.","wykonania");


		} //#end method
	}


}
