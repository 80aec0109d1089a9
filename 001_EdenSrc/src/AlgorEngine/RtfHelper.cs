/*
 * Helpers for RTF content built on RichTextBoxEx. They refresh the RTF editor on a panel, turn RTF
 * into plain text, and load RTF from a file or a database row into a MemoryStream stored by name
 * in a MyImage's SpoolStream. Both RtfToSpoolStream overloads load the content into a hidden
 * RichTextBoxEx and save it as RTF into a new MemoryStream. They then replace any stream already
 * stored under nameStream and dispose the text box. The stored stream is not disposed here,
 * because SpoolStream still holds it after the method returns.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.MyGraphics;
using Eden.Src.Sql;

namespace Eden.Src.AlgorEngine
{
    public static class RtfHelper
    {
        /// <summary>
        /// When Panel2's first control is a MyTabControlAdv, the editor named "rtf" is looked up
        /// inside the selected tab; otherwise the whole panel is searched.
        /// </summary>
        public static void CheckRTF(MyControlPanel controlPanel)
        {
            if (controlPanel.Panel2.Controls.Count > 0 && controlPanel.Panel2.Controls[0] is MyTabControlAdv)
            {
                var myControlParent = DalvofenBuilder.FindBottomControl((controlPanel.Panel2.Controls[0] as MyTabControlAdv).SelectedTab, "rtf");
                if (myControlParent is RichTextBoxEditorP)
                {
                    // For PRR07P this call runs first. Then, because the name is neither PRR01P
                    // nor PRR02P, the else branch below also calls CheckRTF(false, true).
                    if (controlPanel.Name == "PRR07P")
                    {
                        (myControlParent as RichTextBoxEditorP).CheckRTF(true, false);
                    }

                    if (controlPanel.Name == "PRR01P" || controlPanel.Name == "PRR02P")
                    {
                        (myControlParent as RichTextBoxEditorP).CheckRTF(true, false);
                    }
                    else
                    {
                        (myControlParent as RichTextBoxEditorP).CheckRTF(false, true);
                    }
                }
            }
            else
            {
                // Without a tab control the editor always gets CheckRTF(true, false), whatever the
                // panel name.
                var myControlParent = DalvofenBuilder.FindBottomControl(controlPanel, "rtf");
                if (myControlParent is RichTextBoxEditorP)
                {
                    (myControlParent as RichTextBoxEditorP).CheckRTF(true, false);
                }
            }
        }

        public static bool RtfToSpoolStream(MyImage myImage, string pathRtf, string nameStream, string odText, string doText)
        {
            bool res = false;
            // A missing file is reported and false is returned before any control or stream is
            // created.
            if (!File.Exists(pathRtf))
            {
                Messages.ShowMessage("Plik " + pathRtf + "  nie został odnaleziony");
                return false;
            }

            MemoryStream ms = new MemoryStream
            { Position = 0 };
            var rtf = new RichTextBoxEx { Dock = DockStyle.Fill };
            try
            {
                rtf.LoadFile(pathRtf);
                // When both marker strings are empty, the whole loaded document is kept.
                if ((odText.Length != 0) || (doText.Length != 0))
                {
                    var index = 0;
                    // length starts as the index of the last character. It bounds both searches
                    // and then becomes the end of the cut.
                    var length = (rtf.TextLength - 1);
                    // Find returns -1 on a miss, so the cut then starts at the beginning. On a hit,
                    // index is the match position + odText.Length, e.g. a match at 10 with "AB"
                    // gives 12.
                    if (odText.Length > 0) index = rtf.Find(odText, index, length, RichTextBoxFinds.None);
                    if (index < 0) index = 0;
                    else index += odText.Length;
                    if (doText.Length > 0) length = rtf.Find(doText, index, length, RichTextBoxFinds.None);
                    // If doText is empty or not found, the end stays at TextLength - 1. Example
                    // with 100 characters: odText "AB" found at 10 and doText found at 50 selects
                    // 12..49, which is 38 characters. With doText missing, the selection starts at
                    // 12 and is 87 characters long, stopping before the last character.
                    if ((length < 0) || (length >= rtf.TextLength)) length = (rtf.TextLength - 1);
                    rtf.SelectionStart = index;
                    rtf.SelectionLength = (length - index);
                    // Replaces the whole content with the selected fragment, so only the text
                    // between the markers is saved.
                    rtf.Rtf = rtf.SelectedRtf;
                }

                rtf.SelectionStart = 0;
                rtf.SelectionLength = 0;
                rtf.SaveFile(ms, RichTextBoxStreamType.RichText);
                // Rewound so that anyone reading the spool stream starts at its beginning.
                ms.Position = 0;

                // Removing first lets Add act as a replace; Add alone would throw on a duplicate
                // name.
                if (myImage.SpoolStream.ContainsKey(nameStream))
                {
                    myImage.SpoolStream.Remove(nameStream);
                }
                myImage.SpoolStream.Add(nameStream, ms);

                res = true;
            }
            catch (Exception)
            {
                Messages.ShowError("Wystapił błąd w czasie wczytania pliku " + pathRtf, "Komunikat", true);
            }
            finally
            {
                rtf.Dispose();
            }

            return res;
        }

        public static string Rtf2Txt(string rtf)
        {
            // In a C# literal, "{\rtf1" holds a carriage return, not a backslash. So this also
            // accepts RTF whose \r was turned into a carriage return. Text with neither form comes
            // back unchanged and without quotes.
            if (!rtf.Contains("{\rtf1") && !rtf.Contains("{\\rtf1")) return rtf;
            RichTextBoxEx richEditBox = null;
            try
            {
                richEditBox = new RichTextBoxEx();
                // Only the carriage-return form needs repair; Replace turns it back into the
                // literal {\rtf1 header.
                if (!rtf.Contains("{\\rtf1"))
                {
                    richEditBox.Rtf = rtf.Replace("{\rtf1", "{\\rtf1");
                }
                else
                {
                    richEditBox.Rtf = rtf;
                }
                var coment = richEditBox.Text;
                richEditBox.Dispose();
                // The plain text comes back wrapped in double quotes: RTF that shows Hello gives
                // "Hello", quotes included.
                return "\"" + coment + "\"";
            }
            catch (Exception e)
            {
                if (richEditBox != null) richEditBox.Dispose();
                Messages.ShowError("Błąd podczas wykonywania funkcji Rtf2Txt", e);
            }
            // Reached only after an error, so the caller gets an empty string without quotes.
            return string.Empty;
        }

        /// <summary>
        /// select must take a parameter named id. The first column of the first row is read as RTF
        /// bytes.
        /// </summary>
        public static bool RtfToSpoolStream(MyImage myImage, string select, long id, string nameStream, string xxxyyy)
        {
            var res = false;
            var ms = new MemoryStream();
            var rtf = new RichTextBoxEx();
            rtf.Dock = DockStyle.Fill;
            using (var cmd = DbFactory.GetCommand(select))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));
                try
                {
                    using (var dr = cmd.ExecuteReader())
                    {
                        // If there is no row, or the first column is not a byte array (for example
                        // DBNull), the text box stays empty. An empty RTF document is then still
                        // stored and true is returned.
                        if (dr.Read() && dr[0] is byte[])
                        {
                            using (var binaryBuffRtf = new MemoryStream((byte[]) dr[0]))
                            {
                                binaryBuffRtf.Position = 0;
                                rtf.LoadFile(binaryBuffRtf, RichTextBoxStreamType.RichText);
                                binaryBuffRtf.Close();
                            }
                        }
                    }

                }
                catch (Exception e)
                {
                    // A query error returns false before SpoolStream is touched, so any earlier
                    // stream under nameStream stays in place.
                    Messages.ShowError(e.Message, select);
                    rtf.Dispose();
                    ms.Dispose();
                    return false;
                }
                finally
                {
                    // Runs in finally, so the parameters are cleared whether or not the query
                    // succeeded.
                    cmd.Parameters.Clear();
                }
            }
            //Zapisujemy do spool'a
            try
            {
                rtf.SelectionStart = 0;
                rtf.SelectionLength = 0;
                rtf.SaveFile(ms, RichTextBoxStreamType.RichText);
                ms.Position = 0;

                if (myImage.SpoolStream.ContainsKey(nameStream))
                {
                    myImage.SpoolStream.Remove(nameStream);
                }
                myImage.SpoolStream.Add(nameStream, ms);
                res = true;
            }
            catch (Exception)
            {
                Messages.ShowError("Wystapił błąd w czasie wczytania  " + select, "Komunikat", true);
            }
            finally
            {
                rtf.Dispose();
            }
            return res;
        }
    }
}
