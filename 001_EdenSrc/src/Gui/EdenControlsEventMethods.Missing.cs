/*
 * Fills a ZallelorWniosek from a Word document opened with Syncfusion DocIO. Each table row is
 * flattened into trimmed cell texts. Before a route-point header, each two-or-more-cell row goes
 * to Set as label and value. After that header, every non-blank row of the same table becomes a
 * ZallelorPunkt through FromCells. Both classes parse their numeric fields with the shared
 * ToDecimal.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Syncfusion.DocIO.DLS;

namespace Eden.Src.Gui
{
    public partial class EdenControlsEventMethods
    {
        internal partial class ZallelorWniosek
        {
            /// <summary>
            /// Reads a train path request (Word document) for ReadZallelorDoc. The request's fields
            /// stand in table rows as "label | value" (the label named like the field: "Numer
            /// wniosku", "Stacja początkowa", "Masa hamująca", "Lok 1", ...); its route points are the
            /// rows under the header row naming "punkt", their columns in the order of ZallelorPunkt's
            /// fields. The layout is read from the field names, not from a known form.
            /// </summary>
            public static ZallelorWniosek ReadFromDoc(string fileName)
            {
                var wn = new ZallelorWniosek();
                var doc = new WordDocument(fileName);
                foreach (var section in doc.Sections)
                {
                    foreach (var table in section.Tables)
                    {
                        // The flag is reset for each table, so a route-point header in one table
                        // does not turn rows of the next table into points.
                        bool points = false;
                        foreach (var row in table.Rows)
                        {
                            // The paragraphs of a cell are joined with a space, so a cell holding
                            // "Lok" and "1" on two lines reads as "Lok 1".
                            var cells = row.Cells.Select(c => string.Join(" ", c.Paragraphs.Select(p => p.Text)).Trim()).ToList();
                            if (cells.Count == 0) continue;
                            if (points)
                            {
                                // Rows whose cells are all empty are skipped, so blank trailing
                                // rows add no point.
                                if (cells.Any(c => c.Length > 0)) wn.punkty.Add(ZallelorPunkt.FromCells(cells));
                                continue;
                            }
                            // More than two cells are required, so a two-cell row labelled with
                            // "punkt" is still read as a field.
                            if (cells.Count > 2 && cells[0].IndexOf("punkt", StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                points = true;
                                continue;
                            }
                            // Only the first two cells count, and a one-cell row sets nothing.
                            if (cells.Count >= 2) wn.Set(cells[0], cells[1]);
                        }
                    }
                }
                return wn;
            }

            private void Set(string label, string value)
            {
                string l = label.ToLowerInvariant();
                // The first matching substring wins, so order matters: "masa hamująca" is tested
                // before "masa", keeping "Masa hamująca 400" out of masa. Labels that match
                // nothing are ignored.
                if (l.Contains("numer wniosku")) numerWniosku = value;
                else if (l.Contains("rodzaj rozkładu")) rodzajRozkladuJazdy = value;
                else if (l.Contains("okres ważności")) okresWaznosciWniosku = value;
                else if (l.Contains("jednostka")) jednostkaZallelor = value;
                else if (l.Contains("rodzaj pociągu")) rodzajPociagu = value;
                else if (l.Contains("nazwa pociągu")) nazwaPociagu = value;
                else if (l.Contains("charakter kursowania")) charakterKursowania = value;
                else if (l.Contains("stacja początkowa")) stacjaPoczatkowa = value;
                else if (l.Contains("stacja końcowa")) stacjaKoncowa = value;
                else if (l.Contains("terminy kursowania")) terminyKursowania = value;
                else if (l.Contains("zestawienie")) zestawienie = value;
                else if (l.Contains("lok") && l.Contains("1")) lok1 = value;
                else if (l.Contains("lok") && l.Contains("2")) lok2 = value;
                else if (l.Contains("masa hamująca")) masaHamujaca = ToDecimal(value);
                else if (l.Contains("masa")) masa = ToDecimal(value);
                else if (l.Contains("długość")) dlugosc = ToDecimal(value);
                else if (l.Contains("prędkość") || l.Contains("vmax")) vmax = ToDecimal(value);
                else if (l.Contains("nacisk")) naciskOsi = ToDecimal(value);
                else if (l.Contains("data")) DateTime.TryParse(value, CultureInfo.GetCultureInfo("pl-PL"), DateTimeStyles.None, out data);
                else if (l.Contains("uwagi")) uwagi = value;
            }

            internal static decimal ToDecimal(string s)
            {
                // Spaces are dropped and a comma becomes a dot, so "1 234,5" gives 1234.5.
                // "1.234,5" becomes "1.234.5", which fails; any failed parse or null input returns
                // 0.
                decimal.TryParse((s ?? string.Empty).Replace(" ", "").Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d);
                return d;
            }
        }

        internal partial class ZallelorPunkt
        {
            /// <summary>A route point from a table row, its cells in the order of the fields.</summary>
            internal static ZallelorPunkt FromCells(List<string> c)
            {
                // Columns past the end of a short row read as empty, giving empty strings and zero
                // decimals.
                string At(int i) => i < c.Count ? c[i] : string.Empty;
                var p = new ZallelorPunkt
                {
                    nazwaPunktuRozkladowego = At(0),
                    predkoscMax = ZallelorWniosek.ToDecimal(At(1)),
                    czasPrzyjazdu = At(2),
                    kodPostoju = At(4),
                    czasOdjazdu = At(5),
                    pojazdTrakcyjny1 = At(6),
                    pojazdTrakcyjny2 = At(7),
                    pojazdTrakcyjny3 = At(8),
                    masaBrutto = ZallelorWniosek.ToDecimal(At(9)),
                    dlugoscPociagu = ZallelorWniosek.ToDecimal(At(10)),
                    uwagi = At(11)
                };
                // Column 3 holds the stop time between arrival and stop code; text that is not an
                // integer leaves postoj at 0.
                int.TryParse(At(3), out p.postoj);
                return p;
            }
        }
    }
}
