using System.Globalization;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrMelvetec
{
    public partial class HR11U1DRU : ReportBase
    {
        /// <summary>
        /// The contract's body (its own routine was lost), written from the row A90 reads: the date, the firm and its
        /// representative, the employee and the address, the kind and period, the work, place and working time, the pay
        /// components marked for the contract (druk_um) that are not zero, each between its texts before and after, the
        /// settlement period il_mc, the start of work, the contract's own text and the places for the signatures.
        /// </summary>
        public void A01()
        {
            var y = 55;
            void Line(string text, int bold, int x = 10, int step = 5)
            {
                Draw("STR", text, "Verdana", 10, bold, 0, 0, 0, x, y, 0);
                y += step;
            }
            if (!IsEmpty(t[80])) Draw("STR", "Znak: " + t[80], "Verdana", 9, 0, 0, 0, 0, 10, 38, 0);
            Line("zawarta w dniu " + Format(t[0], "dd.MM.yyyy") + " r. pomiędzy", 0);
            Line(Trim(TFirma[0] + " " + Coalesce(TFirma[1], "")) + ", " + TFirma[3] + " " + TFirma[4], 1);
            if (!IsEmpty(t[1])) Line("reprezentowanym przez " + t[1], 0);
            Line("a Panem/Panią " + t[2], 1);
            Line("zamieszkałym/ą " + t[3], 0, 10, 8);
            Line("Rodzaj umowy: " + t[4], 0);
            Line("Okres umowy: od " + Format(t[5], "dd.MM.yyyy") + (IsEmpty(t[6]) ? "" : " do " + Format(t[6], "dd.MM.yyyy")), 0, 10, 8);
            Line("1. Rodzaj umówionej pracy: " + t[7], 0);
            Line("2. Miejsce wykonywania pracy: " + (IsEmpty(t[82]) ? t[79] : t[82]), 0);
            Line("3. Wymiar czasu pracy: " + t[8], 0);
            Line("4. Wynagrodzenie:", 0);
            for (var i = 11; i <= 75; i += 4)
            {
                bool druk = ToBool(t[i + 3]);
                string tekst = ToString(t[i]);
                if (druk && decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.InvariantCulture, out var kwota) && kwota != 0)
                    Line(Trim(t[i + 1] + " " + kwota.ToString("N2") + " " + t[i + 2]), 0, 15);
            }
            Line("5. Okres rozliczeniowy czasu pracy: " + il_mc + " mies.", 0);
            Line("6. Termin rozpoczęcia pracy: " + t[81], 0, 10, 8);
            foreach (var tekst in SplitToTabl(ToString(t[9]), "\n")) Line(Trim(tekst), 0);
            y += 25;
            Draw("STR", "..............................................", "Verdana", 10, 0, 0, 0, 0, 10, y, 0);
            Draw("STR", "..............................................", "Verdana", 10, 0, 0, 0, 0, 115, y, 0);
            y += 5;
            Draw("STR", "(data i podpis pracownika)", "Verdana", 8, 0, 0, 0, 0, 15, y, 0);
            Draw("STR", "(podpis pracodawcy lub osoby upoważnionej)", "Verdana", 8, 0, 0, 0, 0, 115, y, 0);
        }
    }
}
