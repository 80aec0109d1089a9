/*
 * Runs the monthly declaration calculation. For a declaration with status W, it reads the
 * version's blokada flag and, when that flag is set, runs the database cost-statistics function
 * and aborts on its result codes. It then stamps the calculation time and refreshes the KA09 grid.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class KA09OBL : AlgorBase
    {
        /// <summary>
        /// Obliczanie deklaracji miesięcznej
        /// </summary>
        public void A00()
        {
            T = ReadField("wersja","rok","mc","status");            // deklaracja główna (bez tabeli dowodów)
            k = ksiegi;
            if (T[3] == "W")    //  Obliczania wykonywane tylko dla statusu  'W'-aktywna
            {
                SqlSetCommand(" SELECT blokada FROM ks_vat7_dek where wersja=:_wersja", 0);
                SqlAddParameter("_wersja", T[0]);
                SqlOpenQuery(0);
                B = ReadSelect(0);
                if (B[0]) // uruchamianie procedury statystykującej koszt pracy jeżeli jest to już aktywna deklaracja
                {
                    // The SQL casts the year, month and ksiegi values to int2, so they must
                    // convert to small integers.
                    SqlSetCommand(" SELECT iksys.ks_koszt_statystyki(:_rok::int2,:_mc::int2,:_ksiegi::int2) ", 0);
                    SqlAddParameter("_rok", T[1]);
                    SqlAddParameter("_mc", T[2]);
                    SqlAddParameter("_ksiegi", k);
                    SqlOpenQuery(0);
                    ST = ReadSelect(0);

                    // Codes 1 and 2 return before the update, leaving d_oblicz unchanged; any
                    // other result continues.
                    if (ST[0] == "1")
                    { ShowM("Obliczenie przerwane. Występują dowody niezgodne !!! "); return; }
                    if (ST[0] == "2")
                    { ShowM("Obliczenie przerwane. Występują dowody puste !!!"); return; }
                    
                }

                // Reached for every W declaration, whether or not the statistics function ran.
                SqlSetCommand("UPDATE ks_vat7 set d_oblicz=Now() where id=:KA09.id", 0);
                SqlOpenDml();
                // odswieżenie grida
                GridRefresh("KA09");
            }
            else
                ShowM("Obliczenie przerwane. Deklaracja posiada status wysłanej.");
        }


    }
}
