/*
 * Loads rows from v_na_kpr into the grid, filtered by the index and name typed into the NKPRKROPKI
 * tool strip and limited to the current register, then moves to the first record.
 */
namespace QualaTro.Algor.N1.CvNarzedziownia {
	/// <summary>
	/// Opis klasy algorytmu.
	/// </summary>
	public class NKPRKROPKI_naz : AlgorBase {

		public void A05() {
            // TRej is read at index 0 below, so this field must yield at least one value.
            TRej = ReadFieldMasterMaster(
                "id_na_rejestry"
            );

            indeks = GetToolStripValue("NKPRKROPKI", "NKPRKROPKI_ind");
            nazwa = GetToolStripValue("NKPRKROPKI", "NKPRKROPKI_naz");

            wh="";
            // Quotes are removed because both values are placed inside single-quoted literals in
            // the filter.
            indeks = Replace(indeks, "'", "");
            nazwa = Replace(nazwa, "'", "");

            // Index matches as a prefix and name as a substring: index AB with name sruba gives
            // indek ilike 'AB%' and nazwa ilike '%sruba%'.
            if (Length(indeks) > 0)
            {
                if (Length(nazwa) > 0)
                {
                    wh="indek ilike '"+indeks+"%' and nazwa ilike '%"+nazwa+"%' and opera = '1' and stan_d<>0 and id_na_rejestry ="+ToString(TRej[0]);
                }
                else
                {
                    wh="indek ilike '"+indeks+"%' and opera = '1' and stan_d<>0 and id_na_rejestry ="+ToString(TRej[0]);
                }
            }
            else if (Length(nazwa) > 0)
            {
                wh="nazwa ilike '%"+nazwa+"%' and opera = '1' and stan_d<>0 and id_na_rejestry ="+ToString(TRej[0]);
            }
            else
            {
                wh=" opera = '1' and stan_d<>0 and id_na_rejestry ="+ToString(TRej[0]);
            }
			
			GridSelect(
                "*",
                "v_na_kpr",
                wh,
                "",
                "",
                "",
                "grupa, typ, indek"
            );
			// Positions the grid on the first row of the new result.
			GridFirstRec();
		}
	}
}
