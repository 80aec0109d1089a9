/*
 * Asks the user to confirm removing one or more e-declarations from the book and, if confirmed,
 * clears their ksiazka flag and refreshes the grid. Ids come from the grid selection, or from the
 * current record when nothing is selected.
 */
using System;
using System.Linq;
namespace QualaTro.Algor.P1.EDeklaracje
{
    public partial class E_DEKLARACJE_KSIAZKA : AlgorBase
    {
        public void A02()
        {
            // With no records nothing happens, so TGr is never read from an empty set.
            base.il = base.RecCount();
            if (this.il > 0)
            {
                // The message below indexes TGr by position, so this field order matters; TGr[1]
                // is nazwa and TGr[8] is master_field_3.
                this.TGr = this.ReadField(new string[] {
                    "id",
                    "nazwa",
                    "wersja",
                    "korekta",
                    "okres_rozliczeniowy_1",
                    "okres_rozliczeniowy_2",
                    "master_field_1",
                    "master_field_2",
                    "master_field_3" });
                // Several selected rows give a comma-separated id list, which is placed directly
                // into the IN clause.
                this.st = this.GridSelRow("E_DEKLARACJE");
                if (this.IsEmpty(this.st))
                {
                    // Falls back to the current record's id, so a single removal works without a
                    // selection.
                    this.st = this.ToString(this.TGr[0]);
                }
                // A comma means several ids, so the other message shows only the current record's
                // name, version, correction and first period field.
                if (!this.Contains(this.st, ","))
                {
                    this.komunikat = "Czy usunąć deklarację " + this.ToString(this.TGr[1]) + "(" + this.TGr[2] + ")-" + this.TGr[3]
                        + " za okres " + this.ToString(this.TGr[4]) + " " + this.ToString(this.TGr[5]) + " " + this.TGr[8]
                        + " " + this.ToString(this.TGr[6]) + " " + this.TGr[7] + " " + "\n z książki adresowej ?";
                }
                else
                {
                    this.komunikat = "Czy usunąć zaznaczone deklarację " + this.ToString(this.TGr[1]) + "(" + this.TGr[2] + ")-" + this.TGr[3]
                        + " za okres " + this.ToString(this.TGr[4]) + "\n z książki adresowej ?";
                }
                this.k = this.ShowM(this.komunikat, "E-Deklaracje", 4, 1);
                // Only a result of 6 runs the update; any other answer leaves the data unchanged.
                if (this.k == 6)
                {
                    // Rows are kept; only the ksiazka flag is set to false.
                    this.s1 = " UPDATE e_deklaracje SET ksiazka=false WHERE id in (" + this.st + ")";
                    this.SqlSetCommand(this.s1);
                    this.SqlOpenDml();
                    this.GridRefresh("E_DEKLARACJE");
                }
            }
        }
    }
}
