/*
 * Exports the wn and ma amounts of accounts beginning with 501 for the current calendar month to a
 * semicolon-separated CSV file, then shows its path. A00 builds the file name, runs the query into
 * the SMGMMSOFT set, and writes that set to the file.
 */
using QualaTro.Algor;
using QualaTro.Algor.F1;
using System.Linq;
using System.Windows.Forms;



namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class SMGEXPKOSZTY : AlgorBase
    {
        public void A00()
        {
            r = rokKal;
            m = mcKal;
            TPath = GetPath(0);
            // The month is zero-padded, so month 3 gives "smg" + year + "03.csv" in the folder
            // from GetPath(0).
            sciezka = TPath + "smg" + r + PadLeft(m, 2, "0") + ".csv";
            DTVRemove("SMGMMSOFT");
            // The mask passed to string_format is x characters: a group as long as account 501 for
            // that year, then one group per analytic level ordered by nr_anal.
            s1 = @" select rok,
            			   mc,
            			   string_format(konto,(select comma_minus(ilosc) from (
										select lpad('',length(konto),'x') as ilosc
											from ks_plan_kont where konto='501' and rok=:_r
											union all (
												select lpad('',ilosc,'x') as ilosc from ks_struk_kont k
												left join sl_anal a on a.id=k.id_sl_anal
												where id_ks_plan_kont=(select id from ks_plan_kont where konto='501' and rok=:_r) order by nr_anal) ) x ))
					as konto,
				wn,
				ma
    
    from ks_zsz_m m
		left join ks_zsz z on z.id=m.id_ks_zsz
		where konto like '501%' and rok=:_r and mc=:_m
		order by rok,mc,konto
			";

            SqlSetCommand(s1);
            // :_r appears three times in the query, and all three take this one year value.
            SqlAddParameterT<short>(":_r", r);
            SqlAddParameterT<short>(":_m", m);

            SqlOpenQuery();
            // Keyed by the formatted account (column 2), one line per account; keyed by the year
            // all the month's accounts were summed into one line.
            DTVSqlLoad("SMGMMSOFT", 2);

            DtvToCsv(sciezka, ";", "SMGMMSOFT", "", 1);



            ShowM("Wykonano eksport kosztów do MMSOFT.\n Plik znajduje się " + sciezka, "Komunikat");
        }

    }
}
