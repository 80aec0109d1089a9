/*
 * Lists the sales documents of one register for the current year and month in a grid, optionally
 * narrowed to documents linked to a note number. A05 reads the note number and register id from
 * the SR01 toolbar, builds a WHERE text in wh, and then passes it with the column list to
 * GridSelect.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvSprzedaz
{
	public class SR01_szukaj_wz : AlgorBase
	{
		public void A05()
		{
			this.wz = this.GetToolStripValue("SR01", "SR01_szukaj_wz");
			this.rej = this.GetToolStripValue("SR01", "SR01_id_mg_rejestry");
			// The period comes from the current rok and mc values, not from the toolbar.
			this.r = this.rok;
			this.m = this.mc;
			this.wh = "";
			var numer = this.ToInt(this.wz);
			var idRejestru = this.ToInt(this.rej);
			// The test uses the raw toolbar text, while the SQL gets its integer conversion.
			if (this.Length(this.wz) > 0)
			{
				// The note number is matched through mg_velsavik rows of the current branch, so one
				// note can bring back several invoices.
				this.wh = $"id_mg_rejestry = {this.ToString(idRejestru)} AND rok = {this.ToString(this.r)} AND mc = {this.ToString(this.m)} AND id IN (SELECT id_mg_sprzedaz FROM mg_velsavik WHERE where_oddzial(oddzial::text,oddzial()::text) and numer = {this.ToString(numer)} )";
			}
			else
			{
				this.wh = $"id_mg_rejestry = {this.ToString(idRejestru)} AND rok = {this.ToString(this.r)} AND mc = {this.ToString(this.m)}";
			}
			// icolor2 is 7 for rewritten documents, 13 for cyclic ones that are not rewritten, and
			// null otherwise. The f_ totals take elements 1, 3, 4 and 6 of the mg.faktura_sumy
			// array for each row.
			this.sel = "  ksiegi,id,id_mg_rejestry,nr_faktury,zlepr,id_kontr_perso,d_dowodu,d_sprzedazy,id_mg_spzap,term_p,id_sl_bank,id_sl_bank_w,anul,rodzaj,nr_paragonu,d_vat,typ,netto_brutto,b_cykliczna,id_mg_cennik,pr_rabatu,id_sl_akwiz,id_sl_zlece,ldekr,dni_term_p,id_kontr_odbiorcy,opis,rok_kal,mc_kal,rok,mc,konto,konto2,id_ks_umowy,kwota,k_vat,id_ks_oddzial,ndowo,id_sl_sd,koszty,status,lporz,d_duplikatu,icolor,id_ks_kasa_poz,b_przepisana,tekst1,tekst2,tekst3,bloka,druk_prefix,przelew, CASE WHEN b_przepisana=true then 7 when (coalesce(b_przepisana,false)= false and b_cykliczna) then 13 else null end as icolor2,nr_dowodu,id_lang_znacznik,vat_grosz,id_projekt,id_ks_bank_poz,(mg.faktura_sumy(id))[1] as f_netto,(mg.faktura_sumy(id))[3] as f_brutto,produkcja.faktura_nr_zamowienia(id_projekt) as f_nr_zam,(mg.faktura_sumy(id))[4] as f_netto_wal,(mg.faktura_sumy(id))[6] as f_brutto_wal,dni_zwrotki,d_zwrotki,lp_dz,data_dz,osoba_add ";
			// Rows are sorted by nr_faktury.
			this.GridSelect(this.sel, "mg_sprzedaz", this.wh, "", "", "", "nr_faktury");
		}
	}
}
