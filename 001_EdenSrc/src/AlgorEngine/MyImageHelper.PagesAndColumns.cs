/*
 * Builds report pages as lists of semicolon-separated records and replays them for display or PDF
 * output. NowaStronaF closes the current page with a spacer record and the footer. NowaStrona then
 * stores the finished list in the Spooler under its page number, starts a fresh list and runs the
 * header. PageView looks up the page numbered nrStronyV, reloads the report format whenever a
 * record's name changes, and hands each record to a drawing routine chosen by its tag. FormatDot,
 * LengthMax and PosColumn read spooled records, fonts and column offsets to size decimal masks,
 * text widths and x positions, and DruSel sends the selection-parameter table row by row through a
 * caller-supplied callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Controls;
using Eden.Src.MyGraphics;
using Eden.Src.Utils;
using Syncfusion.Pdf.Grid;
using Syncfusion.Pdf.Graphics;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// MyImage page handling used by the algorithm runtime.
    /// </summary>
    public static partial class MyImageHelper
    {
        // ═════════════════════════════════════════════════════════════════════
        //  NowaStronaF (no-args), NowaStrona (bool)
        // ═════════════════════════════════════════════════════════════════════
        public static void NowaStronaF(IAlgorRuntime runtime)
        {
            // The footer is drawn only when a footer height is set and CurrentFooter is clear. If
            // NowaStronaF is reached again while the footer is running, it skips straight to
            // NowaStrona without drawing the footer a second time.
            if (runtime.HeightFooter > 0 && !runtime.CurrentFooter)
            {
                runtime.CurrentFooter = true;
                // draw foot
                var height = runtime.MyImage.yBottom - runtime.MyImage.yPosR - runtime.HeightFooter + 5;
                // The EMP record holds the gap from the current position down to the top of the
                // footer, plus 5. For example, yBottom 1000, yPosR 700 and HeightFooter 50 give
                // "name;EMP;255;", which PageView later passes to empRaport.
                runtime.MyImage.ListStronaR.Add(string.Format("{0};EMP;{1};", runtime.AName, height));
                // The footer then starts a fixed HeightFooter above the bottom edge (950 in the
                // example), however full the page body was.
                runtime.MyImage.yPosR = runtime.MyImage.yBottom - runtime.HeightFooter;
                runtime.MyImage.yPosR_min = 0;
                // Runs while the old page is still the open one, before NowaStrona stores it and
                // starts the next.
                runtime.RunFooter();
                // restore footer mode
                runtime.CurrentFooter = false;
            }
            // draw next page
            NowaStrona(runtime);
        }

        /// <summary>
        /// Conditional page break: with b false nothing happens at all.
        /// </summary>
        public static void NowaStrona(IAlgorRuntime runtime, bool b)
        {
            if (b)
            {
                // The break is skipped only on page 1 while yPosR still equals HeightHeader; on
                // any later page it always breaks. The float comparison uses float.Epsilon instead
                // of ==.
                if (Math.Abs(runtime.HeightHeader - runtime.MyImage.yPosR) > float.Epsilon || runtime.MyImage.nrStronyR != 1)
                    NowaStrona(runtime);
            }
        }

        // ═════════════════════════════════════════════════════════════════════
        //  NowaStrona() — the core one
        // ═════════════════════════════════════════════════════════════════════
        public static void NowaStrona(IAlgorRuntime runtime)
        {
            // Save current page as finished
            try {
                // The Spooler is keyed by page number. Any exception thrown by Add is swallowed,
                // so paging continues.
                runtime.MyImage.Spooler.Add(runtime.MyImage.nrStronyR, runtime.MyImage.ListStronaR);
            } catch (Exception) {
            }

            // The last SpoolPart entry collects the numbers of the pages finished while it is the
            // last one.
            if (runtime.MyImage.SpoolPart.Count > 0)
                runtime.MyImage.SpoolPart[(runtime.MyImage.SpoolPart.Count - 1)].Add(runtime.MyImage.nrStronyR);

            // Once page 1 is stored, the viewer is pointed at it. With an owner window, it is also
            // shown at once while later pages are still being built.
            if (runtime.MyImage.nrStronyR == 1)
            {
                runtime.MyImage.nrStronyV = 1;
                if (runtime.Owner != null)
                {
                    // Při zobrazování ukaž první stránku       
                    runtime.MyImage.createColumnsLeftV();
                    runtime.MyPrinter.myPBox_View();
                }
            }
            // Pumps pending window messages between pages so the view and status strip stay
            // responsive during a long run.
            Application.DoEvents();

            // When execution has stopped or been aborted, the page just stored stays the last one:
            // the counter is not advanced and no header is run.
            if (!runtime.FAlgExec || runtime.RunAbort)
                return;

            // The page counter is advanced only here, after the previous page has been stored
            // under its old number.
            runtime.MyImage.nrStronyR = runtime.MyImage.nrStronyR + 1;
            // A new list is created for the next page instead of clearing the one just passed to
            // the Spooler.
            runtime.MyImage.ListStronaR = new List<string>();
            runtime.MyImage.yPosR_min = 0;
            runtime.MyImage.nowaStrona = false;
            runtime.MyImage.nLiniaR = 0;
            // Position state is reset before RunHeader, so the header starts at yTop on an empty
            // page.
            runtime.MyImage.yPosR = runtime.MyImage.yTop;
            runtime.RunHeader();

            // The status strip is updated only when the printer control sits inside a form. The
            // STATUSSTRIP control is looked up three parent levels up.
            if (runtime.MyPrinter.Parent != null)
            {
                MyStatusStrip myStatus = (MyStatusStrip)runtime.MyPrinter.Parent.Parent.Parent.Controls["STATUSSTRIP"];
                myStatus.ProgressBar.Value = runtime.Progress;
                // Shows the page number, progress percent and available memory.
                myStatus.CustomText.Text = string.Format("Strona {0}     {1} %    {2} MB",
                  runtime.MyImage.nrStronyR, runtime.Progress, OsInfoHelper.MemoryAvailable());
            }
        }

        // ═════════════════════════════════════════════════════════════════════
        //  PageView (WinForms), PageView (PDF)
        // ═════════════════════════════════════════════════════════════════════
        public static void PageView(IAlgorRuntime runtime)
        {
            // Nothing can be shown without an image or before page 1 has been spooled; NowaStrona
            // sets nrStronyV to 1.
            if (runtime.MyImage == null) return;
            if (runtime.MyImage.nrStronyV == 0) return;
            // The looked-up list is written straight into ListStronaV, which is the list replayed
            // below.
            if (runtime.MyImage.Spooler.TryGetValue(runtime.MyImage.nrStronyV, out runtime.MyImage.ListStronaV))
            {
              runtime.MyImage.yPosV = runtime.MyImage.yTop;
            }
            // A page not in the spooler (one still being built) has no lines to replay: the failed
            // lookup left ListStronaV null.
            else return;
              // The drawing line counter restarts for each page replayed.
              runtime.MyImage.nLiniaV = 0;
              // SLK is indexed by page number, and each entry by line index. strona_SLK 0 turns
              // per-line marking off when SLK is empty.
              if (runtime.MyImage.SLK.Count > 0)
                runtime.MyImage.strona_SLK = runtime.MyImage.nrStronyV;
              else
                runtime.MyImage.strona_SLK = 0;
              // linia_SLK stays -1 unless the record being drawn is a line listed in SLK for this
              // page.
              runtime.MyImage.linia_SLK = -1;
              int j;
              string name;
              int i;      
              int linia = -1;              
              foreach (string s in runtime.MyImage.ListStronaV)
              {
                    // linia counts every record of the page, including those without a name, so it
                    // equals the record's index in the list. For example, on the third record
                    // linia is 2, and linia_SLK becomes 2 only if SLK[page] has key 2.
                    if (runtime.MyImage.strona_SLK > 0)
                    {
                        linia++;
                        if (runtime.MyImage.SLK[runtime.MyImage.strona_SLK].ContainsKey(linia))
                        {
                            runtime.MyImage.linia_SLK = linia;
                        }
                        else
                        {
                            runtime.MyImage.linia_SLK = -1;
                        }
                    }
                    // Records look like "name;TAG;fields;". A record with no ';', or one starting
                    // with ';', is skipped.
                    j = s.IndexOf(';');
                    if (j > 0)
                    {
                        name = s.Substring(0, j);
                        // GetReportV is called only when the name differs from the previous
                        // record's, so a run of records from one report loads its format once.
                        // NameReportV also keeps its value between calls.
                        if (runtime.NameReportV != name)
                        {
                            runtime.NameReportV = name;
                            runtime.MyImage.GetReportV(name);
                        }
                        i = s.IndexOf(';', j + 1);

                        // The tag is the text between the first and second ';'. For example,
                        // "Rep;EMP;255;" gives j 3, i 7 and tag "EMP", and empRaport receives
                        // "EMP;255;".
                        switch (s.Substring(j + 1, i - j - 1))
                        {
                            // The routines from STR to BAR receive the record without its name,
                            // starting at the tag.
                            case "STR": runtime.MyImage.strRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "NRS": runtime.MyImage.nrsRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "ORG": runtime.MyImage.orgRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "LIN": runtime.MyImage.linRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "LID": runtime.MyImage.lidRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "REC": runtime.MyImage.recRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "BOX": runtime.MyImage.boxRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "BOY": runtime.MyImage.boyRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "EMP": runtime.MyImage.empRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "COL": runtime.MyImage.colRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "CUR": runtime.MyImage.curRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "CIR": runtime.MyImage.cirRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "RIN": runtime.MyImage.rinRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "PIE": runtime.MyImage.pieRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "EMF": runtime.MyImage.emfRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "RTF": runtime.MyImage.rtfRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            case "BAR": runtime.MyImage.barRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                            // DIAG, TEXT, LINK, LINE and ROMB receive the whole record, name
                            // included. LINE shares textRaport and ROMB shares linkRaport.
                            case "DIAG": runtime.MyImage.diagRaport(s); break;
                            case "TEXT": runtime.MyImage.textRaport(s); break;
                            case "LINK": runtime.MyImage.linkRaport(s); break;
                            case "LINE": runtime.MyImage.textRaport(s); break;
                            case "ROMB": runtime.MyImage.linkRaport(s); break;
										// Any other tag is taken as a format row key, such as the
										// x01 to x04 rows that DruSel writes, and is drawn by
										// linesRaport.
										default: runtime.MyImage.linesRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                        }
                    }

              }
        }

        /// <summary>
        /// Same replay as the WinForms PageView, except that EMF and RTF records go to the G
        /// routines with the given PdfGraphics when IsPdf is set.
        /// </summary>
        public static void PageView(IAlgorRuntime runtime, PdfGraphics myGraphi)
        {
            if (runtime.MyImage == null) return;
            if (runtime.MyImage.nrStronyV == 0) return;
            if (runtime.MyImage.Spooler.TryGetValue(runtime.MyImage.nrStronyV, out runtime.MyImage.ListStronaV))
            {
              runtime.MyImage.yPosV = runtime.MyImage.yTop;
            }
            else return;
              runtime.MyImage.nLiniaV = 0;
              if (runtime.MyImage.SLK.Count > 0)
                runtime.MyImage.strona_SLK = runtime.MyImage.nrStronyV;
              else
                runtime.MyImage.strona_SLK = 0;
              runtime.MyImage.linia_SLK = -1;
              int j;
              string name;
              int i;              
              int linia = -1;
              foreach (string s in runtime.MyImage.ListStronaV)
              {
                    j = s.IndexOf(';');
                    if (runtime.MyImage.strona_SLK > 0)
                    {
                        linia++;
                        if (runtime.MyImage.SLK[runtime.MyImage.strona_SLK].ContainsKey(linia))
                        {
                            runtime.MyImage.linia_SLK = linia;                            
                        }
                        else
                        {                              
                            runtime.MyImage.linia_SLK = -1;
                        }
                    }
                    if (j > 0)
                    {
                        name = s.Substring(0, j);
                        if (runtime.NameReportV != name)
                        {
                            runtime.NameReportV = name;
                            runtime.MyImage.GetReportV(name);
                        }
                        i = s.IndexOf(';', j + 1);

                        switch (s.Substring(j + 1, i - j - 1))
                        {
                          case "STR": runtime.MyImage.strRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          case "NRS": runtime.MyImage.nrsRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          case "ORG": runtime.MyImage.orgRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          case "LIN": runtime.MyImage.linRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          case "LID": runtime.MyImage.lidRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          case "REC": runtime.MyImage.recRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          case "BOX": runtime.MyImage.boxRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          case "BOY": runtime.MyImage.boyRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          case "EMP": runtime.MyImage.empRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          case "COL": runtime.MyImage.colRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          case "CUR": runtime.MyImage.curRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          case "CIR": runtime.MyImage.cirRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          case "RIN": runtime.MyImage.rinRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          case "PIE": runtime.MyImage.pieRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          // With IsPdf false, EMF and RTF fall back to the same routines as the
                          // WinForms overload.
                          case "EMF": if (runtime.MyImage.IsPdf) runtime.MyImage.emfRaportG(new System.Text.StringBuilder(s.Substring(j + 1)), myGraphi); else runtime.MyImage.emfRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;                          
                          case "RTF": if (runtime.MyImage.IsPdf) runtime.MyImage.rtfRaportG(new System.Text.StringBuilder(s.Substring(j + 1)), myGraphi); else runtime.MyImage.rtfRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          case "BAR": runtime.MyImage.barRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                          case "DIAG": runtime.MyImage.diagRaport(s); break;
                          case "TEXT": runtime.MyImage.textRaport(s); break;
                          case "LINK": runtime.MyImage.linkRaport(s); break;
                          case "LINE": runtime.MyImage.textRaport(s); break;
                          case "ROMB": runtime.MyImage.linkRaport(s); break;
					                default: runtime.MyImage.linesRaport(new System.Text.StringBuilder(s.Substring(j + 1))); break;
                        }
                    }

              }
        }

        // ═════════════════════════════════════════════════════════════════════
        //  LineMoveAwans — with myImage extracted
        // ═════════════════════════════════════════════════════════════════════
        public static void LineMoveAwans(MyImage myImage, params object[] values)
        {
            // Stores the arguments as given, as one array; nothing is drawn here.
            myImage.yPosR_awans = values;
        }

        // ═════════════════════════════════════════════════════════════════════
        //  DruSel — MyImage/MyPrinter/druCallBack as params
        // ═════════════════════════════════════════════════════════════════════
        public static void DruSel(MyImage myImage, MyPrinter myPrinter, IAlgorRuntime runtime,
            Action<string, string> druCallBack)
        {
            // Nothing is printed when there are no selection entries.
            if (myPrinter.TabelkaSelekcji != null && myPrinter.TabelkaSelekcji.Count > 0)
            {
                // All five rows x00 to x04 must exist in formatReportR, or nothing is printed.
                // Each lookup overwrites rf, so after success rf holds row x04.
                if (!myImage.formatReportR.Rows.TryGetValue("x00", out myImage.rf)) return;
                if (!myImage.formatReportR.Rows.TryGetValue("x01", out myImage.rf)) return;
                if (!myImage.formatReportR.Rows.TryGetValue("x02", out myImage.rf)) return;
                if (!myImage.formatReportR.Rows.TryGetValue("x03", out myImage.rf)) return;
                if (!myImage.formatReportR.Rows.TryGetValue("x04", out myImage.rf)) return;
                string w = "x01";
                System.Text.StringBuilder s = new System.Text.StringBuilder();

                // Heading row, sent with w "x01".
                s.Append(runtime.AName).Append(";x01;Parametry raportu;O;Wartość;");

                druCallBack(w, s.ToString());
                foreach (List<dynamic> l in myPrinter.TabelkaSelekcji)
                {
                    string label = l[1].ToString();
                    // An entry is hidden when its upper-cased label contains UKRYJ and its
                    // operator in l[2] is "=". It is also hidden when its label contains one of
                    // the two fixed texts, which are matched case-sensitively.
                    if ((label.ToUpper().Contains("UKRYJ") && l[2].ToString() == "=") || label.Contains("Drukować BZ z korektą stron T") || label.Contains("Drukować BO z korektą stron T"))
                    {
                        continue;
                    }

                    // The builder is reused: it is cleared, then refilled for this entry.
                    s.Remove(0, s.Length);
                    s.Append(runtime.AName).Append(";");
                    int i = 0;
                    // An entry whose l[3] prints as an empty string produces no row.
                    if (l[3].ToString() != "")
                    {
                        // i and k move together. Entry fields 0 to 3 become the row: field 0 picks
                        // the format row, and fields 1 to 3 are copied as text.
                        for (int k = 0; k <= 3; i++, k++)
                        {                            
                            string p = l[k].ToString();
                            
                            if (i == 0)
                            {
                                // Kind "6" uses row x03; any other kind uses row x02.
                                if (p == "6")
                                {
                                    w = "x03";
                                }
                                else
                                {
                                    w = "x02";
                                }                                
                                s.Append(w).Append(";");
                            }
                            else
                            {
                                // Booleans print as Tak or Nie, and "00:00:00" is cut out of other
                                // values. For example, ["2","Aktywny","=",true] gives
                                // "name;x02;Aktywny;=;Tak;".
                                switch (p)
                                {
                                    case "True":
                                        s.Append("Tak;");
                                        break;
                                    case "False":
                                        s.Append("Nie;");
                                        break;
                                    default:
                                        s.Append(p.Replace("00:00:00", "")).Append(";");
                                        break;
                                }
                            }
                        }       
                        druCallBack(w, s.ToString());
                    }                    
                }
                // The closing row x04 carries only the name and row key, and sits between LineMove
                // calls with -1 and 1.
                w = "x04";
                LineMove(runtime, -1, w);

                s.Remove(0, s.Length);
                s.Append(runtime.AName).Append(";").Append(w).Append(";");
                druCallBack(w, s.ToString());
                LineMove(runtime, 1, w);
            }
        }

        // ═════════════════════════════════════════════════════════════════════
        //  FormatDot(int,int)
        // ═════════════════════════════════════════════════════════════════════
        public static int FormatDot(MyImage myImage, string formats, int kolumna, int poKropce = -2)
        {
            // Finds the largest count of significant decimals in column kolumna of records whose
            // tag matches one of the '|'-separated formats. It scans all spooled pages and the
            // page being built, then narrows the matching masks in formatReportV to that count.
            string s;
            // wMax -1 means no matching value has been seen; 0 means only values without decimals
            // were seen.
            int wMax = -1;

            string[] forms = formats.Split('|');

            foreach (string format in forms)
            {
                if (myImage.Spooler.Count > 0)
                {
                    // Pages are read by key 1 to Spooler.Count, and a missing key is skipped by
                    // TryGetValue.
                    for (int i = 1; i <= myImage.Spooler.Count; i++)
                    {
                        List<string> lista;
                        if (myImage.Spooler.TryGetValue(i, out lista))
                        {
                            foreach (string ss in lista)
                            {
                                // Field 1 is the tag, compared case-insensitively. Column kolumna
                                // sits at field kolumna+2, after the name and the tag.
                                if (ss.Split(';')[1].ToUpper() == format.ToUpper())
                                {
                                    if (ss.Split(';').Length > kolumna + 2)
                                    {
                                        s = ss.Split(';')[kolumna + 2];

                                        // A dot at index 0 is treated like no dot, so it counts as
                                        // 0 decimals.
                                        int kropka = s.IndexOf('.');
                                        if (kropka == -1) kropka = 0;
                                        if (kropka > 0)
                                        {
                                            // s.Length - kropka is the decimal count plus one;
                                            // with the default poKropce of -2, every value with a
                                            // dot passes.
                                            if (s.Length - kropka > poKropce)
                                            {
                                                // k starts at the count of characters after the dot
                                                // and drops by one for each trailing character
                                                // outside 1 to 9. For example, "12.500" gives l 6,
                                                // ko 2 and k 3, and its two trailing zeros bring k
                                                // down to 1.
                                                int l, ko, k;
                                                l = s.Length;
                                                ko = kropka;
                                                k = l - ko - 1;
                                                for (int j = l - 1; j > ko; j--)
                                                {
                                                    if (s[j] > '0' && s[j] <= '9')
                                                        break;
                                                    k--;
                                                }
                                                if (k > wMax)
                                                    wMax = k;
                                            }
                                        }
                                        else if (wMax < 0)
                                            wMax = 0;
                                    }
                                }
                            }
                        }
                    }
                }
                // Same scan for the page still being built, which NowaStrona has not yet added to
                // the Spooler.
                if (myImage.ListStronaR.Count > 0)
                {
                    foreach (string ss in myImage.ListStronaR)
                    {
                        if (ss.Split(';')[1].ToUpper() == format.ToUpper())
                        {
                            if (ss.Split(';').Length > kolumna + 2)
                            {
                                s = ss.Split(';')[kolumna + 2];

                                int kropka = s.IndexOf('.');
                                if (kropka == -1) kropka = 0;
                                if (kropka > 0)
                                {
                                    if (s.Length - kropka > poKropce)
                                    {
                                        int l, ko, k;
                                        l = s.Length;
                                        ko = kropka;
                                        k = l - ko - 1;
                                        for (int j = l - 1; j > ko; j--)
                                        {
                                            if (s[j] > '0' && s[j] <= '9')
                                                break;
                                            k--;
                                        }
                                        if (k > wMax)
                                            wMax = k;
                                    }
                                }
                                else if (wMax < 0)
                                    wMax = 0;
                            }
                        }
                    }
                }
            }

            // The data can only raise poKropce, never lower it; e.g. poKropce 0 and wMax 1 give 1.
            if (wMax != -1)
            {
                poKropce = Math.Max(poKropce, wMax);
            }

            // -2 here means neither the caller nor the data gave a count, so no mask is touched
            // and -2 is returned.
            if (poKropce != -2)
            {
                foreach (string form in forms)
                {
                    // Both the format as given and its upper-case form are checked. For a format
                    // that is already upper-case, the same row is simply checked twice with no
                    // further change.
                    if (myImage.formatReportV.Rows.ContainsKey(form))
                    {
                        if (myImage.formatReportV.Rows[form].Columns.ContainsKey((byte)kolumna))
                        {
                            if (myImage.formatReportV.Rows[form].Columns[(byte)kolumna].Mask.IndexOf('.') >= 0)
                            {
                                // Masks are only shortened, never widened. For example, mask
                                // "#,##0.0000" (dot at 5, 4 decimals) with poKropce 1 becomes
                                // "#,##0.0" through Remove(10 - 4 + 1 = 7).
                                if ((myImage.formatReportV.Rows[form].Columns[(byte)kolumna].Mask).Length - (myImage.formatReportV.Rows[form].Columns[(byte)kolumna].Mask).IndexOf('.') - 1 > poKropce)
                                    myImage.formatReportV.Rows[form].Columns[(byte)kolumna].Mask = myImage.formatReportV.Rows[form].Columns[(byte)kolumna].Mask.Remove((myImage.formatReportV.Rows[form].Columns[(byte)kolumna].Mask).Length - ((myImage.formatReportV.Rows[form].Columns[(byte)kolumna].Mask).Length - (myImage.formatReportV.Rows[form].Columns[(byte)kolumna].Mask).IndexOf('.') - 1) + poKropce);
                            }
                        }
                    }
                    if (myImage.formatReportV.Rows.ContainsKey(form.ToUpper()))
                    {
                        if (myImage.formatReportV.Rows[form.ToUpper()].Columns.ContainsKey((byte)kolumna))
                        {
                            if (myImage.formatReportV.Rows[form.ToUpper()].Columns[(byte)kolumna].Mask.IndexOf('.') >= 0)
                            {
                                if ((myImage.formatReportV.Rows[form.ToUpper()].Columns[(byte)kolumna].Mask).Length - (myImage.formatReportV.Rows[form.ToUpper()].Columns[(byte)kolumna].Mask).IndexOf('.') - 1 > poKropce)
                                    myImage.formatReportV.Rows[form.ToUpper()].Columns[(byte)kolumna].Mask = myImage.formatReportV.Rows[form.ToUpper()].Columns[(byte)kolumna].Mask.Remove((myImage.formatReportV.Rows[form.ToUpper()].Columns[(byte)kolumna].Mask).Length - ((myImage.formatReportV.Rows[form.ToUpper()].Columns[(byte)kolumna].Mask).Length - (myImage.formatReportV.Rows[form.ToUpper()].Columns[(byte)kolumna].Mask).IndexOf('.') - 1) + poKropce);
                            }
                        }
                    }
                }
            }

            // Returns the decimal count applied to the masks, or -2.
            return poKropce;
        }

        // ═════════════════════════════════════════════════════════════════════
        //  LengthMax(formats,fName,fSize,fStyle)
        // ═════════════════════════════════════════════════════════════════════
        public static int LengthMax(MyImage myImage, string formats, string fName, int fSize, int fStyle)
        {
            // Returns the width of the widest '|'-separated text, each measured with trailing
            // spaces trimmed. The font is bold when fStyle is 1 and regular otherwise, and each
            // width is truncated to an int.
            int wMax = 0;
            foreach (string form in formats.Split('|'))
            {
                wMax = Math.Max(wMax, (int)Math.Truncate((myImage.MeasureString(form.TrimEnd(), new Font((fName), fSize, fStyle == 1 ? FontStyle.Bold : FontStyle.Regular))).Width));
            }
            return wMax;
        }

        // ═════════════════════════════════════════════════════════════════════
        //  PosColumn — with myImage extracted
        // ═════════════════════════════════════════════════════════════════════
        public static int PosColumn(MyImage myImage, string format, int x)
        {
            // The left edge is the paper margin plus the document margin plus the column's offset
            // from ColumnsLeftR.
            int p1 = myImage.paperMarg.Left + myImage.docMarg.Left;
            float p2 = 0;
            // The key is the format's first character followed by x. For example, format "x02"
            // with x 3 looks up "x3", and a missing key leaves the offset at 0, so the column sits
            // at the margins.
            if (myImage.ColumnsLeftR.ContainsKey(format[0].ToString() + x.ToString(CultureInfo.InvariantCulture)))
            {
                p2 = myImage.ColumnsLeftR[format[0].ToString() + x.ToString(CultureInfo.InvariantCulture)];
            }

            // The float sum is truncated toward zero.
            return (int)(p1 + p2);
        }        
    }
}
