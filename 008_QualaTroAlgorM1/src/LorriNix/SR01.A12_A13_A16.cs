/*
 * Removes or detaches the warehouse documents linked to a sale, refreshes the combo lists and
 * grids, and updates the receipt panel. A12 works on the sale whose key is TGr[2]. It asks before
 * deleting and refuses to delete once receipts were printed. A13 rebuilds its combos from the
 * register chosen in the toolbar. A12 and A13 both end by calling A41, running SR01VELSAVIK
 * algorithm 41 and refreshing its box.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix
{
	public partial class SR01 : AlgorBase
	{
		public void A12()
		{
			// Usun podpięte dokumenty do faktury
			SqlSetCommand(" SELECT exists (select id FROM mg_velsavik WHERE id_mg_sprzedaz = :id_s) ");
			SqlAddParameter("id_s", TGr[2]);
			SqlOpenQuery();
			// The first element holds the EXISTS result and is reused below to decide whether to
			// report the unlinking.
			dynamic[] fzest = ReadSelect();
			int rr = 0;
			// With nothing linked, rr becomes 1 and no question is asked.
			if (fzest[0]==true) { rr = ShowM("Czy usunąć dokumenty magazynowe dołączone do faktury?","Sprzedaż",4,1);}
				else { rr = 1; }
			// Only a reply of 6 leads to deletion; every other case unlinks instead.
			if (rr==6)
			{
				// Missing receipt numbers count as 0, so any value above zero means a receipt was
				// printed.
				SqlSetCommand(" SELECT max(coalesce(nr_paragonu,0)) FROM mg_velsavik WHERE id_mg_sprzedaz = :id_s ");
				SqlAddParameter( "id_s", TGr[2] );
				SqlOpenQuery();
				dynamic[] fkok = ReadSelect();
				if (fkok[0]>0) {
					ShowM("Do dokumentów były drukowane paragony. Brak możliwości usunięcia!","Sprzedaż",0,2);
					// The documents are kept but cleared of the sale link, and the mg_lp_fas rows
					// for the sale are removed.
					SqlSetCommand(" UPDATE mg_velsavik SET id_mg_sprzedaz = null, id_kontr_perso = null, zlepr = null WHERE id_mg_sprzedaz = :id_s; DELETE FROM mg_lp_fas WHERE id_mg_sprzedaz = :id_s;  ");
					SqlAddParameter( "id_s", TGr[2] );
					SqlOpenDml();
				}
				else
				{
					SqlSetCommand(" DELETE FROM mg_velsavik WHERE id_mg_sprzedaz = :id_s ");
					SqlAddParameter( "id_s", TGr[2] );
					SqlOpenDml();
				}
				GridRefresh("SR01VELSAVIK");
				ShowM("Dokumenty zostały skasowane. Ponów teraz kasowanie faktury F8","Sprzedaż",0,0);
			}
			else
			{
				// This runs even with nothing linked, when only mg_lp_fas rows can change.
				SqlSetCommand(" UPDATE mg_velsavik SET id_mg_sprzedaz = null, id_kontr_perso = null, zlepr = null WHERE id_mg_sprzedaz = :id_s; DELETE FROM mg_lp_fas WHERE id_mg_sprzedaz = :id_s; ");
				SqlAddParameter( "id_s", TGr[2] );
				SqlOpenDml();
				if (fzest[0]==true) {
					GridRefresh("SR01VELSAVIK");
					ShowM("Dokumenty zostały odpięte od faktury. Ponów teraz kasowanie faktury F8","Sprzedaż",0,0);
				}
			}
			A41();
			RunAlgor("SR01VELSAVIK",41);
			RefreshPcBox("SR01VELSAVIK");
		}

		#region 13

		public void A13() 
		{
			// The distinct on clause keeps one row per ldekr for the chosen register.
			sel = " select distinct on (ldekr) ldekr as v, ldekr ||' - '|| coalesce(opis,' ') as k from ks_rejestry_opis where modul = 'S' and tdekr=(select rejestr from mg_rejestry where id=:SR01_id_mg_rejestry) order by v ";
			GridSetComboSelect( "ldekr", sel );
			id_rej = GetToolStripValue("SR01","SR01_id_mg_rejestry");
			// A literal is offered only if it occurs within the register's typ_fkp, which defaults
			// to FK.
			sel = " select wartosc as v, wartosc||'  '||coalesce(opis,rej.tytul,'Faktura VAT ') as k from iksys.sl_literalny left join ( select coalesce(typ_fkp,'FK') as typ_fkp,tytul from mg_rejestry where id=:SR01_id_mg_rejestry ) rej on true where kods='RODZFAKTSP' and strpos(rej.typ_fkp,wartosc)>0 order by v  " ;
			GridSetComboSelect( "rodzaj", sel );
			if (idfirm == "WPK")
			{
				GridSetComboSelectMyForm("SR01VELSAVIK","id_mg_magazyny");
			}
			GridRefresh("SR01VELSAVIK");
			A41();
			RunAlgor("SR01VELSAVIK",41);
			RefreshPcBox("SR01VELSAVIK");
			RefreshPcBox("SR01");
		}

		#endregion 13

		#region 16
		public void A16() 
		{
			if (SpecPanelName == "SR01PARAGON")
			{
				RunAlgor("SR01PARAGON",1);	// akutalizuj zawartosc panelu dodatkowego
			}
		}
		#endregion 16

	}
}
