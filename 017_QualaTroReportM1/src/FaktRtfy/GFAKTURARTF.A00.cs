/*
 * Resets per-print state (VAT flags, amount mask, description totals) and then prints sales
 * invoices. On panel SR01 with grid rows selected, it reads each selected record, clears view
 * entries and prints those that pass the validity check via A09, otherwise showing the returned
 * message. Without a selection it checks the current record, refreshes two grid forms and shows
 * any JPK notice first. Other panels go straight to A09.
 */
using System.Linq;
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Report.M1.FaktRtfy
{
	public partial class GFAKTURARTF : ReportBase
	{
		public void A00()
		{
			vatNew = true;
			vat0E = true;
			vatNP = false;
			j = 0;
			maska = "####### ### ##0.00;-####### ### ##0.00;0.00";
			object xx = "230;230;230";
			p19C = (object[])Tabl(xx,xx,xx,xx,xx,xx,xx,xx,xx,xx,xx,xx,xx);
			suma_opis_count = 0;
			suma_opis_char = "";

			suma_opis_netto = decimal.Zero;
			suma_opis_vat = decimal.Zero;
			suma_opis_brutto = decimal.Zero;

			panelNameMulti = "";
			druk_formalne = true;
			n_s_old = 0;


			panelName = PanelName();

			if (panelName == "SR01")
			{
				s_fak = " select id,zlepr,id_kontr_perso,id_mg_rejestry,mg.faktura_valid_druk(id) from mg_sprzedaz where 1=1 order by nr_faktury ";
				st = GridSelRow();
				if (IsEmpty(st) == false)
				{
					panelNameMulti = "SR01Multi";
					// The selected ids replace the "1=1" placeholder, e.g. st "5,7" gives "where
					// id in (5,7)".
					s_fak = Replace(s_fak, "1=1", " id in (" + st + ")");

					SqlSetCommand(s_fak);
					SqlOpenQuery(25);
					b_start = 0;
					object row;
					while (SqlRead(25,out row))
					{
						t_fak = TablCopy(row);

						// These view entries are removed for every row before A09 runs for it.
						DTVRemove("WTYM_A");
						DTVRemove("NADRUK");
						DTVRemove("NAGLFUNa*");
						DTVRemove("NAGLPARa*");
						DTVRemove("F");
						DTVRemove("K");
						DTVRemove("Q");
						DTVRemove("POZ");
						DTVRemove("VAT");
						DTVRemove("FK");
						DTVRemove("POZ");
						DTVRemove("WTYM_B*");
						DTVRemove("VAT_J");
						DTVRemove("FAK");
						DTVRemove("FAK_J");
						DTVRemove("TPLAT");
						DTVRemove("PVAT");

						// Column 4 holds the result of faktura_valid_druk: empty means the invoice
						// is printed, otherwise its text is shown.
						if (IsEmpty(t_fak[4]))
						{
							A09();
							b_start = b_start + 1;
						}
						else
							ShowM(t_fak[4], "Sprzedaż",0,2);
					}
					// The multi-selection path ends here, so the single-record code below is
					// skipped.
					return;
				}


				T0 = (object[])ReadField("id");

				SqlSetCommand(" select mg.faktura_valid_druk(id) from mg_sprzedaz where id=:id ");
				SqlAddParameter("id", T0[0]);
				SqlOpenQuery();
				K = (object[])ReadSelect();

				GridRefreshMyForm("SR01JPK");
				GridRefreshMyForm("SR01NAD");

				TNOTICE = (object[])ReadView("NOTICE2");
				if (!IsEmpty(TNOTICE[0]) && Contains(TNOTICE[0], "JPK"))
				{
					// NOTICE2 is cleared before its text is shown.
					SaveView(":NOTICE2","");
					ShowM(TNOTICE[0],"Sprzedaż",0,2);
				}

				if (IsEmpty(K[0]))
				{
					A09();
					return;
				}
				ShowM(K[0],"Sprzedaż",0,2);
				return;
			}
			
			A09();
		}


	}
}
