/*
 * Prints the WZFAKTURA0 report once per copy count in TKlient[27], labelling the first pass
 * "ORYGINAŁ" and later ones "KOPIA". Between copies it either continues below a dashed line on the
 * same page or starts a new page.
 */
using Microsoft.CSharp.RuntimeBinder;
using QualaTro;
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgFakturaWz
{
	/// <summary>Klasa raportu: WZFAKTURA0</summary>
	public partial class WZFAKTURA0 : ReportBase
	{
		public void A09()
		{
			VELSAVIK_id = 0;
			if (panelNameMulti == "SR01VELSAVIKMulti")
			{
				SaveView(":VELSAVIK_id", t_velsavik9[0]);
			}
			else if(IsVar("SR01VELSAVIK.id"))
			{
				SaveView(":VELSAVIK_id", GetVar("SR01VELSAVIK.id"));
			}
			A90();
			AlgDruk = 44;
			PartAdd();
			orgkop = "ORYGINAŁ";
			Header("WZFAKTURA0", 91);
			i_kop = TKlient[27];
			// nstr is the last pass index, e.g. i_kop 3 gives passes 0–2 and nstr 2, so no
			// separator follows the final copy.
			nstr = (i_kop - 1);
			indobcy = 0;
			ColumnHide("p06,p07,P06,P07", "Cena magazynowa", false);
			waga = 0m;
			for (int p = 0; p < i_kop; p++)
			{
				ii = p;
				if (b_start > 0 && p == 0)
				{
					NowaStrona();
					PartAdd(true);
				}
				A81();
				TOrder = Tabl(7);
				TKumul = Tabl(0);
				SqlSorti("t", TOrder, TKumul);
				A83();
				if (p != nstr)
				{
					orgkop = "KOPIA";
					poz_y = GetPosY();
					// With poz_y 100, LineMove shifts (147−100)+5 = 52.
					if (poz_y < 147 && TKlient[29] == "O")
					{
						Draw(new object[] {
							"STR", "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -",
							"Arial", 12, 2, 0, 0, 0, 5, 145, 0
						});
						LineMove(1, (147 - poz_y) + 5);
						pol_str = true;
						A91();
					}
					else
					{
						pol_str = false;
						NowaStrona();
						PartAdd();
					}
				}
			}
			FormatDot("p03|P03|p04", 5, -2);
			// The column is hidden only if indobcy is still 0 after every pass.
			if (indobcy == 0)
			{
				ColumnHide("p02,P02", "Indeks obcy", false);
			}
		}
	}

}
