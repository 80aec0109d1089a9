/*
 * Configures and runs the MGG01 stock-movement report. A00 runs steps 90 and 91, then registers 91
 * as header and 92 as footer. It then sorts table "t" by column 26 with accumulation settings 8
 * and 0. A91 sets the title, month and year, and two rows of column headings; A92 prints the
 * closing text.
 */
using System;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgG01
{
public partial class MGG01 : QualaTro.Algor.ReportBase
{
public void A91()
{
	base.raport_strona = true;
	base.raport_move = true;
	base.raport_nazwa = "Asortymenty G-01";
	base.raport_selekcja = true;
	base.raport_nazwa_rm1 = MiesiacRok( base.mcKala, base.rokKala );
	base.raport_nazwa_rm2 = "";
	base.RunAlgor("NAGLOWEK1");
	// Selection is switched back off once the NAGLOWEK1 algorithm has run with it enabled.
	base.selekcja = false;
	this.DruP( "p12", base.poc_rap );
	base.LineMove();
	base.DruP( new string[]{"p02", "GR", "Indeks", "JM", "Stan          ", "Przychody I", "Przychody II (2)", "Przychody III (3)", "Razem    ", "Rozchody I ", "Rozchody II ", "Rozchody III (6)", "Razem   ", "Stan   "});
	base.DruP( new string[]{"p01", "  ", "      ", "  ", "początkowy (0)", "zakupy (1) ", "                ", "                 ", "przychody", "Zużycie (4)", "sprzedaż (5)", "                ", "rozchody", "końcowy"} );
}

public void A92()
{
	this.DruP( "p12", base.kon_rap );
}

public void A00()
{
	base.lp_2 = 0;
	base.raport = "MGG01";
	this.RunAlgor( base.raport, 90 );
	// The opening text is set only for steps 91 to 92 and is emptied before sorting.
	base.poc_rap = "Początek raportu";
	base.kon_rap = "";
	base.selekcja = true;
	this.RunAlgor( base.raport, 91 );
	base.selekcja = false;
	this.Header( base.raport, 91 );
	this.Footer( base.raport, 92 );
	base.poc_rap = "";
	base.TOrder = base.Tabl( new Object[]{26} );
	base.TKumul = base.Tabl( new Object[]{8,0} );
	this.SqlSorti( "t", base.TOrder, base.TKumul );
	// The closing text is assigned only after sorting, so A92 prints it empty if called earlier.
	base.kon_rap = "Koniec raportu";
}
}
}
