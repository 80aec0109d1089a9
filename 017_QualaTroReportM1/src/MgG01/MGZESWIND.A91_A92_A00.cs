/*
 * Sets up the MGZESWIND report. A00 runs the setup steps in order, A91 sets the report header
 * fields and prints the column captions, and A92 prints the closing text. A00 sets and clears the
 * shared fields poc_rap, kon_rap and selekcja around these steps.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgG01
{
    public partial class MGZESWIND : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie wybranych asortymentów";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok( mcKala, rokKala);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK1",0);
            selekcja = false;
            // Prints poc_rap, which A00 fills with the start text only around step 91 and then
            // clears.
            DruP( "p12", poc_rap);
            LineMove(1, 2);
            // First caption row names each column group; the next row splits each group into
            // quantity and value.
            DruP( "p02", "Indeks", "Nazwa - jm.", "     ", "Zapas początkowy", "       ", "     ", "Produkcja(1)", "       ", "     ", "Zakup(2)", "       ", "     ", "Sprzedaż(3)", "       ", "     ", "Zużycie(4)", "       ", "     ", "Zapas końcowy", "       ");
            DruP( "p01", "      ", "           ", "ilość", "                ", "wartość", "ilość", "         ", "wartość", "ilość", "     ", "wartość", "ilość", "        ", "wartość", "ilość", "       ", "wartość", "ilość", "             ", "wartość");
        }

        public void A92()
        {
            DruP( "p12", kon_rap);
        }

        public void A00()
        {
            f0 = ToInt( LengthText( "XXXXXXXXXX" , "Arial" , 8 , 0 ) );
            lp_2 = 0;
            raport = "MGZESWIND";
            RunAlgor( raport, 90 );
            poc_rap = "Początek raportu" ;
            kon_rap = "";
            // selekcja is true only while step 91 runs.
            selekcja = true;
            RunAlgor( raport, 91 );
            selekcja = false;
            Header( raport, 91 );
            Footer( raport, 92 );
            poc_rap = "" ;
            TOrder = Tabl( 15 );
            if (IsEmpty(kum1))
            {
                TKumul = Tabl(0);
            }
            else
            {
                // Caps the sort depth at 20, so 35 becomes 20 and 7 stays 7.
                kum1 = kum1 > 20 ? 20 : kum1;
                TKumul = Tabl(kum1, 0);
            }
            SqlSorti( "t", TOrder, TKumul);
            // kon_rap is set last, so A92 prints empty text until A00 has finished.
            kon_rap = "Koniec raportu" ;
        }

    }
}
