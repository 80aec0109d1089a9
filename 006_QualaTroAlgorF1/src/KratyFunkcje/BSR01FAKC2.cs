/*
 * Reads two values from the SR01FAK panel, then fills a grid with that contractor's invoices from
 * kraty.v_kontr_faktury whose serial number matches an order linked to the listed package ids.
 */
using Microsoft.CSharp;
using QualaTro.Algor.F1;
using QualaTro.Algor;
using App = System.Windows.Forms.Application;
using MB = System.Windows.Forms.MessageBox;
using MBB = System.Windows.Forms.MessageBoxButtons;
using MBI = System.Windows.Forms.MessageBoxIcon;
using DR = System.Windows.Forms.DialogResult;
using Control = System.Windows.Forms.Control;
using Keys = System.Windows.Forms.Keys;

namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BSR01FAKC2: AlgorBase
	{
		public void A00() { 
			 T = ReadFieldPanel("SR01FAK", "a_id_kr_paczki", "id_kontr_perso");
			// With no contractor id in T[1] there is nothing to filter on, so the grid is left as
			// it was.
			if (IsEmpty(T [1])) { return; }
			select = " id,rejestr,rok,mc,typ,nr_faktury_velsavik,netto_zl,netto_wal,brutto_zl,brutto_wal,id_mg_sprzedaz,nr_seryjny,nr_faktury ";
			// The where clause puts T[0] straight into an in (...) list, so it must be a
			// comma-separated id list; nr_seryjny is matched with the PostgreSQL ~ regex against
			// rok_kal/rejestr/nr_zlec padded to four digits, then nr_podzlec, e.g. nr_zlec 7
			// becomes 0007.
			from = "  kraty.v_kontr_faktury ";
			where = @" id_kontr_perso=:id_kontr_perso and
            " +
@"   		exists (
            		select  1
            			from kraty.kr_zlec z
            			left join  kraty.kr_rejestry_zlec zl on zl.id=z.id_kr_rejestry_zlec
            			where z.id in (select id_kr_zlec from kraty.kr_paczki where id in (" + T [0] + @") )
            				and nr_seryjny~(rok_kal||'/'||rejestr||'/'||lpad(nr_zlec::text,4,'0')||'.'||nr_podzlec)
            			)
            " +
@"		";
			where = Replace (where, ":id_kontr_perso", ToString (T [1]));
			order = " rok,mc,nr_faktury ";

			GridSelect (select, from, where, "", "", "", order);
		}
	}
}
