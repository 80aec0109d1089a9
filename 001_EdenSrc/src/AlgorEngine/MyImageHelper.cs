/*
 * Turns drawing and line-move calls from an algorithm runtime into semicolon-separated records on
 * the runtime's page list, and keeps track of the vertical position. Draw measures STR text and
 * stores its size in runtime variables, then serializes its items: RTF records go to RtfAutoStrony
 * and all others to ListStronaR. When MyImage.autoMin is 0, the methods only add height to
 * yPosR_min and emit no records. Every record starts with runtime.AName.
 */
using Eden.Src.AlgorRuntime;
using System;
using System.Text;
using System.Drawing;



namespace Eden.Src.AlgorEngine
{
    public static partial class MyImageHelper
    {
        public static void Draw(IAlgorRuntime runtime, decimal xMaxDraw, decimal yMaxDraw, params object[] item)
        {
          
            // Zamiana ciągu sterowania
            for (int i = 0; i < item.Length; i++)
            {
                // The two characters backslash and n are replaced by a real newline, and null
                // items are skipped in this step.
                if (item[i] != null && item[i].ToString().Contains(@"\n"))
                {
                    item[i] = item[i].ToString().Replace(@"\n", "\n");
                }
            }

            // For STR, item[1] is the text, item[2] the font family, item[3] the size and item[4]
            // the FontStyle.
            if (item[0].ToString() == "STR")
            {
                // Automatyczne przeliczanie tekstu w komórce
                if (item[1] == null || string.IsNullOrEmpty(item[1].ToString()) || item[1].ToString() == "NULL")
                {
                    // Text that is empty or "NULL" resets the measured size to 0, and no record is
                    // produced.
                    runtime.DodajZmienna("xDraw", 0);
                    runtime.DodajZmienna("yDraw", 0);
                    return;
                }

                // Pomiar wysokości aktualnego napisu i sumowanie z zmienna Globalna
                string aFam = (string)item[2];
                // The cast through dynamic converts any boxed numeric size to float at runtime.
                Font aF = new Font(aFam, (float)(dynamic)item[3], (FontStyle)item[4]);
                  // Trailing whitespace is trimmed so it does not widen the measured size.
                  SizeF siz = runtime.MyImage.MeasureString(item[1].ToString().TrimEnd(), aF);   
                aF.Dispose();
                decimal wdd = Convert.ToDecimal(siz.Width);
                decimal hdd = Convert.ToDecimal(siz.Height);
                runtime.DodajZmienna("xDraw", wdd);
                runtime.DodajZmienna("yDraw", hdd);
                // The maxima keep the larger value: a caller's xMaxDraw of 120 with a measured
                // width of 150 stores 150.
                runtime.DodajZmienna("xMaxDraw", Math.Max(xMaxDraw, wdd));
                runtime.DodajZmienna("yMaxDraw", Math.Max(yMaxDraw, hdd));
                // With autoMin 0, an STR call only measures.
                if (runtime.MyImage.autoMin == 0) return;
            }

            // Akumulowanie przeliczonych formatek
            StringBuilder strb = new StringBuilder(runtime.AName + ";");
            foreach (var its in item)
            {
                // Escaping keeps the fields separable: "a;b" becomes "a:`b;", and a double quote
                // becomes two single quotes.
                strb.Append(its.ToString().Replace(";", ":`").Replace("\"", "''") + ";");
            }

            // RTF records are padded to ten fields, so 8 items get "0;0;" and 9 items get "0;".
            if (item[0].ToString() == "RTF")
            {
                // wypełnij do 8
                if (item.Length == 8) strb.Append("0;0;"); else if (item.Length == 9) strb.Append("0;");
                // Cutting at the first ';' drops the AName prefix, because the name is passed to
                // RtfAutoStrony separately.
                int gg = strb.ToString().IndexOf(';');
                
                RtfAutoStrony(runtime,runtime.AName, new StringBuilder( strb.ToString().Substring(gg + 1)));
            }
            else runtime.MyImage.ListStronaR.Add(strb.ToString());
        }
        public static void LineMove(IAlgorRuntime runtime,object count, object heightOrFormat)
        {
            int lineCount = 0;

            // A count that is not an integer moves zero lines.
            if (int.TryParse(count.ToString().Trim(), out lineCount) == false) lineCount = 0; // CyP

            float height;
            // heightOrFormat is either a height or a format name; a disabled format name moves
            // nothing, an unknown one gives height 0.
            if (float.TryParse(heightOrFormat.ToString().Trim(), out height) == false)
            {
                if (runtime.DisabledDruFormats.Contains(heightOrFormat.ToString())) return;
                if (runtime.MyImage.RowsHeightR.TryGetValue(heightOrFormat.ToString().Trim(), out height) == false) height = 0; // RuHi

            }
            if (runtime.MyImage.autoMin == 0)
            {
                runtime.MyImage.yPosR_min += lineCount * height;
                return;
            }

            runtime.MyImage.nLiniaR += lineCount; // NrZn (liczba linii)
            runtime.MyImage.yPosR += lineCount * height; // yPoz (pozycja Y)
            // yPosR_min is reduced only while it is positive, so it can go negative: 10 minus 2
            // lines of 8 gives -6.
            if (runtime.MyImage.yPosR_min > 0) runtime.MyImage.yPosR_min -= lineCount * height;// yPo_min
            // In footer mode the position advances, but no spacer record is added.
            if (runtime.CtrlFooter) return; // flag5
            
            // For example, 3 lines of height 12.5 produce the record "AName;EMP;37.5;".
            float heightFromNrZn = lineCount * height;
            // emulacja z exe.MyImage1.EMPTY(lineCount * height);
            runtime.MyImage.ListStronaR.Add($"{runtime.AName};EMP;{heightFromNrZn};");
        }

        /// <summary>
        /// item[0] is the format name, and the items that follow become the record's fields.
        /// </summary>
        public static void DruP(IAlgorRuntime runtime,params string[] item)
        {
            // Cięcie ciągu sterowania

            String formatName = item[0];

            if (runtime.MyImage.autoMin == 0)
            {
                // NULL Builder / niemożliwe aby było null!
                StringBuilder strb0 = new StringBuilder(runtime.AName).Append(";");
                foreach (var items in item)
                {
                    //pEmpty
                    strb0.AppendFormat("{0};",string.IsNullOrEmpty(items)? string.Empty : items.Trim());
                }

                // An unknown format adds a height of 0.
                if (!runtime.MyImage.RowsHeightR.TryGetValue(formatName,out float height)) height=0;

                // dodanie do wysokości już wyliczonej
                runtime.MyImage.yPosR_min += height;
                return;
            }
            // Akumulowanie przeliczonych formatek
            StringBuilder strb = new StringBuilder(runtime.AName).Append(";");
            foreach (var items in item)
            {
                // Null or empty items become empty fields, and ';' is escaped before the value is
                // trimmed.
                strb.AppendFormat("{0};",
                    string.IsNullOrEmpty(items) ? string.Empty : items.Replace(";", ":`").Trim());
            }
            MyImageHelper.Dru(runtime,formatName, strb.ToString());

        }
    }
}
