/*
 * Builds printable report output for a script runtime. Rtf defines a row format's columns from a
 * compact spec, and FontColumn adjusts one column's font. DruY, DruT and DruTY turn values into
 * semicolon-separated records for Dru; DruY also wraps long values across up to 40 physical lines.
 * When MyImage.autoMin is 0, these print methods only advance yPosR_min by the height the row
 * would take and print nothing. The Param methods fill MyImage.SpoolVariant, and
 * BeginReport/EndReport take the runtime's Report out of FormatReports and put it back around each
 * page-setting change.
 */
using Eden.Src.AlgorRuntime;
using Eden.Src.Algors;
using Eden.Src.Gui;
using Eden.Src.Gui.Dialogs;
using Eden.Src.MyGraphics;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Eden.Src.AlgorEngine
{
    public static partial class MyImageHelper
    {
        /// <summary>
        /// Prints one formatted row whose first argument is the row-format name and whose remaining
        /// arguments are cell values. Returns the index of the last physical line used (0 when
        /// nothing wrapped), or 0 when printing is disabled, the format is unknown, or only
        /// measuring.
        /// </summary>
        public static int DruY(IAlgorRuntime runtime, params string[] item)
        {
            if (runtime.IsDruAlgorDisabled())
                return 0;

            // item[0] is both the format key and the first value in the loop below, so it becomes
            // the second field of every record.
            string format = item[0];
            if (runtime.DisabledDruFormats.Contains(format))
                return 0;

            if (!runtime.MyImage.formatReportR.Rows.TryGetValue(format, out RowFormat rowFormat))
                return 0;

            // Each builder holds one physical line of the row, so a wrapped row has at most 40
            // lines. Each builder begins with the runtime name as its first field.
            int nColumns = 40;
            System.Text.StringBuilder[] sb = new System.Text.StringBuilder[nColumns];
            for (int i = 0; i < nColumns; i++)
                sb[i] = new System.Text.StringBuilder(runtime.AName + ";");

            System.Text.StringBuilder sbElementPrefix = new System.Text.StringBuilder();

            int i0 = 0, lastLineNumber = 0;
            string s = "";
            int return0Pom = 0;
            byte nColumn = 0;
            int lastNeLine = -1;
            System.Text.StringBuilder sbPom0005 = new System.Text.StringBuilder();
            foreach (string itemValue in item)
            {
                // Strips one pair of surrounding double quotes, and only when the value is longer
                // than one character and both ends are quotes.
                sbPom0005.Remove(0, sbPom0005.Length);
                sbPom0005.Append(itemValue);
                if (sbPom0005.Length > 1)
                    if (sbPom0005[sbPom0005.Length - 1].Equals('"'))
                        if (sbPom0005[0].Equals('"'))
                        {
                            sbPom0005.Remove(sbPom0005.Length - 1, 1);
                            sbPom0005.Remove(0, 1);
                        }
                // A semicolon is the field separator in the records, so one inside a value is
                // replaced with ":`".
                s = sbPom0005.ToString().Trim().Replace(";", ":`");

                // Leading underscores set the indent for continuation lines, plus one extra
                // underscore. For example, "__abc" gives the prefix "___", and "abc" gives an
                // empty prefix.
                sbElementPrefix.Remove(0, sbElementPrefix.Length);
                i0 = 0;
                while (i0 < s.Length && s[i0].Equals('_'))
                {
                    i0++;
                    sbElementPrefix.Append('_');
                }
                if (i0 > 0) sbElementPrefix.Append('_');

                int lineNumber = 0;
                // On the first pass the value is the format name, and it is written into all 40
                // lines so that every physical line carries it.
                if (lastNeLine.Equals(-1))
                {
                    for (int i = 0; i < nColumns; i++)
                        sb[i].Append(s + ";");
                }
                else
                {
                    float maskWidth = 0, elementWidth = 0, columnsLeftWidth = 0;
                    // Only columns whose mask contains 'Y' get a measured width. For any other
                    // column both widths stay 0, so the column wraps only on an embedded newline.
                    if (rowFormat.Columns.TryGetValue(nColumn, out ColumnFormat columnFormat))
                        if (columnFormat.Mask[0].Equals('Y') || columnFormat.Mask.Contains("Y"))
                        {
                            maskWidth = (float)runtime.MyImage.MeasureString(columnFormat.Mask, columnFormat.Font).Width;
                            elementWidth = (float)runtime.MyImage.MeasureString(s, columnFormat.Font).Width;

                            // The key is the format's first letter plus the 1-based column number.
                            // For example, format "A01" at column 0 reads ColumnsLeftV["A1"], and
                            // that value caps the mask width.
                            if (runtime.MyImage.ColumnsLeftV.TryGetValue(format[0].ToString() + (nColumn + 1).ToString(), out columnsLeftWidth))
                                if (maskWidth > columnsLeftWidth) maskWidth = columnsLeftWidth;
                        }

                    if (elementWidth > maskWidth || s.Contains("\n"))
                    {
                        string element = s + " ";
                        if (lineNumber > 0) element = sbElementPrefix + element;
                        while (element.TrimEnd().Length > 0)
                        {
                            int wrtTmp = 0;
                            int i;
                            // Only ',', ' ', '.', ';', '-' and newline are break points. wrtTmp
                            // keeps the last break point whose prefix, plus a fixed 10.16
                            // allowance, still fits maskWidth. A newline forces the break there.
                            for (i = 0; i <= element.Length - 1; i++)
                            {
                                if (!element[i].Equals(',') && !element[i].Equals(' ') && !element[i].Equals('.') &&
                                    !element[i].Equals(';') && !element[i].Equals('-') && !element[i].Equals('\n'))
                                    continue;

                                if (element[i].Equals('\n'))
                                {
                                    wrtTmp = i;
                                    break;
                                }

                                if ((float)runtime.MyImage
                                    .MeasureString(element.Substring(0, i + 1), columnFormat.Font).Width + (float)10.16 > maskWidth)
                                    break;
                                wrtTmp = i;
                            }
                            if (lineNumber > lastLineNumber)
                                lastLineNumber = lineNumber;
                            // If no break point fitted, the cut falls at i, the point where
                            // scanning stopped, so that line may be wider than the mask.
                            if (wrtTmp == 0)
                                wrtTmp = i;

                            string ele = element.Substring(0, wrtTmp + 1);

                            // A piece that is only a newline after a semicolon marker is written
                            // as a bare newline cell rather than as its text.
                            if (ele == ":`\n" || ele == ";`\n" || ele == "`\n")
                            {
                                sb[lineNumber].Append("\n;");
                            }
                            else
                                sb[lineNumber].Append(element.Substring(0, wrtTmp + 1) + ";");

                            lineNumber++;

                            // The piece reached the end of the text, which always ends with the
                            // appended space, so this column has no more lines.
                            if (wrtTmp >= element.Length - 1) break;
                            // Later lines of this value start with the underscore prefix computed
                            // above.
                            element = sbElementPrefix + element.Substring(wrtTmp + 1);

                            if (lineNumber == nColumns) break;
                        }
                        // Lines this column did not use get an empty field, so every line has the
                        // same number of fields per column.
                        for (int i = lineNumber; i < nColumns; i++)
                            sb[i].Append(";");
                    }
                    else
                    {
                        sb[lineNumber].Append(s + ";");
                        lineNumber++;
                        for (int i = lineNumber; i < nColumns; i++)
                            sb[i].Append(";");
                    }
                    nColumn++;
                }
                lastNeLine++;
            }

            if (runtime.MyImage.autoMin == 0)
            {
                if (!runtime.MyImage.RowsHeightR.TryGetValue(item[0], out float avgRowHeight))
                    avgRowHeight = 0;

                runtime.MyImage.yPosR_min += avgRowHeight * (lastLineNumber + 1);

                int counter_n;
                int neHeightCounter = 0;
                for (int i = 0; i <= lastLineNumber; i++)
                {
                    int pom002 = -1;
                    counter_n = 0;
                    while (true)
                    {
                        pom002 = sb[i].ToString().IndexOf("\n", pom002 + 1);
                        if (pom002 == -1) break;
                        counter_n++;
                    }
                    if (counter_n > neHeightCounter) neHeightCounter = counter_n;
                }

                runtime.MyImage.yPosR_min += (int)(avgRowHeight * neHeightCounter);
                return 0;
            }

            int neCounter0 = 0;
            for (int i = 0; i <= lastLineNumber; i++)
            {
                int pom003 = -1;
                return0Pom = 0;
                while (true)
                {
                    pom003 = sb[i].ToString().IndexOf("\n", pom003 + 1);
                    if (pom003 == -1) break;
                    return0Pom++;
                }
                if (return0Pom > neCounter0) neCounter0 = return0Pom;
            }
            // A single-line row is printed with its own format.
            if (lastLineNumber == 0)
                for (int i = 0; i <= lastLineNumber; i++)
                    Dru(runtime, item[0], sb[i].ToString());
            else
               if (runtime.MyImage.formatReportV.Rows.ContainsKey(item[0].ToUpper()))
            {
                for (int i = 0; i <= lastLineNumber - 1; i++)
                    Dru(runtime, item[0].ToUpper(), sb[i].ToString().Replace(";" + item[0] + ";",
                        ";" + item[0].ToUpper() + ";"));
                Dru(runtime, item[0], sb[lastLineNumber].ToString());
            }
            else
                for (int i = 0; i <= lastLineNumber; i++)
                    Dru(runtime, item[0], sb[i].ToString().Replace("\n", ""));

            return lastLineNumber;
        }

        /// <summary>
        /// Replaces the variant stored under key with a new array holding the given values.
        /// </summary>
        public static void Param(MyImage myImage, string key, params object[] item)
        {
            myImage.SpoolVariant[key] = item.ToArray();
        }

        /// <summary>
        /// Appends values to the variant under key, or creates it. A DateTime at exactly 00 hours
        /// and 00 minutes is stored as its short date string, and seconds are not checked.
        /// </summary>
        public static void ParamAdd(MyImage myImage, string key, params object[] item)
        {
            // This writes back into the caller's params array.
            for (int i = 0; i < item.Count(); i++)
                if (item[i] is DateTime)
                    if (((DateTime)(item[i])).Hour == 0)
                        if (((DateTime)(item[i])).Minute == 0)
                            item[i] = ((DateTime)(item[i])).ToShortDateString();

            if (myImage.SpoolVariant.TryGetValue(key, out object[] itemOld))
            {
                myImage.SpoolVariant[key] = itemOld.Concat(item).ToArray();
                return;
            }
            Param(myImage, key, item);
        }

        /// <summary>
        /// Removing a key that is absent does nothing.
        /// </summary>
        public static void ParamDel(MyImage myImage, string key)
        {
            if (myImage.SpoolVariant.ContainsKey(key))
                myImage.SpoolVariant.Remove(key);
        }

        /// <summary>
        /// Stores a copy of the runtime array variable named tableName under key, replacing any
        /// earlier value.
        /// </summary>
        public static void ParamT(IAlgorRuntime runtime, MyImage myImage, string key, string tableName)
        {
            object[] arrayTable = runtime.GetArrayVariableValue(tableName);
            myImage.SpoolVariant[key] = arrayTable.ToArray();
        }

        /// <summary>
        /// Appends the named array to the existing variant, or falls back to ParamT when the key is
        /// new.
        /// </summary>
        public static void ParamAddT(IAlgorRuntime runtime, MyImage myImage, string key, string tableName)
        {
            if (myImage.SpoolVariant.TryGetValue(key, out object[] item))
            {
                object[] arrayTable = runtime.GetArrayVariableValue(tableName);
                myImage.SpoolVariant[key] = item.Concat(arrayTable).ToArray();
                return;
            }
            ParamT(runtime, myImage, key, tableName);
        }

        /// <summary>
        /// Same as ParamT, with the variant name as the key.
        /// </summary>
        public static void ParamTabl(IAlgorRuntime runtime, MyImage myImage, string nameVariant, string nameTable)
        {
            ParamT(runtime, myImage, nameVariant, nameTable);
        }

        /// <summary>
        /// Same as ParamAddT.
        /// </summary>
        public static void ParamTablAdd(IAlgorRuntime runtime, MyImage myImage, string nameVariant, string nameTable)
        {
            ParamAddT(runtime, myImage, nameVariant, nameTable);
        }

        /// <summary>
        /// Registers a text-box definition under mappingName and replaces any earlier one. The int
        /// arguments are narrowed to short. The class name "TextBox", control code 301 and edit
        /// mode "E" are fixed, and value becomes DefFunPar.
        /// </summary>
        public static void SelTextBox(IAlgorRuntime runtime, string mappingName, string tekst, bool textOnTop,
            int lengthLabel, int paddingBox, int x, int y, int width, int height, int varwiev, string value)
        {
            runtime.cpSelTextBox[mappingName] = new ColumnParams()
            {
                MappingName = mappingName,
                Tekst = tekst,
                TextOnTop = textOnTop,
                LengthLabel = (short)lengthLabel,
                PadingBox = (short)paddingBox,
                X = (short)x,
                Y = (short)y,
                Width = (short)width,
                Height = (short)height,
                VarCtrl = 301,
                VarView = (short)varwiev,
                ClassName = "TextBox",
                GridEdit = "E",
                Enabled = true,
                ReadOnly = false,
                DefFunPar = value,
                Other = ""
            };
        }

        /// <summary>
        /// Queues a line record on the page list. x1 and x2 are column numbers, not coordinates,
        /// and y1 and y2 count rows of format1 and format2 below the current yPosR.
        /// </summary>
        public static void LineDru(MyImage myImage, string aName, string format1 = "", int x1 = 0, int y1 = 0,
          string format2 = "", int x2 = 0, int y2 = 0, int width = 1, int red = 0, int green = 0, int blue = 0)
        {
            float leftMargin = myImage.paperMarg.Left + myImage.docMarg.Left;
            float columnsLeftWidth1 = 0;
            // The column key is the format's first letter plus the column number. For example,
            // "A01" with x1 = 2 reads ColumnsLeftV["A2"], and a missing key gives an offset of 0.
            if (myImage.ColumnsLeftV.ContainsKey(format1[0].ToString() + x1.ToString()))
                columnsLeftWidth1 = myImage.ColumnsLeftV[format1[0].ToString() + x1.ToString()];

            float columnsLeftWidth2 = 0;
            if (myImage.ColumnsLeftV.ContainsKey(format2[0].ToString() + x2.ToString()))
                columnsLeftWidth2 = myImage.ColumnsLeftV[format2[0].ToString() + x2.ToString()];

            float iksy1 = leftMargin + columnsLeftWidth1;
            float iksy2 = leftMargin + columnsLeftWidth2;

            float pY = myImage.yPosR;
            if (!myImage.RowsHeightR.TryGetValue(format1, out float h1)) h1 = 0;
            if (!myImage.RowsHeightR.TryGetValue(format2, out float h2)) h2 = 0;

            // For example, with yPosR = 100, y1 = 2 and a row height of 15, the line starts at
            // 130. A format with no stored height places the point at yPosR.
            float igrek1 = pY + y1 * h1;
            float igrek2 = pY + y2 * h2;

            // The record is "name;LID;x1;y1;x2;y2;width;red;green;blue;". The floats are formatted
            // with the current culture.
            myImage.ListStronaR.Add(string.Format("{0};LID;{1};{2};{3};{4};{5};{6};{7};{8};", aName,
                iksy1, igrek1, iksy2, igrek2, width, red, green, blue));
        }

        /// <summary>
        /// Prints one single-line row, with no wrapping. In the measuring pass it only adds one row
        /// height of the format.
        /// </summary>
        public static void DruT(IAlgorRuntime runtime, string format, object[] tv)
        {
            if (runtime.IsDruAlgorDisabled())
                return;
            if (runtime.DisabledDruFormats.Contains(format))
                return;

            if (runtime.MyImage.autoMin == 0)
            {
                if (!runtime.MyImage.RowsHeightR.TryGetValue(format, out float avgRowHeight))
                    avgRowHeight = 0;

                runtime.MyImage.yPosR_min += avgRowHeight;

                return;
            }

            System.Text.StringBuilder sb0 = new System.Text.StringBuilder();
            System.Text.StringBuilder sbR = new System.Text.StringBuilder(runtime.AName + ";" + format + ";");
            // Null values become empty fields. A null tv gives a record with only the name and
            // format fields.
            if (tv != null)
                foreach (dynamic tVar in tv)
                {
                    sb0.Remove(0, sb0.Length);

                    if (tVar != null)
                        sb0.Append(tVar.ToString());
                    if (sb0.Length > 1)
                        if (sb0[sb0.Length - 1].Equals('"'))
                            if (sb0[0].Equals('"'))
                            {
                                sb0.Remove(sb0.Length - 1, 1);
                                sb0.Remove(0, 1);
                            }

                    // Each value is quote-stripped, trimmed and semicolon-escaped in the same way
                    // as in DruY.
                    sbR.Append(sb0.ToString().Trim().Replace(";", ":`")).Append(";");
                }

            Dru(runtime, format, sbR.ToString());
        }
        /// <summary>
        /// Prepends the format to the values and hands them to DruY, so wrapping applies. The line
        /// count is discarded, and a null tv prints nothing.
        /// </summary>
        public static void DruTY(IAlgorRuntime runtime, string format, object[] tv)
        {
            if (runtime.IsDruAlgorDisabled())
                return;
            if (runtime.DisabledDruFormats.Contains(format))
                return;

            if (tv != null)
            {
                List<object> tvList = new List<object> { format };
                tvList.AddRange(tv);
                DruY(runtime, tvList.ToArray());
            }
        }

        public static void GetReportV(MyImage myImage, string nameReportV)
        {
            myImage.GetReportV(nameReportV);
        }

        /// <summary>
        /// Sets the font of one column of a three-character format.
        /// </summary>
        public static void FontColumn(MyImage myImage, string aName, string format, int column, string fontName, int fontSize, int fontStyle)
        {
            if (format.Length != 3)
            {
                Messages.ShowMessage("FontColumn : Niepoprawna nazwa wiersza formatowanego " + format,
                "Komunikat", MessageBoxButtons.OK);
                return;
            }
            if (!BeginRf(myImage, aName, format, out RowFormat rowFormat)) return;

            // This assumes the column keys run 0..Count-1, as Rtf creates them. A larger index is
            // ignored.
            if (column < rowFormat.Columns.Count)
                rowFormat.Columns[(byte)column].Font = myImage.MyFont(fontName, fontSize, fontStyle);

            EndRf(myImage, aName, format, rowFormat);
        }

        /// <summary>
        /// Sets the measured height to line × j, with j a row height in the same units.
        /// </summary>
        public static void LineMin(IAlgorRuntime runtime, int line, int j)
        {
            if (runtime.IsDruAlgorDisabled())
                return;

            int avgRowHeight = j;
            runtime.MyImage.yPosR_min = line * avgRowHeight;
        }
        /// <summary>
        /// Sets the measured height to line times the stored height of format s, or to 0 when s has
        /// none. The disabled check uses s as given, but the height lookup uses it trimmed.
        /// </summary>
        public static void LineMin(IAlgorRuntime runtime, int line, string s)
        {
            if (runtime.IsDruAlgorDisabled())
                return;
            if (runtime.DisabledDruFormats.Contains(s))
                return;

            if (!runtime.MyImage.RowsHeightR.TryGetValue(s.Trim(), out float avgRowHeight))
                avgRowHeight = 0;
            runtime.MyImage.yPosR_min = line * avgRowHeight;
        }

        /// <summary>
        /// Adds line × j to the measured height.
        /// </summary>
        public static void LineMinAdd(IAlgorRuntime runtime, int line, int j)
        {
            if (runtime.IsDruAlgorDisabled())
                return;

            int avgRowHeight = j;
            runtime.MyImage.yPosR_min += line * avgRowHeight;
        }
        /// <summary>
        /// Adds line rows of format s to the measured height.
        /// </summary>
        public static void LineMinAdd(IAlgorRuntime runtime, int line, string s)
        {
            if (runtime.IsDruAlgorDisabled())
                return;
            if (runtime.DisabledDruFormats.Contains(s))
                return;

            if (!runtime.MyImage.RowsHeightR.TryGetValue(s.Trim(), out float avgRowHeight))
                avgRowHeight = 0;
            runtime.MyImage.yPosR_min += line * avgRowHeight;
        }

        /// <summary>
        /// Starts a new empty part in SpoolPart, but only when b is true.
        /// </summary>
        public static void PartAdd(MyImage myImage, bool b = true)
        {
            if (b) myImage.SpoolPart.Add(new List<int>());
        }

        /// <summary>
        /// Moves this runtime's Report out of FormatReports into formatReportR, or creates a new
        /// one. The entry is removed so that EndReport can Add it back without meeting an existing
        /// key, so each call must be paired with EndReport.
        /// </summary>
        public static void BeginReport(IAlgorRuntime runtime)
        {
            if (runtime.MyImage.FormatReports.TryGetValue(runtime.AName, out runtime.MyImage.formatReportR))
                runtime.MyImage.FormatReports.Remove(runtime.AName);
            else
                runtime.MyImage.formatReportR = new Report(runtime.AName, "Raport z algorytmu");
        }
        public static void EndReport(IAlgorRuntime runtime)
        {
            runtime.MyImage.FormatReports.Add(runtime.AName, runtime.MyImage.formatReportR);
        }

        /// <summary>
        /// Stores the four margins on the report and applies them to the image's document margins.
        /// </summary>
        public static void Margines(IAlgorRuntime runtime, int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            BeginReport(runtime);

            runtime.MyImage.formatReportR.LeftMargin = leftMargin;
            runtime.MyImage.formatReportR.TopMargin = topMargin;
            runtime.MyImage.formatReportR.RightMargin = rightMargin;
            runtime.MyImage.formatReportR.BottomMargin = bottomMargin;
            runtime.MyImage.docReportMarg(leftMargin, topMargin, rightMargin, bottomMargin);
            EndReport(runtime);
        }
        /// <summary>
        /// An argument of 1 sets the report's PageOrientationVertical to false, the printer
        /// orientation value to 2 and the image's PageOrientation to true. Any other value gives
        /// true, 1 and false. The image is reprinted after the report is stored back.
        /// </summary>
        public static void Orientacja(IAlgorRuntime runtime, int pageOrientationVertical)
        {
            BeginReport(runtime);
            runtime.MyImage.formatReportR.PageOrientationVertical = !(pageOrientationVertical == 1);
            runtime.MyPrinter.MyPageOrientation = (PageOrientation)(pageOrientationVertical != 1 ? 1 : 2);
            runtime.MyImage.PageOrientation = pageOrientationVertical == 1;
            EndReport(runtime);
            runtime.MyPrinter.prnImage();
        }

        /// <summary>
        /// Returns 1 when the format's total column width exceeds the paper width or height less
        /// the right or bottom margin. Returns 2 when it fits or the width key is missing. An
        /// unknown format keeps the image's current orientation. The result is applied through
        /// Orientacja.
        /// </summary>
        public static int SetOrientation(IAlgorRuntime runtime, string format)
        {
            int pageOrientationVertical = 2;
            if (runtime.MyImage.formatReportV.Rows.TryGetValue(format, out RowFormat rowFormat))
            {
                // The key is the format's first letter plus the column count. For example, a
                // 5-column "A01" reads ColumnsLeftV["A5"], the left edge after the last column.
                if (runtime.MyImage.ColumnsLeftV.TryGetValue(format[0].ToString() + rowFormat.Columns.Count.ToString(), out float width))
                {
                    float wp = runtime.MyImage.PaperWidth - runtime.MyImage.paperMarg.Right;
                    float hp = runtime.MyImage.PaperHeight - runtime.MyImage.paperMarg.Bottom;
                    if (width > wp || width > hp)
                        pageOrientationVertical = 1;
                }
            }
            else pageOrientationVertical = runtime.MyImage.PageOrientation ? 1 : 2;

            Orientacja(runtime, pageOrientationVertical);
            return pageOrientationVertical;
        }

        /// <summary>
        /// Stores the distance between two column edges, plus y, as the width of column format1,
        /// then rebuilds ColumnsLeftV. For example, ColumnsLeftV["A3"] = 100, ["A5"] = 250 and y =
        /// 10 give ColumnsLeftX["A3"] = 160.
        /// </summary>
        public static void ColumnLeft(MyImage myImage, string format1, string format2, int y = 0)
        {
            string strColumn = format1.Substring(1);
            // Returns without changes unless the part after the first character is an integer.
            if (!int.TryParse(strColumn, out int rowColumn)) return;

            float width = (float)(myImage.ColumnsLeftV[format2] - myImage.ColumnsLeftV[format1]);
            if (myImage.ColumnsLeftX.ContainsKey(format1))
                myImage.ColumnsLeftX[format1] = width + y;
            else
                myImage.ColumnsLeftX.Add(format1, width + y);

            myImage.createColumnsLeftV();
        }

        /// <summary>
        /// Replaces the columns of a three-character format using a spec such as "|1XXX!3YY|". Each
        /// token between '|' or '!' is an alignment digit followed by the mask. '|' draws a
        /// separator and '!' does not.
        /// </summary>
        public static void Rtf(MyImage myImage, string aName, string format, string iksy)
        {
            if (format.Length != 3)
            {
                Messages.ShowMessage("Rtf : Niepoprawna nazwa wiersza formatowanego " + format,
                "Komunikat", MessageBoxButtons.OK);
                return;
            }
            if (iksy.Length == 0)
            {
                Messages.ShowMessage("Rtf : brak pól " + format,
                                    "Komunikat", MessageBoxButtons.OK);
                return;
            }

            BeginRf(myImage, aName, format, out RowFormat rowFormat);
            Dictionary<byte, ColumnFormat> nowyRow = new Dictionary<byte, ColumnFormat>();
            ColumnFormat cf;
            byte r = 0;
            char zr = '^';
            int len = 0;
            int indeks = 0;
            // Both delimiters become '^' for splitting, and the original iksy is still read to
            // tell them apart.
            string[] iksyTok = iksy.Replace('|', zr).Replace('!', zr).Split(new char[] { zr });
            foreach (string iksyToken in iksyTok)
            {
                len = iksyToken.Length;
                if (len > 0)
                {
                    cf = new ColumnFormat
                    {
                        Mask = iksyToken.Substring(1)
                    };
                    // indeks moves to the delimiter after this token, which assumes the spec
                    // starts with a delimiter. In "|1XXX!3YY|" the first token ends at '!' (index
                    // 5), so Separator is false, and the second ends at '|' (index 9), so
                    // Separator is true.
                    indeks += len + 1;
                    cf.Separator = iksy[indeks].Equals('|');
                    // Digits 1–9 map to top, middle and bottom rows of left, center and right.
                    // Anything else, including a non-digit, gives NotSet.
                    int.TryParse(iksyToken.Substring(0, 1), out int align);
                    switch (align)
                    {
                        case 1: cf.Alignment = DataGridViewContentAlignment.TopLeft; break;
                        case 2: cf.Alignment = DataGridViewContentAlignment.TopCenter; break;
                        case 3: cf.Alignment = DataGridViewContentAlignment.TopRight; break;
                        case 4: cf.Alignment = DataGridViewContentAlignment.MiddleLeft; break;
                        case 5: cf.Alignment = DataGridViewContentAlignment.MiddleCenter; break;
                        case 6: cf.Alignment = DataGridViewContentAlignment.MiddleRight; break;
                        case 7: cf.Alignment = DataGridViewContentAlignment.BottomLeft; break;
                        case 8: cf.Alignment = DataGridViewContentAlignment.BottomCenter; break;
                        case 9: cf.Alignment = DataGridViewContentAlignment.BottomRight; break;
                        default: cf.Alignment = DataGridViewContentAlignment.NotSet; break;
                    }
                    cf.BackgroundColor = Color.White;
                    cf.Color = Color.Black;
                    cf.ColorValueBelowZero = Color.Black;
                    cf.Font = new Font("Verdana", 10F, FontStyle.Regular);
                    cf.Angle = 0;

                    nowyRow.Add(r, cf);
                    r++;
                }
            }

            // A leading '|' puts a separator before the first column.
            rowFormat.SeparatorBeforeFirstColumn = iksy[0].Equals('|');
            rowFormat.Columns = nowyRow;
            rowFormat.Color = Color.Black;
            rowFormat.Font = new Font("Verdana", 10F, FontStyle.Regular);
            rowFormat.RowBorder = RowBorder.Brak;
            rowFormat.EjectNewPageAfter = false;
            rowFormat.RowIdent = 0;
            rowFormat.TopPadding = 1;
            rowFormat.BottomPadding = 1;

            // The top and bottom borders run from column 0 to r, the number of columns created.
            rowFormat.TopBorder = new BorderParams();
            rowFormat.TopBorder.BorderFromColumn = 0;
            rowFormat.TopBorder.BorderToColumn = r;
            rowFormat.TopBorder.BorderHeight = 1;
            rowFormat.TopBorder.Color = Color.Black;
            rowFormat.TopBorder.RowPadding = 1;

            rowFormat.BottomBorder = new BorderParams();
            rowFormat.BottomBorder.BorderFromColumn = 0;
            rowFormat.BottomBorder.BorderToColumn = r;
            rowFormat.BottomBorder.BorderHeight = 1;
            rowFormat.BottomBorder.Color = Color.Black;
            rowFormat.BottomBorder.RowPadding = 1;

            EndRf(myImage, aName, format, rowFormat);
        }
    }
}
