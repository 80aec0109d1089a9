/*
 * Builds the report body from a declaration record: it reads the report type, language version and
 * up to eight text ids, then loads an approval image and the matching RTF texts into named spool
 * streams. The first two characters of the version pick the caption words used for addressee,
 * order, sender, date, value and amount in words. After the header is printed, the eight RTF
 * blocks are drawn in order A to H, and A10 is called once, right after the block whose letter
 * matches po_abcdefgh. The stream names loaded here ("RTF_A" to "RTF_H") are the same keys the
 * Draw calls use later.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRS09DRU : ReportBase
    {
        public void A00()
        {
            #region deklaracja
            y = 0;
            ColumnHide("p01,P01", "Poz. kontrah.", false);
            // Only pf[0] to pf[9] are used: pf[0] is the report type, pf[1] is the version, and
            // pf[2] to pf[9] are the text ids for slots A to H.
            var pf = ReadField("deklaracja", "wersja", 
                "id_kr_teksty_a",
                "id_kr_teksty_b",
                "id_kr_teksty_c",
                "id_kr_teksty_d",
                "id_kr_teksty_e",
                "id_kr_teksty_f",
                "id_kr_teksty_g",
                "id_kr_teksty_h");
            // EMF aprobata
            EmfToSpoolStream(TPath + "aprobata_techniczna.jpg", "ApTechEMF");

            // RTF A    
            if (!string.IsNullOrEmpty(pf[2]))
                RtfToSpoolStream("select tekst from kraty.kr_teksty where id = :id ", pf[2], "RTF_A", "");

            // Each slot is checked on its own, so an empty id skips only that stream and the other
            // slots still load.
            if (!string.IsNullOrEmpty(pf[3]))
                RtfToSpoolStream("select tekst from kraty.kr_teksty where id = :id ", pf[3], "RTF_B", "");

            if (!string.IsNullOrEmpty(pf[4]))
                RtfToSpoolStream("select tekst from kraty.kr_teksty where id = :id ", pf[4], "RTF_C", "");

            if (!string.IsNullOrEmpty(pf[5]))
                RtfToSpoolStream("select tekst from kraty.kr_teksty where id = :id ", pf[5], "RTF_D", "");

            if (!string.IsNullOrEmpty(pf[6]))
                RtfToSpoolStream("select tekst from kraty.kr_teksty where id = :id ", pf[6], "RTF_E", "");

            if (!string.IsNullOrEmpty(pf[7]))
                RtfToSpoolStream("select tekst from kraty.kr_teksty where id = :id ", pf[7], "RTF_F", "");

            if (!string.IsNullOrEmpty(pf[8]))
                RtfToSpoolStream("select tekst from kraty.kr_teksty where id = :id ", pf[8], "RTF_G", "");

            if (!string.IsNullOrEmpty(pf[9]))
                RtfToSpoolStream("select tekst from kraty.kr_teksty where id = :id ", pf[9], "RTF_H", "");
            
            // This runs after every spool stream is loaded and before the captions and header are
            // set.
            RunAlgor(raportShort, 90);
            #endregion
            
            rodzaj = pf[0];
            // Only the first two characters are compared. A version shorter than two characters
            // is used as it is; for example "EN-1" gives "EN".
            wersja = pf[1].Length >= 2 ? pf[1].Substring(0, 2) : pf[1];
            // In this method the value is only ever "A" or "B". Type "D" gives "B", and any other
            // type gives "A".
            po_abcdefgh = "A";
            if (rodzaj=="D") po_abcdefgh = "B";
            // Any version not matched below, including an empty one, falls through to the final
            // else branch, which sets the Polish captions.
            if (wersja == "RU")
            {
                adresat = "Адресовано:";
                dla = "Dla:";
                nr_zle = "Nr zl:";
                nadawca = "Nadawca:";
                data = "Data:";
                wartosc = "значение:";
                slownie = "Словами:";
            } else if (wersja == "DE") {
                adresat = "Empfänger:";
                dla = "Z Hd:";
                nr_zle = "Bestellung:";
                nadawca = "Anspechpartre:";
                data = "Datum:";
                wartosc = "Wert:";
                slownie = "Worlicht:";
            } else if (wersja == "FR") {
                adresat = "Adressée:";
                dla = "Dla:";
                nr_zle = "Nr zl:";
                nadawca = "Nadawca:";
                data = "Data:";
                wartosc = "Valeur:";
                slownie = "Say:";
            } else if (wersja == "EN") {
                adresat = "Addressed:";
                dla = "Care of:";
                nr_zle = "Order:";
                nadawca = "Name:";
                data = "Date:";
                wartosc = "Value:";
                slownie = "Say:";
            } else if (wersja == "GE") {
                adresat = "Addressed:";
                dla = "Care of:";
                nr_zle = "Order:";
                nadawca = "Name:";
                data = "Date:";
                wartosc = "Value:";
                slownie = "Say:";
                
            } else {
                adresat = "Adresat:";
                dla = "Dla:";
                nr_zle = "Nr zl:";
                nadawca = "Nadawca:";
                data = "Data:";
                wartosc = "Wartość:";
                slownie = "Słownie:";
            }

            // The header is printed before any RTF block, so the blocks and A10 output come after
            // it.
            Header(raportShort, 91);
            // Each block uses the same position and width arguments. For example, type "D" sets
            // po_abcdefgh to "B", so A10 runs between RTF_B and RTF_C, and the checks for "C" to
            // "H" never match here.
            Draw("RTF", 5, 0,185, 2,"RTF_A", "RTF_POLA", "RTF_WART");
            if (po_abcdefgh == "A") A10();           
            Draw("RTF", 5, 0,185, 2, "RTF_B", "RTF_POLA", "RTF_WART");
            if (po_abcdefgh == "B") A10();
            Draw("RTF", 5, 0,185, 2, "RTF_C", "RTF_POLA", "RTF_WART");
            if (po_abcdefgh == "C") A10();
            Draw("RTF", 5, 0, 185, 2, "RTF_D", "RTF_POLA", "RTF_WART");
            if (po_abcdefgh == "D") A10();
            Draw("RTF", 5, 0, 185, 2, "RTF_E", "RTF_POLA", "RTF_WART");
            if (po_abcdefgh == "E") A10();
            Draw("RTF", 5, 0, 185, 2, "RTF_F", "RTF_POLA", "RTF_WART");
            if (po_abcdefgh == "F") A10();
            Draw("RTF", 5, 0, 185, 2, "RTF_G", "RTF_POLA", "RTF_WART");
            if (po_abcdefgh == "G") A10();
            Draw("RTF", 5, 0, 185, 2, "RTF_H", "RTF_POLA", "RTF_WART");
            if (po_abcdefgh == "H") A10();
        }
    }
}
