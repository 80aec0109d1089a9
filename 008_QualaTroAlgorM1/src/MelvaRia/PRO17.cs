using QualaTro.Algor;
using System;

namespace QualaTro.Algor.M1.MelvaRia
{
    /**
      * @class QualaTro.Algor.M1.MelvaRia.PRO17 
      * <p> RAPORT Z WYKONANIA dokument PRODUKCYJNY</p>
      * Plik klasy: SOURCE\AlgorPack\Algor_M1\AV\Produkcja\PRO17.cs\n
      * Object file location: SOURCE\AlgorPack\Algor_M1\OBRAZY\Produkcja
      * ^(Name-------Serv-NR Obraz-Obraz filename--------- Remarks--------------------)
      * ^(<code>'PRO17' 'AV' '10, '00', 'PRO17.dll',        'RAPORT SLUŻBOWY WERYFIK. </code>)
       */
    public class PRO17 : AlgorBase
    {
        /**
        * @fn public void A00()
        * <p><b>Mnemonic:</b>  
        * INITIALIZATION ACTION LIST BEFORE DISPLAY</p> 
        */
        public void A00()
        {
            font = Tabl("Verdana", 9, 0); font1 = Tabl("Tahoma", 14, 1); color = "0;0;0"; color1 = "78;65;135"; x = 660; y = 20;
            // The legend title sits 200 pixels right of the rating lines, and each line below is
            // 30 pixels lower.
            DrawString("Ocena wykonania", "font1", color1, x + 200, y);
            DrawString("1 - Niezadowalające wykonanie oczekiwanych standardów, wymaga znaczącej poprawy", "font", color, x, y + 40);
            DrawString("2 - Poniżej poziomu zadowalającego, wymaga nieznacznej poprawy", "font", color, x, y + 70);
            DrawString("3 - Pracownik kompetentny", "font", color, x, y + 100);
            DrawString("4 - Powyżej poziomu zadowalającego, zachowanie wyróżniające się", "font", color, x, y + 130);
            DrawString("5 - Znacznie powyżej standardów, zachowanie wybitne", "font", color, x, y + 160);
        }

        /**
        * @fn public void A04()
        * <p><b>Mnemonic:</b> 
        * OK BUTTON ACTION LIST</p> 
        */
        public void A04()
        {
            r = GetToolStripValue("PRO17", "PRO17_rok");
            m = GetToolStripValue("PRO17", "PRO17_mc");
            d = ReadCombo("CBDZIEN");
            // The value ".*" means no day is chosen in CBDZIEN; setting result to false stops the
            // record from being added.
            if (d == ".*") { ShowM("Przed dodaniem rekordu wybierz właściwy dzień", "Komunikat", 0, 2); result = false; return; }
            // The date text is built from the toolbar year and month and the chosen day, then
            // checked in the database.
            SqlSetCommand(" SELECT valid_data(:r::text||'-'||:m::text||'-'||:d::text,'1900-01-01'::text) ", 0);
            SqlAddParameterT<short>("r", r);
            SqlAddParameterT<short>("m", m);
            SqlAddParameterT<string>("d", d);
            SqlOpenQuery(0, null);
            D = ReadSelect(0);
            // valid_data is given the sentinel 1900-01-01 as its fallback, so a result equal to it
            // means the year, month and day do not form a real date, such as day 31 in a 30-day
            // month.
            if (ToString(D[0]) == ToString("1900-01-01", null)) {
                ShowM("Dany dzień w tym miesiącu nie istnieje", "Komunikat", 0, 2);
                result = false;
            }
        }

        /**
        * @fn public void A13()
        * <p><b>Mnemonic:</b> 
        * ACTION LIST FOR COMBO CHANGE</p> 
        */
        public void A13()
        {
            // Only a change of the day combo refreshes the grid; changes to other combos are
            // ignored.
            if (Combo == "CBDZIEN") GridRefresh("PRO17");
        }

    }
}
