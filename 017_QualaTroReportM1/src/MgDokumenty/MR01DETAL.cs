/*
 * Prints the header of a warehouse document. It first sets the report flags and title, runs a
 * header algorithm, and then prints labeled rows from the TKlient fields. TKlient[15] chooses
 * between a layout that fills a third column from TKlient[9] to TKlient[15] and one that leaves
 * that column empty. Optional rows follow for the target warehouse, the order, the cost account
 * and the vehicle, and a three-line text may be drawn. After A70 runs, two rows of column headings
 * end the header.
 */
namespace QualaTro.Report.M1.MgDokumenty
{
    using QualaTro.Algor;


    public partial class MR01DETAL : ReportBase
    {
        public void A91()
        {
            this.raport_strona = true;
            this.raport_move = true;

            // The title joins TKlient[1] and TKlient[5]; only index 5 is passed through ToString.
            this.raport_nazwa = 
                "Dokument magazynowy: " + 
                this.TKlient[1] + " nr " + this.ToString(this.TKlient[5]);

            this.raport_selekcja = false;

            this.raport_nazwa_rm1 = this.orgkop;
            this.raport_nazwa_rm2 = string.Empty;

            // pol_str picks which header algorithm runs, and only the NAGLOWEK2 path sets
            // raport_dy to 147 before it.
            if (this.pol_str)
            {
                this.raport_dy = 147;
                this.RunAlgor("NAGLOWEK2");
            }
            else
            {
                this.RunAlgor("NAGLOWEK0");
            }
            
            // In this branch TKlient[15] is both the switch and the value printed in the third
            // column of the description row.
            if (this.TKlient[15] != "NIE")
            {
                this.DruP("v02", "Magazyn:", this.TKlient[3] + " - " + this.TKlient[4], this.TKlient[9]);
                if (!this.IsEmpty(this.TKlient[30]))
                    this.DruP("v02", "Do magazynu:",
                        this.TKlient[30] + " - " + this.TKlient[31],"");

                this.DruP("v02", "Data dokumentu: ", this.TKlient[6], this.TKlient[10]);
                this.DruP("v02", "Nr kontrahenta:", this.TKlient[16], this.TKlient[11]);
                this.DruP("v02", "Nr faktury:", this.TKlient[26], this.TKlient[12]);

                // The label is blank when TKlient[7] is empty, but the row is still printed, so
                // TKlient[13] and TKlient[14] appear either way.
                tekst = (this.Length(this.TKlient[7]) > 0) ? "Osoba pobierająca:" : "";
                this.DruP("v02", tekst, this.TKlient[7], this.TKlient[13] + " " + this.TKlient[14]);

                if (this.Length(this.TKlient[8]) > 0)
                    this.DruP("v02", "Opis:", this.TKlient[8], this.TKlient[15]);

                // With no description text but a non-empty TKlient[15], that value still gets its
                // own row with an empty label and value.
                if (this.IsEmpty(this.TKlient[8]) && !this.IsEmpty(this.TKlient[15]))
                    this.DruP("v02", "", "", this.TKlient[15]);
            }
            else
            {                
                this.DruP("v02", "Magazyn:", this.TKlient[3] + " - " + this.TKlient[4], "");
                if (!this.IsEmpty(this.TKlient[30]))
                    this.DruP("v02", "Do magazynu:",
                        this.TKlient[30] + " - " + this.TKlient[31], "");

                this.DruP("v02", "Data dokumentu: ", this.TKlient[6], "");

                // Here the row uses the three-argument DruP and is skipped entirely when
                // TKlient[7] is empty.
                if (this.Length(this.TKlient[7]) > 0)
                    this.DruP("v02", "Osoba pobierająca:", this.TKlient[7]);
              
                if (this.Length(this.TKlient[8]) > 0)
                    this.DruP("v02", "Opis:", this.TKlient[8], this.TKlient[15]);

                if (this.IsEmpty(this.TKlient[8]) && !this.IsEmpty(this.TKlient[15]))
                    this.DruP("v02", "", "", this.TKlient[15]);
            }

            if (this.TKlient[28] != "NIE")
                this.DruP("v02", "Zlecenie:", this.TKlient[28] + " - " + this.TKlient[29], "");

            if (!this.IsEmpty(this.TKlient[32]))
                this.DruP("v02", "Konto kosztów:", TKlient[32] + " - "
                    + TKlient[33], "");

            // Only TKlient[35] is tested, so TKlient[34] is printed beside it even when empty.
            if (!this.IsEmpty(this.TKlient[35]))
                this.DruP("v02", "Marka i nr rej.:", this.TKlient[34] + "    " + this.TKlient[35], "");

            if (!this.IsEmpty(this.TKlient[37]))
            {
                // The three lines are drawn only when TKlient[37] and TKlient[30] are both
                // non-empty and TKlient[36] is empty.
                if (!this.IsEmpty(this.TKlient[30]) && this.IsEmpty(this.TKlient[36]))
                {
                    this.Draw(new object[] { "STR", "  Dokument MM-", "Verdana", 40, 0, 160, 160, 160, 110, 20, 45 });
                    this.Draw(new object[] { "STR", "   nie został", "Verdana", 40, 0, 160, 160, 160, 80, 20, 45 });
                    this.Draw(new object[] { "STR", "jeszcze przesłany", "Verdana", 40, 0, 160, 160, 160, 50, 20, 45 });
                }
            }
            
            this.abcNADRUK = "A";
            
            this.A70();

            this.LineMove(1, "p01");

			// The rows on p01 and p02 stack into two-line captions, so for example "Cena" sits
			// above "detal.".
			this.DruP(new string[] { "p01", "Lp", "Indeks       ", "Jm", "Ilość", "Cena ", "Cena   ", "%  " , "Cena"     , "Wartość" });
  			this.DruP(new string[] { "p02", "  ", "Nazwa indeksu", "  ", "     ", "zakupu", "netto", "VAT", "detal.  ", "detal. " });           
        }
    }
}
