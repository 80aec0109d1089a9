/*
 * Fills a PIT-11 declaration built on a schema file: a header, a non-natural-person subject and a
 * natural-person subject, each with a Polish address, then numbered positions. It then validates,
 * shows the result, saves, and shows the saved declaration.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.PlPit112011
{
    public class XXDEKL_PIT11 : AlgorBase
    {
        public void A99()
        {
            DeklPit11(@"D:\TelbeTix\Pit8c\Pit8c\xsd\PIT-11(17)_v1-1.xsd");

            DeklNaglowek(1, "2009-01-01", "2009-12-31", "0204");
            DeklPodmiotOsNiefiz(1, 0, "1123456987", "MILUSIŃSCY I SPÓŁKA S.A.", "015803782");
            DeklPodmiotAdresPolski(1, "MAZOWIECKIE", "WARSZAWSKI", "M.ST.WARSZAWA", "MIŁA", "5", "", "WARSZAWA", "00-234", "WARSZAWA");
            DeklPodmiotOsFiz(2, 1, "5999999991", "ADAM", "KOWALSKI", "1980-01-01", "80010111111");
            DeklPodmiotAdresPolski(2, "MAŁOPOLSKIE", "KRAKOWSKI", "M.KRAKÓW", "PIASTOWKA", "104", "2", "KRAKÓW", "31-535", "KRAKÓW");

            DeklPozSzcz("P_35", 1);
            DeklPozSzcz("P_36", 1000.23);
            DeklPozSzcz("P_37", 178.23);
            DeklPozSzcz("P_39", 0.0);
            DeklPozSzcz("P_40", 13.0);

            // Saving follows regardless of the outcome; the validation text is only displayed.
            s = DeklValiduj();
            Show(s);
            
            i = DeklSave();
            DeklShow(i);
        }
    }
}
