/*
 * Sets up the specification window when it opens. It reads three feature flags for the master's
 * register and document, then shows, hides, enables or locks grid columns according to the
 * master's operation type. The price and barcode flags then decide whether those two columns are
 * visible. Finally it rebuilds the per-position quantity and value totals and their sum, and picks
 * the totals used by A40.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.N1.AvNarzedziownia
{
	public partial class NR01SPEC : AlgorBase
	{
		public void A01()
		{
		// procedura otwarcia okna
			kasowanie=false;
			
			ReloadComboData("NR01SPEC_id_na_slin");
			TGr = ReadFieldMaster("opera","id_na_rejestry","id_na_dowody");
			// The join on true pairs the one register row with the one document row, so a single
			// row carries the price, codes and set flags, with missing values read as false.
			s1 =@"
            		SELECT coalesce(b_cena,false), 
                           coalesce(b_kody,false), 
                           coalesce(b_zestaw,false)
            		FROM na_rejestry r
            		JOIN na_dowody d on true
            		WHERE r.id = :id_rejestry AND d.id=:id_dowody
            		";
            SqlSetCommand(s1);
			SqlAddParameter("id_rejestry",TGr[1]);
            SqlAddParameter("id_dowody", TGr[2]);
            SqlOpenQuery();
            TC = ReadSelect();
            // TGr[0] is the master's opera value: "1" gives the sale layout, "3" the correction
            // layout, and any other value falls through to the purchase layout.
            if (TGr[0] =="1")
            {
                //sprzedaż
                EnableColumn("cena", true);
                ReadOnlyColumn("cena", false);
                HideColumn("id_na_slin", false);
                HideColumn("id_na_velsavik_pozycje", true);
                HideColumn("id_na_velsavik_pozycje_z", true);
                HideColumn("b_auto_lu", true);
                // TC[2] is the set flag; only in sale does it also show the set column and lock
                // the line picker.
                if (TC[2])
                {
                    HideColumn("id_na_slin_z", false);
                    HideColumn("id_na_slin_zestaw", false);
                    EnableColumn("id_na_slin", false);
                }
                else
                {
                    HideColumn("id_na_slin_z", true);
                    HideColumn("id_na_slin_zestaw", true);
                    EnableColumn("id_na_slin", true);
                }
                HideButton("BNR01SPECLIK", true);
            }
            else
            {
                if (TGr[0] == "3")
                {
                    //korekta
                    EnableColumn("cena", false);
                    ReadOnlyColumn("cena", true);
                    HideColumn("id_na_slin", true);
                    HideColumn("id_na_velsavik_pozycje", true);
                    HideColumn("id_na_velsavik_pozycje_z", false);
                    HideColumn("b_auto_lu", false);
                    if (TC[2])
                    {
                        HideColumn("id_na_slin_z", false);
                        HideColumn("id_na_slin_zestaw", true);
                    }
                    else
                    {
                        HideColumn("id_na_slin_z", true);
                        HideColumn("id_na_slin_zestaw", true);
                    }
                    HideButton("BNR01SPECLIK", false);
                }
                else
                {
                    //zakup
                    EnableColumn("cena", false);
                    ReadOnlyColumn("cena", true);
                    HideColumn("id_na_slin", true);
                    HideColumn("id_na_velsavik_pozycje", false);
                    HideColumn("id_na_velsavik_pozycje_z", true);
                    HideColumn("b_auto_lu", true);
                    if (TC[2])
                    {
                        HideColumn("id_na_slin_z", false);
                        HideColumn("id_na_slin_zestaw", true);
                    }
                    else
                    {
                        HideColumn("id_na_slin_z", true);
                        HideColumn("id_na_slin_zestaw", true);
                    }
                    EnableColumn("id_na_slin", false);
                    HideButton("BNR01SPECLIK", true);
                }
            }
            // This runs after the operation branches, so when the price flag is off the price
            // column is hidden even in sale, where it was just enabled and made editable.
            if (TC[0])
            {
                HideColumn("cena", false);
            }
            else
            {
                HideColumn("cena", true);
            }
            if (TC[1])
            {
                HideColumn("kod_kreskowy", false);
            }
            else
            {
                HideColumn("kod_kreskowy", true);
            }
            
            // Both views are cleared before rebuilding, so no totals from an earlier opening
            // remain.
            DTVRemove("Rpoz");
            DTVRemove("Rnarz");

            Tsum = Tabl(0, 0);
            // The "-1" entry holds zero quantity and zero value and is the fallback when the grid
            // has no positions.
            DTVAddTabl("Rpoz", "-1", "Tsum");
            RecCount2 = CountCP();
            for (int i = 0; i<RecCount2; i++)
            {
                Rpoz = ReadCP(0, i,"id","ilosc","cena");
                // Rows where the read yields no more than one value get no entry.
                if (TablCount(Rpoz) > 1)
                {
                    RpozC = Tabl(0, 0m, 0m);
                    Rpoz = CoalesceT(Rpoz, RpozC);
                    Tsum = Tabl(0, 0);
                    Tsum[0] = Rpoz[1];
                    // The value is quantity times price rounded to two decimals, e.g. 4 × 2.5
                    // gives 10.00, stored under the row id as text.
                    Tsum[1] = Round(Rpoz[1] * Rpoz[2], 2);
                    DTVAddTabl("Rpoz", ToString(Rpoz[0]), "Tsum");
                }

            }
            DTVSum("Rpoz", "Rnarz", "narzedziownia"); // na podstawie pozycji policzyc dane dla narzedzioni
            // With no positions there is no current row id to look up, so the zero entry "-1" is
            // used instead.
            if (RecCount2 > 0)
            {
                Tid = ReadField("id");
                Tpoz = DTVTabl("Rpoz", ToString(Tid[0]));
            }
            else
            {
                Tpoz = DTVTabl("Rpoz", "-1");
            }
            // "Rdow" is not rebuilt here and is read as it stands.
            Tdow = DTVTabl("Rdow", "my_dowod");
            Tnarz = DTVTabl("Rnarz", "narzedziownia");
            A40(); // procedura wypelnienia wszystkich kontrolek
		}
	}
}
