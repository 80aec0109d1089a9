
/*
 * Derives and saves paliwo_og_ilosc and przebieg_ogolem from pairs of read fields, and rejects a
 * negative przebieg_ogolem.
 */
namespace QualaTro.Algor.M1.ElnoRix
{
    public class PKPREJ2_paliwo_og_koniec : AlgorBase
    {
        public void A03()
        {
            TOg = ReadField2("paliwo_og_poczatek", "paliwo_og_koniec");
            // Saves the first read value minus the second, e.g. 50 and 30 save 20.
            SaveField("paliwo_og_ilosc", TOg[0] - TOg[1]);
        }
    }

    public class PKPREJ2_stan_licznika_po : AlgorBase
    {
        public void A03() /// AKTUALIZUJ NA FORMULARZU PKPREJ: PRZEBIEG OGÓŁEM TO ODCZYT KILOMETRÓW KONIEC PODSTAWOWY MINUS ODCZYT KILOMETRÓW POCZĄTEK PODSTAWOWY
        {
            TStan = ReadField("stan_licznika_przed", "stan_licznika_po");
            // Nothing is computed or saved if either reading is empty.
            if (!IsEmpty(TStan[1]) && !IsEmpty(TStan[0]))
            {
                sp = TStan[1] - TStan[0];
                // A negative difference marks an error and returns before saving, e.g. 1200 then
                // 1150 gives -50.
                if (sp < 0)
                {
                    SetCursor(0, "SiT", @"Stan licznika po mniejszy od stanu licznika przed.", 1);
                    result = false;
                    return;
                }
                SaveField("przebieg_ogolem", sp);
            }
        }
    }
}
