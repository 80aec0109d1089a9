/*
 * Asks for a label layout and, except for the list, for label positions, then queries mailing
 * addresses for the current contractor or for every selected grid row. When rows are selected, the
 * number of positions must equal the number of selected ids.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZaMelvetec
{
    public partial class KS01DRUB : ReportBase {
		

        public void A00() {
			
			// st holds the selected row ids joined by commas. If it is empty, the query uses the
			// single-id parameter.
			st=GridSelRow();
			c=",";
			i=0;
			sel_naklejki=@"select 1 as v,'mala 105x48 12 szt.' as k
            				 union 
                             select 2 as v,'duża 105x74 8 szt.' as k
            				 union 
                             select 3 as v,'duża 115x43 14 szt.' as k
            				 union 
                             select 4 as v,'lista' as k order by v
                            ";
			rodz_naklejki=MyInputBox("ComboBox","Wprowadź rodzaj naklejki lub listy:","","",sel_naklejki);
			if (rodz_naklejki=="Cancel" || IsEmpty(rodz_naklejki))
				return;
			// Choice 4 is the list, so no positions are asked for and no count check runs.
			if (ToInt(rodz_naklejki)!=4) {
				nr_naklejki=MyInputBox("TextBox","Wprowadź numer naklejki: np. 1,2,3 lub 3,4 itp.","1","");
				if (nr_naklejki=="Cancel" || IsEmpty(nr_naklejki))
					return;
				kumulacja=0;
				il_petli=SplitCount(ToString(nr_naklejki),c);
				if (!IsEmpty(st)) {
					st=ToString(st);
					// For example, positions "3,4" with ids "17,22" give 2 and 2, so the run
					// continues.
					il_kontr=SplitCount(st,c);
					if (il_petli!=il_kontr) {
						ShowM("Ilość kontrahentów różna od ilości naklejek.","Kontrahenci",0,2);
						return;
					}
				}
			}
			// Keeps one 'K' contact per contractor, the one with the highest lpadres, and falls
			// back to contractor fields column by column.
			s1=@"
            SELECT
            		coalesce(a.nazwa1,k.nazwa1,' '),
            		coalesce(a.nazwa2,k.nazwa2,' '),
            		coalesce(a.nazwa3,k.nazwa3,' '),
            		coalesce(coalesce(a.ulica,a.miejsce,k.ulica,k.miejsce),' '),
            		coalesce(a.kod,k.kod,'')||' '||coalesce(a.poczta,k.poczta,'') as kod,
            		coalesce(a.kraj,k.kraj,'')
            		from kontr k
            		left join (select distinct on (id_kontr) * from kontr_kontakt where rodzaj='K' order by id_kontr,lpadres desc)
            		a on a.id_kontr=k.id
            	where k.id=:KS01.id
            ";

			if (!IsEmpty(st)) {
				// Replaces the single-id filter with an IN list of the selected ids.
				s1=Replace(s1,"k.id=:KS01.id","k.id in ("+st+")");
			}
			
			SqlSetCommand(s1);
			SqlOpenQuery();
			TOrder=Tabl(0);
			TKumul=Tabl(0);
			SqlSorti("t",TOrder,TKumul);
        }

    }
}
