/*
 * Builds the header of a physical stocktaking sheet, using only values from TGr. It first sets the
 * page flags and composes the title and warehouse line, then runs NAGLOWEK1. After that it draws
 * the inventory type and method, the committee and other people present, and the start and end
 * dates. It ends with a two-row column header. TGr is read up to index 14, so it needs at least 15
 * entries before A91 is called.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgInw
{
    public partial class MI03DRU02 : ReportBase
    {
        public void A91()
        {
            // format strony 
            raport_strona   = true;
            raport_move     = true;
            
            // --- NAGłOWEK
            // jaki raport
            raport_nazwa    = "ARKUSZ SPISU Z NATURY NR " + TGr[0] + " NA DZIEŃ " + TGr[1];
            raport_selekcja = true;
            raport_nazwa_rm1 = "MAGAZYN: " + TGr[4] + " - " + TGr[5];
            raport_nazwa_rm2 = "";
            raport_data     = false;
            // Runs only after every raport_ field above has been assigned, so those fields already
            // hold the title and warehouse text when it executes.
            RunAlgor("NAGLOWEK1", 0);
            // --- Rodzaj + sposób
            Draw("STR", "Rodzaj inwentaryzacji:", "Verdana", 8, 0, 0, 0, 0, 250, 13, 0, 1);
            Draw("STR", "Sposób przeprowadzenia:", "Verdana", 8, 0, 0, 0, 0, 250, 17, 0, 1);
            // --- przekreslenia bo nie ma wypelnionych pol
            if (!IsEmpty(TGr[11]))
                Draw("STR", TGr[11], "Verdana", 8, 0, 0, 0, 0, 251, 13, 0, 0);
            else
                Draw("STR", "...............................", "Verdana", 8, 0, 0, 0, 0, 251, 13, 0, 0);
            if (!IsEmpty(TGr[12]))
                Draw("STR", TGr[12], "Verdana", 8, 0, 0, 0, 0, 251, 17, 0, 0);
            else
                Draw("STR", "...............................", "Verdana", 8, 0, 0, 0, 0, 251, 17, 0, 0);
            // --- sklad komisji i osoby
            LineMove(1, 2);
            DruP("s01", "", "Skład komisji inwentaryzacyjnej/ zespołu spisowego", "", "", "", "Imię i nazwisko osoby materialnie odpowiedzialnej:");
            // The left column lists the chairperson and members (TGr[6] to TGr[9]). The right
            // column shows the responsible person (TGr[10]) and the other people present (TGr[13],
            // TGr[14]).
            DruP("s01", "", "Przewodniczący:", TGr[6], "", "", TGr[10], "");
            DruP("s01", "", "Członkowie:", TGr[7], "", "", "Inne osoby obecne przy spisie:", "");
            DruP("s01", "", " ", TGr[8], "", "", TGr[13], "");
            DruP("s01", "", "    ", TGr[9], "", "", TGr[14], "");
            DruP("s01", "", "Spis rozpoczęto dnia: " + TGr[2], "", "Spis zakończono dnia: " + TGr[3], "");

            // --- DRUGI PASek NAGłóWKA - tabelka nagłówkowa

            // pierwszy pasek nagłówka
            LineMove(1, 2);
            // The p01 and p02 rows stack, so each label is split over both rows. For example,
            // "Ilość" above "spisana" means counted quantity, and above "kartoteka" it means
            // record quantity.
            DruP("p01", "Lp.", "Indeks", "Nazwa", "J.m.", "Cena",
                "Ilość  ", "Wartość", "Ilość    ", "Wartość  ");
            // drugi pasek nagłówka
            DruP("p02", " ", " ", " ", "   ", "     ",
                "spisana", "spisana", "kartoteka", "kartoteka");

        }
    }
}
