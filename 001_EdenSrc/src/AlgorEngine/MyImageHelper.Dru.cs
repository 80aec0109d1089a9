/*
 * Turns one report row into drawing records appended to runtime.MyImage.ListStronaR, using the
 * vertical cursor yPosR and the row counter nLiniaR that it shares with NowaStrona, NowaStronaF,
 * LineMove and runtime.RunFooter. Header rows register their format in SpoolFormatHF and then go
 * on down the normal path. Footer rows register their format, advance the cursor and emit nothing.
 * For other rows, Dru first decides whether a footer and a new page are due, then writes BOY
 * colour fills from lv1 and LID cell lines from lv2, then the row text, and finally advances the
 * cursor. Column x positions come from per-format maps keyed by the format's first character plus
 * a column index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Eden.Src.Gui;

namespace Eden.Src.AlgorEngine
{
    public static partial class MyImageHelper
    {
        /// <summary>
        /// Emituje wiersz wydruku wraz z tłem kolumn (BOY) i liniami w komórkach (LID).
        /// Wynik trafia do runtime.MyImage.ListStronaR (lokalna lista obszarów drukowania).
        /// </summary>
        public static void Dru(
            global::Eden.Src.AlgorRuntime.IAlgorRuntime runtime,
            string format,
            string line,
            IList<object> lv1,
            IList<object> lv2)
        {
            // Nothing is emitted while the algorithm is not executing or has been aborted; the
            // same check is repeated after NowaStrona.
            if (!runtime.FAlgExec || runtime.RunAbort)
                return;

            // A format missing from RowsHeightR gets height 0, so its row neither advances the
            // cursor nor changes the page-fit tests below.
            float lineDelta;
            if (!runtime.MyImage.RowsHeightR.TryGetValue(format, out lineDelta))
                lineDelta = 0f;

            // nagłówek
            if (runtime.CtrlHeader)
            {
                // A header row registers its format only once and is not returned from here, so it
                // is still emitted below unless CtrlFooter is also set.
                if (!runtime.MyImage.SpoolFormatHF.Contains(format))
                    runtime.MyImage.SpoolFormatHF.Add(format);
            }

            // stopka
            if (runtime.CtrlFooter)
            {
                if (!runtime.MyImage.SpoolFormatHF.Contains(format))
                    runtime.MyImage.SpoolFormatHF.Add(format);

                // Footer rows only move the counter and cursor, then return before any record is
                // added to ListStronaR.
                runtime.MyImage.nLiniaR++;
                runtime.MyImage.yPosR += lineDelta;
                return;
            }

            // --- obsługa stopki i nowej strony ---

            bool stopkaNaNowejStronie = false;
            float space;
            Algors.RowFormat rowFormat;

            // CurrentFooter stays true while RunFooter runs, so any Dru call made during that time
            // skips this block and both page-break tests below.
            if (runtime.HeightFooter > 0f && !runtime.CurrentFooter)
            {
                // The footer is due when the row count has passed maxLinia, or when the row plus
                // the reserved yPosR_min plus the footer would end more than 5 units below
                // yBottom.
                if (runtime.MyImage.nLiniaR > runtime.MyImage.maxLinia ||
                    runtime.MyImage.yPosR + runtime.MyImage.yPosR_min + runtime.HeightFooter + lineDelta
                        > runtime.MyImage.yBottom + 5f)
                {
                    runtime.CurrentFooter = true;

                    // Example: yBottom 800, yPosR 700 and HeightFooter 50 give an EMP gap of 55,
                    // and the cursor is then set to 750.
                    space = runtime.MyImage.yBottom - runtime.MyImage.yPosR - runtime.HeightFooter + 5f;
                    runtime.MyImage.ListStronaR.Add(
                        string.Format("{0};EMP;{1};", runtime.AName, space));

                    // The cursor moves to the top of the footer area and the reservation is
                    // dropped before RunFooter lays out the footer.
                    runtime.MyImage.yPosR = runtime.MyImage.yBottom - runtime.HeightFooter;
                    runtime.MyImage.yPosR_min = 0f;

                    runtime.RunFooter();

                    // nowaStrona is set and CurrentFooter is cleared, so the plain page-break
                    // block below always calls NowaStrona after a footer has been printed here.
                    runtime.MyImage.nowaStrona = true;
                    runtime.CurrentFooter = false;
                }
            }

            // czy stopka w ogóle pójdzie na nowej stronie
            if (!runtime.CurrentFooter && runtime.MyImage.yPosR_min > 0f)
            {
                // This test runs only while space is reserved (yPosR_min > 0) and uses >= where
                // the footer test uses >. It only flags the break, and records in
                // stopkaNaNowejStronie that the break came from here.
                if (runtime.MyImage.nLiniaR > runtime.MyImage.maxLinia ||
                    runtime.MyImage.yPosR + runtime.MyImage.yPosR_min + lineDelta + runtime.HeightFooter
                        >= runtime.MyImage.yBottom + 5f)
                {
                    runtime.MyImage.nowaStrona = true;
                    stopkaNaNowejStronie = true;
                }
            }

            // zwykła nowa strona
            if (!runtime.CurrentFooter)
            {
                // The page breaks on too many rows, on a row that would cross yBottom + 5 minus
                // the footer height, or on a break already pending. Example: yBottom 800,
                // HeightFooter 50, yPosR 740 and lineDelta 20 give 760 > 755, so it breaks.
                if (runtime.MyImage.nLiniaR > runtime.MyImage.maxLinia ||
                    runtime.MyImage.yPosR + lineDelta
                        > runtime.MyImage.yBottom + 5d - runtime.HeightFooter ||
                    runtime.MyImage.nowaStrona)
                {
                    NowaStrona(runtime);
                    // NowaStrona can end execution, so nothing is emitted onto the new page in
                    // that case.
                    if (!runtime.FAlgExec || runtime.RunAbort)
                        return;

                    // yPosR_awans goes to LineMove only when the break came from the reservation
                    // test and it holds exactly two values. It is then emptied so that it is
                    // applied once.
                    if (stopkaNaNowejStronie && runtime.MyImage.yPosR_awans.Length == 2)
                    {
                        LineMove(runtime,
                                 runtime.MyImage.yPosR_awans[0],
                                 runtime.MyImage.yPosR_awans[1]);
                        runtime.MyImage.yPosR_awans = new object[0];
                    }
                }
            }

            // --- BOY dla lv1 (tło kolumn) ---
            if (lv1 != null && lv1.Any())
            {
                // Column offsets are added to this left edge, which is the sum of the paper and
                // document margins.
                int left = runtime.MyImage.paperMarg.Left + runtime.MyImage.docMarg.Left;
                float x1 = 0f, x2;

                // The loop covers at most 100 columns and stops at the first index with no
                // ColumnsLeftR key format[0] + i, with no padding (for example "A3"). An empty
                // format throws on format[0].
                for (int i = 0; i < 100; i++)
                {
                    // x2 keeps the previous edge, so cell i-1 fills from column i-1 to column i.
                    // Example: left 20, ColumnsLeftV A0 = 0, A1 = 100 and lv1[0] = "Red" give a
                    // BOY at x 20 with width 100.
                    x2 = x1;

                    if (!runtime.MyImage.ColumnsLeftR.ContainsKey(format[0] + i.ToString()))
                        break;

                    // The hide key is the first format character plus a two-digit index ("A03"). A
                    // hidden column leaves x1 unchanged, so the next fill starts at the last
                    // visible edge and covers the hidden column.
                    string key = format[0] + (i < 10 ? "0" : "") + i.ToString();
                    if (runtime.MyImage.SpoolColumnHide.Contains(key))
                        continue;

                    // Fills take their edges from ColumnsLeftV, while the LID block takes them
                    // from ColumnsLeftR.
                    x1 = left + runtime.MyImage.ColumnsLeftV[format[0] + i.ToString(CultureInfo.InvariantCulture)];

                    // Index 0 only sets the starting edge. Cell i-1 is used only when lv1 reaches
                    // it and its text is non-empty.
                    if (i > 0 &&
                        lv1.Count >= i &&
                        lv1[i - 1] != null &&
                        !string.IsNullOrEmpty(lv1[i - 1].ToString()))
                    {
                        object cell = lv1[i - 1];

                        // A cell is skipped when neither the Color type converter nor ColorValid
                        // accepts its trimmed text. An accepted value is then parsed by the Color
                        // converter.
                        if (!System.ComponentModel.TypeDescriptor
                                .GetConverter(typeof(Color))
                                .IsValid(cell.ToString().Trim()) &&
                            !EdenControlsEventMethods.ColorValid(cell.ToString().Trim()))
                            continue;

                        Color color = (Color)System.ComponentModel.TypeDescriptor
                            .GetConverter(typeof(Color))
                            .ConvertFromString(cell.ToString().Trim());

                        float deltaWidth = x1 - x2;

                        // The fields are name, BOY, x, yPosR, width, row height, R, G, B, format
                        // and column index. The page break has already run, so yPosR is on the
                        // page the row lands on.
                        runtime.MyImage.ListStronaR.Add(
                            runtime.AName + ";BOY;" +
                            x2.ToString() + ";" +
                            runtime.MyImage.yPosR.ToString() + ";" +
                            deltaWidth.ToString() + ";" +
                            lineDelta.ToString() + ";" +
                            color.R.ToString() + ";" +
                            color.G.ToString() + ";" +
                            color.B.ToString() + ";" +
                            format + ";" +
                            i.ToString() + ";");
                    }
                }
            }

            // --- LID dla lv2 (linie w komórkach) ---
            if (lv2?.Any() == true)
            {
                // This is the same column walk, but x1 is the previous edge and x2 the current
                // one.
                int left = runtime.MyImage.paperMarg.Left + runtime.MyImage.docMarg.Left;
                float x1, x2 = 0f;
                float yPos = runtime.MyImage.yPosR;
                // Every line spans the full row height, from yPos down to yPos + lineDelta.
                float y2 = yPos + lineDelta;
                int z;

                for (int i = 0; i < 100; i++)
                {
                    x1 = x2;
                    if (!runtime.MyImage.ColumnsLeftR.ContainsKey(format[0] + i.ToString()))
                        break;

                    // Unlike the fill block, this hide key uses the whole format plus the padded
                    // index.
                    string key = format + (i < 10 ? "0" : "") + i.ToString();
                    if (runtime.MyImage.SpoolColumnHide.Contains(key))
                        continue;

                    x2 = left + runtime.MyImage.ColumnsLeftR[format[0] + i.ToString()];

                    // A cell counts only if its text parses as an integer; other text is skipped.
                    if (i > 0 &&
                        lv2.Count >= i &&
                        lv2[i - 1] != null &&
                        !string.IsNullOrEmpty(lv2[i - 1].ToString()) &&
                        int.TryParse(lv2[i - 1].ToString(), out z))
                    {
                        // Example: x1 20 and x2 120 give xM 70, so code 3 draws from (20, yPos) to
                        // (70, y2).
                        float xM = x1 + (x2 - x1) / 2f;

                        // Code 1 runs from x1 at the top to x2 at the bottom, and code 2 runs from
                        // x2 to x1. Codes 3 and 4 join x1 and xM, and codes 5 and 6 join x2 and
                        // xM, in each direction. Codes 7, 8 and 9 add the pairs 1+2, 3+4 and 5+6.
                        // Any other value adds nothing.
                        switch (z)
                        {
                            case 1:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x1.ToString() + ";" +
                                    yPos.ToString() + ";" + x2.ToString() + ";" + y2.ToString() + ";1;");
                                break;
                            case 2:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x2.ToString() + ";" +
                                    yPos.ToString() + ";" + x1.ToString() + ";" + y2.ToString() + ";1;");
                                break;
                            case 3:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x1.ToString() + ";" +
                                    yPos.ToString() + ";" + xM.ToString() + ";" + y2.ToString() + ";1;");
                                break;
                            case 4:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + xM.ToString() + ";" +
                                    yPos.ToString() + ";" + x1.ToString() + ";" + y2.ToString() + ";1;");
                                break;
                            case 5:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x2.ToString() + ";" +
                                    yPos.ToString() + ";" + xM.ToString() + ";" + y2.ToString() + ";1;");
                                break;
                            case 6:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + xM.ToString() + ";" +
                                    yPos.ToString() + ";" + x2.ToString() + ";" + y2.ToString() + ";1;");
                                break;
                            case 7:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x1.ToString() + ";" +
                                    yPos.ToString() + ";" + x2.ToString() + ";" + y2.ToString() + ";1;");
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x2.ToString() + ";" +
                                    yPos.ToString() + ";" + x1.ToString() + ";" + y2.ToString() + ";1;");
                                break;
                            case 8:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x1.ToString() + ";" +
                                    yPos.ToString() + ";" + xM.ToString() + ";" + y2.ToString() + ";1;");
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + xM.ToString() + ";" +
                                    yPos.ToString() + ";" + x1.ToString() + ";" + y2.ToString() + ";1;");
                                break;
                            case 9:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x2.ToString() + ";" +
                                    yPos.ToString() + ";" + xM.ToString() + ";" + y2.ToString() + ";1;");
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + xM.ToString() + ";" +
                                    yPos.ToString() + ";" + x2.ToString() + ";" + y2.ToString() + ";1;");
                                break;
                            // Codes 11 to 19 repeat the shapes of 1 to 9, with 2 in the last field
                            // instead of 1.
                            case 11:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x1.ToString() + ";" +
                                    yPos.ToString() + ";" + x2.ToString() + ";" + y2.ToString() + ";2;");
                                break;
                            case 12:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x2.ToString() + ";" +
                                    yPos.ToString() + ";" + x1.ToString() + ";" + y2.ToString() + ";2;");
                                break;
                            case 13:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x1.ToString() + ";" +
                                    yPos.ToString() + ";" + xM.ToString() + ";" + y2.ToString() + ";2;");
                                break;
                            case 14:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + xM.ToString() + ";" +
                                    yPos.ToString() + ";" + x1.ToString() + ";" + y2.ToString() + ";2;");
                                break;
                            case 15:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x2.ToString() + ";" +
                                    yPos.ToString() + ";" + xM.ToString() + ";" + y2.ToString() + ";2;");
                                break;
                            case 16:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + xM.ToString() + ";" +
                                    yPos.ToString() + ";" + x2.ToString() + ";" + y2.ToString() + ";2;");
                                break;
                            case 17:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x1.ToString() + ";" +
                                    yPos.ToString() + ";" + x2.ToString() + ";" + y2.ToString() + ";2;");
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x2.ToString() + ";" +
                                    yPos.ToString() + ";" + x1.ToString() + ";" + y2.ToString() + ";2;");
                                break;
                            case 18:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x1.ToString() + ";" +
                                    yPos.ToString() + ";" + xM.ToString() + ";" + y2.ToString() + ";2;");
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + xM.ToString() + ";" +
                                    yPos.ToString() + ";" + x1.ToString() + ";" + y2.ToString() + ";2;");
                                break;
                            case 19:
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + x2.ToString() + ";" +
                                    yPos.ToString() + ";" + xM.ToString() + ";" + y2.ToString() + ";2;");
                                runtime.MyImage.ListStronaR.Add(
                                    runtime.AName + ";LID;" + xM.ToString() + ";" +
                                    yPos.ToString() + ";" + x2.ToString() + ";" + y2.ToString() + ";2;");
                                break;
                        }
                    }
                }
            }

            // --- aktualizacja pozycji i dodanie linii ---
            runtime.MyImage.nLiniaR++;
            // The cursor advances only after BOY and LID, because those records use the top of the
            // row.
            runtime.MyImage.yPosR += lineDelta;
            // The reservation shrinks by each row's height and can drop below zero, which turns
            // the reservation test off. After this, the row text is added with each double quote
            // replaced by '!#, so it follows its fills and lines.
            if (runtime.MyImage.yPosR_min > 0f)
                runtime.MyImage.yPosR_min -= lineDelta;

            // surowa linia (BOD/LIA itd.)
            runtime.MyImage.ListStronaR.Add(line.Replace("\"", "'!#"));

            // ewentualny EjectNewPageAfter
            if (runtime.MyImage.formatReportR.Rows.TryGetValue(format, out rowFormat))
            {
                // EjectNewPageAfter forces NowaStronaF after the row. A format found in Rows
                // leaves nowaStrona unchanged here.
                if (rowFormat.EjectNewPageAfter)
                    NowaStronaF(runtime);
            }
            else
            {
                // Only a format missing from formatReportR.Rows clears the pending-break flag.
                runtime.MyImage.nowaStrona = false;
            }
        }
    }
}
