/*
 * Archives exported transfers in ks_przelew that have status '2' and a stat other than false,
 * covering either the grid's selected rows or, with nothing selected, every qualifying row. A00
 * picks an rodzaj filter from the form name, asks for confirmation and runs one UPDATE. The UPDATE
 * sets stat to false, stores a group total in sum_kwota and fills a missing d_przelewu from
 * term_p.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class BZR05A : AlgorBase
	{
		public void A00()
		{
			this.st = GridSelRow();
			this.TYP0 = ReadView(":nazFormatki");
			// On this form only rows with an rodzaj qualify; on any other form, rows whose rodzaj
			// is null or 0 qualify.
			if (this.TYP0[0] == "P\u0142ace")
			{
				this.wersja = " p.rodzaj is not null ";
			}
			else
			{
				this.wersja = " coalesce(p.rodzaj,0)=0 ";
			}
			// The selected ids go straight into the IN list, so only those rows are updated.
			if (!IsEmpty(this.st))
			{
				this.k = ShowM("Czy przenie\u015b\u0107 wyeksportowane zaznaczone przelewy do archiwum ?", "Komunikat", 4, 1);
				// Any answer other than 6 leaves the table unchanged.
				if (this.k == 6)
				{
					// Totals are grouped by nr_przelewu, id_kontr_perso and id_rach_bank over all
					// unarchived status '2' rows, not only selected ones. For example, grouped
					// rows of 100, 50 and 25 each get sum_kwota 175, even if only one is selected.
					this.s1 = @"
            					UPDATE ks_przelew set stat = false, sum_kwota=coalesce(k.skwota,0), d_przelewu=coalesce(d_przelewu,term_p)
            					from (
            						select p.nr_przelewu, p.id, skwota
            						from ks_przelew p
            						left join
            							(select string_to_array(comma_concat(id::text),',') as idy,
            								nr_przelewu,id_kontr_perso,id_rach_bank,
            								sum(kwota) as skwota from ks_przelew
            							WHERE status = '2' and coalesce(stat,true)<>false
            							group by nr_przelewu,id_kontr_perso,id_rach_bank
            							) s
            						on p.id::text=any(s.idy)
            					WHERE id in (" + this.st + @") and p.status = '2' and coalesce(p.stat,true)<>false and <wersja> ) k where k.id=ks_przelew.id ";
					// The placeholder must be replaced before the command is set, or the SQL would
					// keep the literal <wersja> text.
					this.s1 = Replace(this.s1, "<wersja>", this.wersja);
					this.SqlSetCommand(this.s1);
					this.SqlOpenDml();
					
					GridRefresh("ZR05");
					GridRefreshMyForm("ZR06");
					ShowM("Przepisanie do archiwum zako\u0144czone.", "Komunikat", 0, 0);
				}
			}
			else
			{
				// With no selection, the bulk archive is offered only when the grid has rows.
				this.il = RecCount();
				if (this.il > 0)
				{
					this.k = ShowM("Czy przenie\u015b\u0107 wyeksportowane przelewy do archiwum ?", "Komunikat", 4, 1);
					if (this.k == 6)
					{
						// Unlike the selection branch, rows here are limited to the current branch.
						this.s1 = @"
            					UPDATE ks_przelew set stat = false, sum_kwota=coalesce(k.skwota,0), d_przelewu=coalesce(d_przelewu,term_p)
            					from (
            						select p.nr_przelewu, p.id, skwota
            						from ks_przelew p
            						left join
            							(select string_to_array(comma_concat(id::text),',') as idy,
            								 nr_przelewu,id_kontr_perso,id_rach_bank,
            								sum(kwota) as skwota from ks_przelew
            							WHERE status = '2' and coalesce(stat,true)<>false
            							group by nr_przelewu,id_kontr_perso,id_rach_bank
            							) s
            						on p.id::text=any(s.idy)
            					WHERE p.status = '2' and coalesce(p.stat,true)<>false and where_oddzial(oddzial::text,':oddzial'::text) and <wersja>
            	    			    	) k
            					where k.id=ks_przelew.id";
						this.s1 = Replace(this.s1, "<wersja>", this.wersja);
						this.SqlSetCommand(this.s1);
						this.SqlOpenDml();
						
						// Both grids are refreshed so they show the updated stat values.
						GridRefresh("ZR05");
						GridRefreshMyForm("ZR06");
						ShowM("Przepisanie do archiwum zako\u0144czone.", "Komunikat", 0, 0);
					}
				}
			}
		}
	}
}
