/*
 * Fills Word templates with database values through Syncfusion DocIO and opens the results in the
 * program the system links to the file type. One path keeps state: DocRead loads a copy of a
 * template into the shared field doc. DocReplace and DocReplaceSelect then edit it, and DocOpen
 * saves it to a temp file, launches it and clears the field, so these calls must come in that
 * order. The other methods need no shared state. WordReplaceShowT and WordReplaceShow copy or
 * fetch a template, run a select that returns name/value pairs for one id, and replace each name
 * with its value. For some panel names they also insert a generated table and store the filled
 * file back through LargeObject. CreateProDoc copies a template into a panel's folder, and the
 * private helpers build table cells, format dates and amounts, and remove marked paragraphs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Eden.Src.Sql;
using Eden.Src.Utils;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Gui.Folder;
using System.Security.AccessControl;
using System.Threading;
using System.Drawing.Imaging;



using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;


namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// A static class, so the two fields below are shared by every caller in the process. The
    /// DocRead, DocReplace, DocReplaceSelect and DocOpen sequence works on one document at a time.
    /// </summary>
    public static class DocHelper
    {
        #region fields

        /// <summary>
        /// The document being edited by the DocRead sequence. It is null before DocRead succeeds
        /// and again after DocOpen. DocReplace and the one-row case of DocReplaceSelect do nothing
        /// while it is null. The multi-row case of DocReplaceSelect replaces it with a newly merged
        /// document.
        /// </summary>
        static private WordDocument doc = null;
        /// <summary>
        /// Path of the temp copy written by DocRead. DocReplaceSelect reopens the template from
        /// this file once per row, so the copy must still be on disk at that point. DocOpen does
        /// not clear this field, so a later DocReplaceSelect without a new DocRead reads the old
        /// copy.
        /// </summary>
        static private string sourceDocPath;
        #endregion

        #region DocRead
        /// <summary>
        /// Odczytuje wzór dokumentu .doc.
        /// </summary>
        /// <param name="fileName">Nazwa pliku razem ze ścieżką</param>    

        public static void DocRead(string fileName)
        {
            // Any failure while copying or loading is shown to the user. doc and sourceDocPath
            // keep their earlier values, because both are assigned only after the document has
            // loaded.
            try
            {
                // A missing template only produces a message, and the shared state is left
                // unchanged.
                if (File.Exists(fileName))
                {

                    // GetTempFileName already returns a rooted path, so Combine returns it
                    // unchanged. The call mainly supplies a unique base name in the user's temp
                    // folder.
                    var tempPath = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
                    // Cuts the name at its last dot so the extension can be swapped. For example,
                    // "...\tmpA1.tmp" becomes "...\tmpA1" and then "...\tmpA1.doc".
                    tempPath = tempPath.Substring(0, tempPath.LastIndexOf(".", StringComparison.Ordinal));
                    tempPath += ".doc";
                    // The template is copied, so later edits and saves never touch the original
                    // file. File.Copy throws if the target already exists, and the catch below
                    // reports that.
                    File.Copy(fileName, tempPath);
                    // The copy, not the original, is loaded as the working document.
                    doc = new WordDocument(tempPath);
                    // Stored only after a successful load, so DocReplaceSelect can rebuild one
                    // page per row from the same copy.
                    sourceDocPath = tempPath;
                }
                else
                {
                    Messages.ShowError(@"Plik " + fileName + "nie istnieje", @"Błąd otwarcia pliku");
                }

            }
            catch (Exception e)
            {
                // Covers copy, load and path errors alike. The exception is passed to the message
                // so the user sees its details.
                Messages.ShowError(@"Błąd przy otwieraniu pliku .doc", e);
            }
        }

        #endregion

        #region DocReplace
        /// <summary>
        /// Oddziela polecenie ustawienia definiujące wartość jakiejś pozycji.
        /// </summary>
        /// <param name="item">Nazwa pozycji</param>
        /// <param name="value">Wartość pozycji</param>   
        public static void DocReplace(string item, string value)
        {
            // Calls made before a successful DocRead, or after DocOpen has cleared the document,
            // are ignored without any message.
            if (doc != null)
            {
                // The Replace flags are case-insensitive and whole-word. Every matching occurrence
                // of item in the loaded document becomes value.
                doc.Replace(item, value, false, true);
            }
        }
        #endregion
        #region DocReplaceSelect
        /// <summary>
        /// Oddziela polecenie definiujące celność wierszy z definicji select. Jeśli wierszy jest więcej 
        /// niż jeden to generuje tyle stron dokumentu
        /// </summary>
        /// <param name="select">zapytanie</param>
        /// 
        public static void DocReplaceSelect(string select)
        {
            // Errors from the query or from building the document are shown. doc then keeps
            // whatever it held when the error happened.
            try
            {
                // The select runs with no parameters, so the caller must pass a complete
                // statement. Each column name of the result becomes a placeholder name.
                using (IDbCommand selectCommand = DbFactory.GetCommand(select))
                {
                    using (DbDataAdapter da = DbFactory.GetDataAdapter(selectCommand))
                    {
                        using (DataTable dataTable = new DataTable())
                        {
                            // Fill loads every row into memory first, so the row count is known
                            // before any replacement starts.
                            da.Fill(dataTable);
                            // The row count picks the mode: nothing is done for zero rows, the
                            // current document is filled in place for one row, and a multi-page
                            // document is built for more.
                            switch (dataTable.Rows.Count)
                            {
                                // An empty result only shows an error. The placeholders in doc
                                // stay as they were.
                                case 0:
                                    Messages.ShowError("Select do DocReplaceSelect nie zwrócił ani jednego rekordu", "Błąd");
                                    break;
                                case 1:
                                    // Each column becomes a placeholder wrapped in double angle
                                    // brackets. For example, column "kwota" is looked for as
                                    // "<<kwota>>" and replaced by that row's value.
                                    foreach (DataColumn col in dataTable.Columns)
                                    {
                                        var name = "<<" + col.ColumnName + ">>";
                                        // DBNull converts to an empty string, so a null column
                                        // removes its placeholder text.
                                        var value = dataTable.Rows[0][col].ToString();
                                        if (doc != null)
                                        {
                                            // Unlike DocReplace and the multi-row case, this
                                            // replacement is case-sensitive.
                                            doc.Replace(name, value, true, true);
                                        }
                                    }
                                    break;
                                // doc2 collects the sections of one filled copy per row, in the
                                // order the rows came back from the query.
                                default:
                                    var doc2 = new WordDocument();
                                    foreach (DataRow row in dataTable.Rows)
                                    {
                                        // Each row reopens the template copy from sourceDocPath.
                                        // Edits made earlier through DocReplace are therefore not
                                        // carried into these pages, and a missing sourceDocPath
                                        // makes Open throw into the catch below.
                                        var doc1 = new WordDocument();
                                        doc1.Open(sourceDocPath, FormatType.Doc);
                                        foreach (DataColumn col in dataTable.Columns)
                                        {
                                            var name = "<<" + col.ColumnName + ">>";
                                            var value = row[col].ToString();
                                            // Each row fills its own copy case-insensitively, so
                                            // one row's values never leak into another row's page.
                                            doc1.Replace(name, value, false, true);
                                        }
                                        // Every section is cloned into doc2, and it keeps the
                                        // break code of the section it was copied from. Each row's
                                        // pages therefore begin the way the template's sections
                                        // begin.
                                        foreach (IWSection sec in doc1.Sections)
                                        {
                                            doc2.Sections.Add((IWSection)sec.Clone());
                                            doc2.LastSection.BreakCode = sec.BreakCode;
                                        }
                                    }
                                    // The merged document replaces the working document, so the
                                    // next DocOpen saves and shows all rows together.
                                    doc = doc2;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers both database and DocIO failures. The method then returns normally.
                Messages.ShowError(@"Błąd w funkcji DocReplaceSelect", ex);
            }

        }
        #endregion
        #region DocOpen
        /// <summary>
        /// Tworzy dokument w lokalnym folderze temp systemu Windows. Poddaje właściwościom Summary
        /// w dokucmencie .doc modyfikacji i następnie zapisuje i otwiera do podglądu.
        /// </summary>

        public static void DocOpen()
        {
            // With no loaded document there is nothing to save or show.
            if (doc == null) return;
            //Set Word document summary information
            doc.BuiltinDocumentProperties.ApplicationName = @"Zintegrowany System Zarządzania <eden>";
            // The author and company names come from the current user's and company's data
            // providers.
            doc.BuiltinDocumentProperties.Author = UserDataProvider.UserRealName;
            doc.BuiltinDocumentProperties.Company = CompanyDataProvider.AsCompanyName();
            // The creation date is stamped at the moment of opening, not at load time.
            doc.BuiltinDocumentProperties.CreateDate = DateTime.Now;

            // Builds a new unique .doc path in the same way as DocRead, so the template copy is
            // not overwritten.
            var tempPath = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
            tempPath = tempPath.Substring(0, tempPath.LastIndexOf(".", StringComparison.Ordinal));
            tempPath += ".doc";
            if (doc != null)
            {
                // The document is saved in the binary .doc format. The shell then opens it with
                // whatever program is linked to that extension.
                doc.Save(tempPath, FormatType.Doc);
                System.Diagnostics.Process.Start(tempPath);
            }
            // Clearing the field means another document needs a new DocRead. sourceDocPath is not
            // cleared.
            doc = null;
        }
        #endregion

        #region WordOpen
        /// <summary>
        /// Otwiera istniejący plik w skojarzonej aplikacji.
        /// </summary>

        public static void WordOpen(string file)
        {
            // A missing file is ignored without any message.
            if (File.Exists(file))
            {
                System.Diagnostics.Process.Start(file);
            }
        }
        #endregion   

		#region CreateProDoc
		/// <summary>
		/// Tworzenie dokumentu
		/// </summary> 
		public static void CreateProDoc(MyControlPanel controlPanel)
		{
				// sourceFileName stays empty unless the template query returns a path. An empty
				// value ends the method after the query.
				string sourceFileName = "";
				// lId_szablony stays 0 unless the cell value parses as a whole number.
				long lId_szablony = 0;

				// Reads id_szablony from the panel's current row. A null, DBNull or non-numeric
				// value returns without any message.
				object id_szablony_fv = controlPanel.ControlPanelController.GetCellValue("id_szablony");
				if (id_szablony_fv == null || DBNull.Value == id_szablony_fv) return;
				if (!long.TryParse(id_szablony_fv.ToString(), out lId_szablony))return;

				// The single :id parameter selects the stored template path for that template id.
				var select = @" select path from produkcja.szablony where id=:id ";
				using (IDbCommand selectCommand = DbFactory.GetCommand(select))
				{
					selectCommand.Parameters.Add(DbFactory.GetDataParameter("id", lId_szablony));
					try
					{
						// Only the first returned row is used. A null path becomes an empty string
						// and stops the method at the check below.
						using (IDataReader reader = selectCommand.ExecuteReader())
						{
							if (reader.Read())
							{
								try
								{
									sourceFileName = reader[0].ToString();
								}
								catch (Exception ex)
								{
									// A read error is shown, and sourceFileName stays empty, so
									// nothing is copied.
									Messages.ShowError(@"Błąd odczytu " + select, ex);
								}
							}
							reader.Close();
						}
					}
					catch (Exception ex) { Messages.ShowError(@"Błąd odczytu " + select, ex); }
				}
				// Everything below runs only when the template path is known.
				if (!string.IsNullOrEmpty(sourceFileName))
                {

                    // The folder object for this panel supplies the destination directory.
                    IFolder folder = FolderFactory.Create(controlPanel);
					string destinationPath = folder.GetFolderPath(controlPanel);
					folder.Refresh();
					// Stays empty unless the master panel is PRO00 and its project name is found.
					// It is still prefixed with a space below.
					string numer_zlecenia = "";
					if (controlPanel.SpecMasterPanel != null)
					{
						// Only a master panel named exactly PRO00 adds a project name to the file
						// name.
						if (controlPanel.SpecMasterPanel.Name == "PRO00")
						{
                            object id_zlecenia_fv = controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
							long lId_zlecenia = 0;
							if (id_zlecenia_fv != null && DBNull.Value != id_zlecenia_fv)
							{
                                // A master id that is present but not numeric ends the whole
                                // method, so no file is copied.
                                if (!long.TryParse(id_zlecenia_fv.ToString(), out lId_zlecenia)) return;

                                // The same select variable is reused for the project-name query.
                                // Errors in this query are not shown, and the name then stays
                                // empty.
                                select = @" select projekt_nazwa from v_projekt_nazwa where id=:id ";
								using (IDbCommand selectCommand = DbFactory.GetCommand(select))
								{
									selectCommand.Parameters.Add(DbFactory.GetDataParameter("id", lId_zlecenia));
									try
									{
										// Only the first row's projekt_nazwa is used as the
										// project name.
										using (IDataReader reader = selectCommand.ExecuteReader())
										{
											if (reader.Read())
											{
												try
												{
                                                    numer_zlecenia = reader[0].ToString();
												}
												catch (Exception ex)
												{
													Messages.ShowError(@"Błąd odczytu " + select, ex);
												}
											}
											reader.Close();
										}
									}
									catch (Exception) { }
								}
							}
						}
					}

					// A missing destination folder is created. If creation fails, the user gets a
					// message and nothing is copied.
					if (!System.IO.Directory.Exists(destinationPath))
					{
						try
						{
							System.IO.Directory.CreateDirectory(destinationPath);
						}
						catch
						{
							Messages.ShowMessage(@"Deklarowana ścieżka jest błędna : " + destinationPath);
                            return;
						}
					}

					// The copy keeps the template's own file name and is placed in the panel's
					// folder.
					string sourceFileNameShort = Path.GetFileName(sourceFileName);
					var destinationFileName = Path.Combine(destinationPath, sourceFileNameShort);

					// Dots and slashes in the project name become underscores, and a leading space
					// separates it from the file name. For example, "AB/7.3" becomes " AB_7_3".
					numer_zlecenia = " " + numer_zlecenia.Replace(".","_").Replace("/", "_");
					// The name is inserted before every ".doc" in the combined path, not only at
					// the end. "umowa.doc" becomes "umowa AB_7_3.doc" and "umowa.docx" becomes
					// "umowa AB_7_3.docx". With no project name the result is "umowa .doc".
					destinationFileName = destinationFileName.Replace(".doc", numer_zlecenia + ".doc");

					// Copies the template through IOHelper into the panel's folder under the built
					// name.
					IOHelper.CopyFile(sourceFileName, destinationFileName);

					// Looks for a control named treePanel below the panel. If it is a Panel whose
					// Tag holds an IFolder, that folder view is refreshed so the new file appears.
					Control topControl = DalvofenBuilder.FindBottomControl(controlPanel, @"treePanel");
					if (topControl is Panel && (topControl as Panel).Tag is IFolder)
					{
						((topControl as Panel).Tag as IFolder).RefreshView(controlPanel);
					}
				}
		}
		#endregion

		#region WordReplaceShowT
		/// <summary>
		/// 
		/// </summary>
		/// <param name="fullPath">ścieżka do pliku</param>
		/// <param name="_select">polecenie select</param>
		/// <param name="Lid">tablica wybranych rekordów</param>

		public static void WordReplaceShowT(string fullPath, string _select, List<long> Lid)
        {

            // Fills one copy of the template for each id in Lid and joins them into a single
            // document. The first id's copy is the base, and later ids' sections are appended to
            // it. A missing template only shows a message.
            if (!File.Exists(fullPath))
            {
                Messages.ShowMessage("Brak pliku " + fullPath);
                return;
            }
            // wd holds the merged result. It is created from the first id's saved copy, and every
            // later id appends its sections to it.
            WordDocument wd = null;
            // The template's extension is lowercased and reused for every temp file, so each copy
            // keeps the template's format.
            string ext = Path.GetExtension(fullPath).ToLower();
            // GetTempFileName creates a zero-byte .tmp file. Changing the extension gives a
            // different name, and anything already at that name is deleted before the merged
            // document is saved there.
            string tempPath = Path.GetTempFileName();
            tempPath = Path.ChangeExtension(tempPath, ext);
            if (File.Exists(tempPath)) File.Delete(tempPath);
            // An empty list creates nothing and opens nothing.
            if (Lid.Count > 0)
            {
                foreach (var id in Lid)
                {
                    // Each id gets its own fresh temp copy of the template, so filling one id
                    // never changes another id's pages.
                    string pathDoc = Path.GetTempFileName();
                    pathDoc = Path.ChangeExtension(pathDoc, ext);
                    if (File.Exists(pathDoc)) File.Delete(pathDoc);
                    File.Copy(fullPath, pathDoc);

                    pathDoc = Path.ChangeExtension(pathDoc, ext);
                    // If the copy is not found, the whole method returns. Copies already made for
                    // earlier ids are left on disk and nothing is opened.
                    if (!File.Exists(pathDoc)) return;

                    WordDocument wordDocument = new WordDocument(pathDoc);

                    long id_ = long.Parse(id.ToString());
                    using (IDbCommand selectCommand = DbFactory.GetCommand(_select))
                    {
                        // _select must use the :id parameter. Each returned row gives a
                        // placeholder in column 0 and its value in column 1.
                        selectCommand.Parameters.Add(DbFactory.GetDataParameter("id", id_));
                        try
                        {
                            using (IDataReader reader = selectCommand.ExecuteReader())
                            {

                                // Rows are applied in query order. A later row whose name appears
                                // inside an earlier value can therefore replace text that an
                                // earlier row inserted.
                                while (reader.Read())
                                {
                                    try
                                    {
                                        var fieldName = reader[0].ToString();
                                        var fieldValue = reader[1].ToString();
                                        string str = "<br>";

                                        var strArray = new string[] { str };
                                        // Values without "<br>" or the bold tags are replaced
                                        // directly, case-sensitive and whole-word. The tag checks
                                        // are case-sensitive: "<br>" in lower case and "<B" or
                                        // "</B" in upper case, which also covers <B1>, <B2> and
                                        // <B3>.
                                        if (fieldValue.Contains(str) == false && fieldValue.Contains("<B") == false && fieldValue.Contains("</B") == false)
                                        {
                                            wordDocument.Replace(fieldName, fieldValue, true, true);
                                        }
                                        else
                                        {
                                            // Values with line breaks or bold tags are inserted
                                            // one part at a time, as separate paragraphs.
                                            TextSelection textSel = wordDocument.Find(fieldName, true, true);

                                            int i = 0;
                                            // Splits on the exact text "<br>". For example,
                                            // "Ala<br><B>Kot</B>" gives the parts "Ala" and
                                            // "<B>Kot</B>".
                                            foreach (string st in fieldValue.Split(strArray, StringSplitOptions.None))
                                            {

                                                // create a new TextBody object
                                                TextBodyPart textBodyPart = new TextBodyPart(wordDocument);

                                                // add first paragraph to the new body container
                                                IWParagraph para11 = new WParagraph(wordDocument);
                                                para11.AppendText(st);
                                                i++;
                                                // Every part except the last is followed by a line
                                                // break and the placeholder again, so the next
                                                // part's Replace finds it. For two parts: when i is
                                                // 1 the paragraph holds "Ala", a break and the
                                                // placeholder; when i is 2 the re-added placeholder
                                                // becomes "<B>Kot</B>".
                                                if (fieldValue.Split(strArray, StringSplitOptions.None).Length != i)
                                                {
                                                    para11.AppendBreak(BreakType.LineBreak);
                                                    para11.AppendText(fieldName);
                                                }
                                                textBodyPart.BodyItems.Add(para11);
                                                // The placeholder is swapped for the whole paragraph
                                                // body, using a case-insensitive whole-word match.
                                                wordDocument.Replace(fieldName, textBodyPart, false, true);
                                                // Empty parts, for example from "<br><br>", get a
                                                // paragraph but no bold processing.
                                                if (!String.IsNullOrEmpty(st))
                                                {
                                                    // Searches the whole document for the first
                                                    // occurrence of the part's text. If the same text
                                                    // appears earlier, that earlier paragraph is the one
                                                    // searched for bold tags.
                                                    TextSelection text = wordDocument.Find(st, true, true);

                                                    if (text != null)
                                                    {
                                                        WTextRange range = text.GetAsOneRange();
                                                        // The greedy pattern runs from the first <B> to the
                                                        // last </B> in the paragraph. That whole span
                                                        // becomes bold, and only the tags are removed from
                                                        // it.
                                                        Regex regex = new Regex("<B>.*</B>");
                                                        // Find on the paragraph returns its first match
                                                        // only. A paragraph gets at most one bold span for
                                                        // each tag kind.
                                                        TextSelection newSelection = range.OwnerParagraph.Find(regex);
                                                        if (newSelection != null)
                                                        {
                                                            WTextRange textRange1 = newSelection.GetAsOneRange();
                                                            textRange1.CharacterFormat.Bold = true;
                                                            textRange1.Text = textRange1.Text.Replace("<B>", string.Empty).Replace("</B>", string.Empty);
                                                        }

                                                        // Each numbered tag needs its own pattern, because
                                                        // "<B>.*</B>" does not match "<B1>". Each numbered
                                                        // pair is handled in the same way as the plain one.
                                                        regex = new Regex("<B1>.*</B1>");
                                                        newSelection = range.OwnerParagraph.Find(regex);
                                                        if (newSelection != null)
                                                        {
                                                            WTextRange textRange1 = newSelection.GetAsOneRange();
                                                            textRange1.CharacterFormat.Bold = true;
                                                            textRange1.Text = textRange1.Text.Replace("<B1>", string.Empty).Replace("</B1>", string.Empty);
                                                        }

                                                        regex = new Regex("<B2>.*</B2>");
                                                        newSelection = range.OwnerParagraph.Find(regex);
                                                        if (newSelection != null)
                                                        {
                                                            WTextRange textRange1 = newSelection.GetAsOneRange();
                                                            textRange1.CharacterFormat.Bold = true;
                                                            textRange1.Text = textRange1.Text.Replace("<B2>", string.Empty).Replace("</B2>", string.Empty);
                                                        }

                                                        regex = new Regex("<B3>.*</B3>");
                                                        newSelection = range.OwnerParagraph.Find(regex);
                                                        if (newSelection != null)
                                                        {
                                                            WTextRange textRange1 = newSelection.GetAsOneRange();
                                                            textRange1.CharacterFormat.Bold = true;
                                                            textRange1.Text = textRange1.Text.Replace("<B3>", string.Empty).Replace("</B3>", string.Empty);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failing row is reported and the loop moves on to the
                                        // next row. The placeholder for that row may stay in the
                                        // document.
                                        Messages.ShowError(@"Błąd odczytu " + _select, ex);
                                    }
                                }
                                reader.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed query stops the whole method. Neither the merged file nor
                            // anything else is saved or opened.
                            Messages.ShowError(@"Błąd odczytu " + _select, ex);
                            return;
                        }
                    }

                    // The filled copy is saved to its own temp path. This saved file is what the
                    // first id's branch reloads.
                    wordDocument.Save(pathDoc);

                    // The first id's copy becomes the base document and is reloaded from the file
                    // just saved. A later repeat of that same id starts the base over from its own
                    // copy.
                    if (Lid[0] == id)
                    {
                        wordDocument.Close();
                        wd = new WordDocument(pathDoc);
                    }
                    else
                    {
                        // For every other id, each section is cloned with its break code, so each
                        // id's pages begin as the template's sections begin.
                        foreach (IWSection sec in wordDocument.Sections)
                        {
                            wd.Sections.Add((IWSection)sec.Clone());
                            wd.LastSection.BreakCode = sec.BreakCode;
                        }
                    }

                }
                // The merged result is written to the path prepared at the start.
                wd.Save(tempPath);

                if (File.Exists(tempPath))
                {
                    try
                    {
                        // Opens the merged file with the linked program. A failure to launch it is
                        // ignored.
                        System.Diagnostics.Process.Start(tempPath);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
         }
		#endregion
		#region WordReplaceShowPanelName
		/// <summary>
		/// Zastępuje szablon danymi z bazy danych.
		/// </summary>
		/// <param name="owner">odniesienie do panelu </param>
		/// <param name="fullPath">wprowadzana zmienna - ścieżka szablonu</param>
		/// <param name="_select">zapytanie wprowadzające ustawnienia wzoru</param>
		/// <param name="_id">id pliku</param>
		/// <param name="panelName">nazwa kontrolki</param>

		public static void WordReplaceShowPanelName(object owner, string fullPath, string _select, long _id, string panelName, string parRaport)
        {
			// Finds the nearest MyTabPageAdv above owner, then the control named panelName inside
			// it. Only a MyControlPanel is passed on to WordReplaceShow; any other result does
			// nothing.
			Control panelControl = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(owner, typeof (MyTabPageAdv)), panelName);
			if (panelControl is MyControlPanel) WordReplaceShow(fullPath, _select, _id, panelControl as MyControlPanel, parRaport);
		}
		#endregion
		#region WordReplaceShow
		/// <summary>
		/// Zastępuje szablon danymi z bazy danych
		/// </summary>
		/// <param name="fullPath">wprowadzana zmienna - ścieżka szablonu</param>
		/// <param name="_select">zapytanie wprowadzające ustawnienia wzoru</param>
		/// <param name="_id">id pliku</param>
		/// <param name="controlPanel">parametr do lx i ks </param>
		public static void WordReplaceShow(string fullPath, string _select, long _id, MyControlPanel controlPanel, string parRaport)
        {
			#region OPŁATY_ZASW - przygotowanie odczytu załączników

			// destfile starts as a new zero-byte temp file. The branches below may replace it with
			// a given path, a path built from the database, or a name in the panel's folder.
			string destfile = Path.GetTempFileName();

			// fullPath may hold "template|target". The part after the bar becomes the target path
			// and the part before it the template.
			if (fullPath.Split('|').Length>1)
			{
				destfile = fullPath.Split('|')[1];
				fullPath = fullPath.Split('|')[0];
				string folder = Path.GetDirectoryName(destfile);
				System.IO.DirectoryInfo dir;
				dir = new DirectoryInfo(folder);
				// When the target's folder is missing, the target is moved to drive C, and the
				// folder is created there if needed.
				if (dir.Exists == false)
				{
					// Paths that start with a backslash, or that have a backslash from the fifth
					// character on, go to C:\OPŁATY under their file name. For example,
					// "\\srv\x\a.doc" and "D:\Docs\a.doc" both become "C:\OPŁATY\a.doc".
					if (destfile.StartsWith(@"\") || destfile.Substring(4).Contains(@"\"))
					{
						destfile = Path.Combine(@"C:\OPŁATY",Path.GetFileName(destfile));
						folder = @"C:\OPŁATY";
					}
					else
					{
						// The remaining paths, such as "D:\a.doc", keep their path and only the
						// drive letter changes. "D:\a.doc" becomes "C:\a.doc".
						destfile = "C" + destfile.Substring(1);
						folder = "C" + folder.Substring(1);
					}
					
					dir = new DirectoryInfo(folder);
					// The folder is created. The user is told whether it exists afterwards, and
					// the method continues either way.
					if (dir.Exists == false)
					{
						dir.Create();
						 dir = new DirectoryInfo(folder);
						 if (dir.Exists == false) { Messages.ShowMessage("Folder " + folder + " nie został utworzony!!"); }
							else
						 {Messages.ShowMessage("Folder " + folder + " został utworzony."); }
					}
				}
				
				
			}
			#endregion
			#region ZASW - załączniki
			// This check stands alone and is not part of the chain below. An OPLATY_ZASW panel
			// therefore also reaches the template-file branch, and destfile is passed to
			// AnnexHelper as the target path.
			if (controlPanel != null && controlPanel.Name == "OPLATY_ZASW")
            {
                AnnexHelper.OpenFileAnnex("wpx_oplaty_config", "wzor_zasw1", "DOC", destfile);
			} 
			#endregion

			#region OPL80
				// The chain runs only the first branch whose panel name matches. The template-file
				// branch at the end runs only when no name matched.
				if (controlPanel != null && (controlPanel.Name == "OPL80A" || controlPanel.Name == "OPL80"))
				{
					// The template bytes come from the wpx_oplaty_config store, keyed by
					// parRaport. A null result leaves destfile as it is.
					byte[] docByte = LargeObject.LargeObjectRead(controlPanel, "wpx_oplaty_config", -1, parRaport, -1);
					if (docByte != null)
					{
						// Any file at destfile is removed before the bytes are written. If it
						// cannot be removed, the error text is shown and the method stops.
						if (File.Exists(destfile))
						{
							try { File.Delete(destfile); }
							catch (Exception cex)
							{
								Messages.ShowMessage(cex.Message);
								return;
							}
						}
						File.WriteAllBytes(destfile, docByte);
					}
				} 
				#endregion

			else
			#region OPL62
				if (controlPanel != null && (controlPanel.Name == "OPL62A" || controlPanel.Name == "OPL62"))
				{
					// Same handling as the OPL80 branch: the template is read from the store by
					// parRaport and written to destfile.
					byte[] docByte = LargeObject.LargeObjectRead(controlPanel, "wpx_oplaty_config", -1,parRaport, -1);
					if (docByte != null)
					{
						if (File.Exists(destfile))
						{
							try { File.Delete(destfile); }
							catch (Exception cex)
							{
								Messages.ShowMessage(cex.Message);
								return;
							}
						}
						File.WriteAllBytes(destfile, docByte);
					}
				} 
				#endregion

			else
			#region OPL41
				if (controlPanel != null && (controlPanel.Name == "OPL41Z" || controlPanel.Name == "OPL41"))
				{
					// Same handling again for the OPL41 panels.
					byte[] docByte = LargeObject.LargeObjectRead(controlPanel, "wpx_oplaty_config", -1,parRaport, -1);
					if (docByte != null)
					{
						if (File.Exists(destfile))
						{
							try { File.Delete(destfile); }
							catch (Exception cex)
							{
								Messages.ShowMessage(cex.Message);
								return;
							}
						}
						File.WriteAllBytes(destfile, docByte);
					}
				} 
				#endregion

			else
			#region FR04
				if (controlPanel != null && controlPanel.Name == "FR04")
				{
					// Reads the period, invoice kind, sequence number, print kind, version and
					// file-name pattern for the note. When the note has no print description id, a
					// fixed ks_opisy_druk id is used instead.
					var select = @" select n.rok_kal, n.mc_kal, n.rodz_faktur, n.numer_lp, d.rodz, coalesce(d.wersja,''), d.sciezka
                                   from ks_notaods n
                                   join ks_opisy_druk d on d.id=coalesce(n.id_ks_opisy_druk,25) 
                                   where n.id=:id
                                 ";
					// These defaults stay in place when the query returns no row.
					short p_rok_kal = 0;
					short p_mc_kal = 0;
					string p_rodz_faktur = "Z";
					int p_numer_lp = 0;
					string p_rodz = "";
					string p_wersja = "";

					using (IDbCommand selectCommand = DbFactory.GetCommand(select))
					{
						selectCommand.Parameters.Add(DbFactory.GetDataParameter("id", _id));
						try
						{
							using (IDataReader reader = selectCommand.ExecuteReader())
							{
								// Only the first row is read.
								if (reader.Read())
								{
									try
									{
										p_rok_kal = short.Parse(reader[0].ToString());
										p_mc_kal = short.Parse(reader[1].ToString());
										p_rodz_faktur = reader[2].ToString();
										p_numer_lp = int.Parse(reader[3].ToString());
										p_rodz = reader[4].ToString();
										p_wersja = reader[5].ToString();
										destfile = reader[6].ToString();
										// Placeholders in the stored path are replaced in this
										// order. "#rodz_fak" must come before "#rodz", because
										// "#rodz" is its prefix and would otherwise consume it.
										// With kind "Z", number 7 and id 15,
										// "N#rodz_fak_#numer_lp_#id.doc" becomes "NZ_7_15.doc".
										destfile = destfile
												.Replace(@"#rodz_fak", p_rodz_faktur)
												.Replace(@"#wersja", p_wersja)
												.Replace(@"#rodz", p_rodz)
												.Replace(@"#rok_kal", p_rok_kal.ToString())
												.Replace(@"#mc_kal", p_mc_kal.ToString())
												.Replace(@"#numer_lp", p_numer_lp.ToString())
												.Replace(@"#id", _id.ToString())
												;
										// Only the file name is kept, and it is placed in the
										// user's temp folder.
										destfile = Path.Combine(Path.GetTempPath(), Path.GetFileName(destfile));
										// If that file is open elsewhere, IsFileinUse shows a
										// message and nothing more is done.
										if (IsFileinUse(destfile)) return;
									}
									catch (Exception ex)
									{
										// A parse error is shown, but the method goes on with the
										// values read so far.
										Messages.ShowError(@"Błąd odczytu " + select, ex);
									}
								}
								reader.Close();
							}
						}
						catch (Exception ex)
						{
							// A failed query shows the statement text with the error and stops the
							// method.
							Messages.ShowError(@"Błąd odczytu " + select, ex);
							return;
						}
					}
					// The template is stored under print kind plus version. For example, kind "W"
					// and version "A" give the key "WA".
					byte[] docByte = LargeObject.LargeObjectRead(controlPanel, "ks_opisy_druk", -1,p_rodz + p_wersja, -1);
					if (docByte != null)
					{
						// The previous file of the same name is replaced. If it cannot be deleted,
						// the method stops after the message.
						if (File.Exists(destfile))
						{
							try { File.Delete(destfile); }
							catch (Exception cex)
							{
								Messages.ShowMessage(cex.Message);
								return;
							}
						}
						File.WriteAllBytes(destfile, docByte);
					}
				} 
				#endregion

			else
			#region OPL25
				if (controlPanel != null && controlPanel.Name == "OPL25")
				{
					// Same steps as FR04, using the wpx_oplaty_notaods tables. rodz_odsetek fills
					// the slot used for the invoice kind, so "#rodz_fak" receives it.
					var select = @" select n.rok_kal, n.mc_kal, n.rodz_odsetek, n.numer_lp, d.rodz, coalesce(d.wersja,''), d.sciezka
                                   from wpx_oplaty_notaods n
                                   join ks_opisy_druk d on d.id=coalesce(n.id_ks_opisy_druk,25) 
                                   where n.id=:id
                                 ";
					short p_rok_kal = 0;
					short p_mc_kal = 0;
					string p_rodz_faktur = "Z";
					int p_numer_lp = 0;
					string p_rodz = "";
					string p_wersja = "";

					using (IDbCommand selectCommand = DbFactory.GetCommand(select))
					{
						selectCommand.Parameters.Add(DbFactory.GetDataParameter("id", _id));
						try
						{
							using (IDataReader reader = selectCommand.ExecuteReader())
							{
								if (reader.Read())
								{
									try
									{
										p_rok_kal = short.Parse(reader[0].ToString());
										p_mc_kal = short.Parse(reader[1].ToString());
										p_rodz_faktur = reader[2].ToString();
										p_numer_lp = int.Parse(reader[3].ToString());
										p_rodz = reader[4].ToString();
										p_wersja = reader[5].ToString();
										destfile = reader[6].ToString();
										destfile = destfile
												.Replace(@"#rodz_fak", p_rodz_faktur)
												.Replace(@"#wersja", p_wersja)
												.Replace(@"#rodz", p_rodz)
												.Replace(@"#rok_kal", p_rok_kal.ToString())
												.Replace(@"#mc_kal", p_mc_kal.ToString())
												.Replace(@"#numer_lp", p_numer_lp.ToString())
												.Replace(@"#id", _id.ToString())
												;
										destfile = Path.Combine(Path.GetTempPath(), Path.GetFileName(destfile));
										if (IsFileinUse(destfile)) return;
									}
									catch (Exception ex)
									{
										Messages.ShowError(@"Błąd odczytu " + select, ex);
									}
								}
								reader.Close();
							}
						}
						catch (Exception ex)
						{
							Messages.ShowError(@"Błąd odczytu " + select, ex);
							return;
						}
					}
					byte[] docByte = LargeObject.LargeObjectRead(controlPanel, "ks_opisy_druk", -1,p_rodz + p_wersja, -1);
					if (docByte != null)
					{
						if (File.Exists(destfile))
						{
							try { File.Delete(destfile); }
							catch (Exception cex)
							{
								Messages.ShowMessage(cex.Message);
								return;
							}
						}
						File.WriteAllBytes(destfile, docByte);
					}
				} 
				#endregion

			else
			#region FR05
				if (controlPanel != null && controlPanel.Name == "FR05")
				{
					// The coalesce calls keep nulls out of the parse and replace steps below.
					// There is no invoice kind, and "#par" in the path takes parRaport.
					var select = @" select n.rok_kal, n.mc_kal, coalesce(n.numer_lp,0), coalesce(d.rodz,''), coalesce(d.wersja,''), coalesce(d.sciezka,'')
                                   from ks_wezwanie n
                                   join ks_opisy_druk d on d.id=coalesce(n.id_ks_opisy_druk,25) 
                                   where n.id=:id
                                 ";
					short p_rok_kal = 0;
					short p_mc_kal = 0;
					int p_numer_lp = 0;
					string p_rodz = "";
					string p_wersja = "";
					using (IDbCommand selectCommand = DbFactory.GetCommand(select))
					{
						selectCommand.Parameters.Add(DbFactory.GetDataParameter("id", _id));
						try
						{
							using (IDataReader reader = selectCommand.ExecuteReader())
							{
								if (reader.Read())
								{
									try
									{
										p_rok_kal = short.Parse(reader[0].ToString());
										p_mc_kal = short.Parse(reader[1].ToString());
										p_numer_lp = int.Parse(reader[2].ToString());
										p_rodz = reader[3].ToString();
										p_wersja = reader[4].ToString();
										destfile = reader[5].ToString();
										// "#wersja" is replaced before "#rodz" and "#id" last.
										// None of these is a prefix of an earlier one, so the
										// order holds.
										destfile = destfile
												.Replace(@"#wersja", p_wersja)
												.Replace(@"#rodz", p_rodz)
												.Replace(@"#rok_kal", p_rok_kal.ToString())
												.Replace(@"#mc_kal", p_mc_kal.ToString())
												.Replace(@"#numer_lp", p_numer_lp.ToString())
												.Replace(@"#id", _id.ToString())
												.Replace(@"#par", parRaport)
												;
										destfile = Path.Combine(Path.GetTempPath(), Path.GetFileName(destfile));
										if (IsFileinUse(destfile)) return;
									}
									catch (Exception ex)
									{
										Messages.ShowError(@"Błąd odczytu " + select, ex);
									}
								}
								reader.Close();
							}
						}
						catch (Exception ex)
						{
							Messages.ShowError(@"Błąd odczytu " + select, ex);
							return;
						}
					}
					// parRaport is appended to the key, so one print kind can keep a separate
					// template for each report variant.
					byte[] docByte = LargeObject.LargeObjectRead(controlPanel, "ks_opisy_druk", -1,p_rodz + p_wersja + parRaport, -1);
					if (docByte != null)
					{
						if (File.Exists(destfile))
						{
							try { File.Delete(destfile); }
							catch (Exception cex)
							{
								Messages.ShowMessage(cex.Message);
								return;
							}
						}
						File.WriteAllBytes(destfile, docByte);
					}
				} 
				#endregion

			else
			#region OPL35
				if (controlPanel != null && controlPanel.Name == "OPL35")
				{
					// Same steps as FR05, using the wpx_oplaty_wezwanie tables. Only the version
					// column is wrapped in coalesce here.
					var select = @" select n.rok_kal, n.mc_kal, n.numer_lp, d.rodz, coalesce(d.wersja,''), d.sciezka
                                   from wpx_oplaty_wezwanie n
                                   join ks_opisy_druk d on d.id=coalesce(n.id_ks_opisy_druk,25) 
                                   where n.id=:id
                                 ";
					short p_rok_kal = 0;
					short p_mc_kal = 0;
					int p_numer_lp = 0;
					string p_rodz = "";
					string p_wersja = "";
					using (IDbCommand selectCommand = DbFactory.GetCommand(select))
					{
						selectCommand.Parameters.Add(DbFactory.GetDataParameter("id", _id));
						try
						{
							using (IDataReader reader = selectCommand.ExecuteReader())
							{
								if (reader.Read())
								{
									try
									{
										p_rok_kal = short.Parse(reader[0].ToString());
										p_mc_kal = short.Parse(reader[1].ToString());
										p_numer_lp = int.Parse(reader[2].ToString());
										p_rodz = reader[3].ToString();
										p_wersja = reader[4].ToString();
										destfile = reader[5].ToString();
										// Same placeholder replacement as FR05, including "#par"
										// for parRaport.
										destfile = destfile
												.Replace(@"#wersja", p_wersja)
												.Replace(@"#rodz", p_rodz)
												.Replace(@"#rok_kal", p_rok_kal.ToString())
												.Replace(@"#mc_kal", p_mc_kal.ToString())
												.Replace(@"#numer_lp", p_numer_lp.ToString())
												.Replace(@"#id", _id.ToString())
												.Replace(@"#par", parRaport)
												;
										destfile = Path.Combine(Path.GetTempPath(), Path.GetFileName(destfile));
										if (IsFileinUse(destfile)) return;
									}
									catch (Exception ex)
									{
										Messages.ShowError(@"Błąd odczytu " + select, ex);
									}
								}
								reader.Close();
							}
						}
						catch (Exception ex)
						{
							Messages.ShowError(@"Błąd odczytu " + select, ex);
							return;
						}
					}
					byte[] docByte = LargeObject.LargeObjectRead(controlPanel, "ks_opisy_druk", -1,p_rodz + p_wersja + parRaport, -1);
					if (docByte != null)
					{
						if (File.Exists(destfile))
						{
							try { File.Delete(destfile); }
							catch (Exception cex)
							{
								Messages.ShowMessage(cex.Message);
								return;
							}
						}
						File.WriteAllBytes(destfile, docByte);
					}
				} 
				#endregion

			else
			#region FR06
				if (controlPanel != null && controlPanel.Name == "FR06")
				{
					// Same steps as FR05, using the ks_salda tables, and with a different fixed
					// fallback print description id.
					var select = @" select n.rok_kal, n.mc_kal, coalesce(n.numer_lp,0), coalesce(d.rodz,''), coalesce(d.wersja,''), coalesce(d.sciezka,'')
                                   from ks_salda n
                                   join ks_opisy_druk d on d.id=coalesce(n.id_ks_opisy_druk,22) 
                                   where n.id=:id
                                 ";
					short p_rok_kal = 0;
					short p_mc_kal = 0;
					int p_numer_lp = 0;
					string p_rodz = "";
					string p_wersja = "";
					using (IDbCommand selectCommand = DbFactory.GetCommand(select))
					{
						selectCommand.Parameters.Add(DbFactory.GetDataParameter("id", _id));
						try
						{
							using (IDataReader reader = selectCommand.ExecuteReader())
							{
								if (reader.Read())
								{
									try
									{
										p_rok_kal = short.Parse(reader[0].ToString());
										p_mc_kal = short.Parse(reader[1].ToString());
										p_numer_lp = int.Parse(reader[2].ToString());
										p_rodz = reader[3].ToString();
										p_wersja = reader[4].ToString();
										destfile = reader[5].ToString();
										destfile = destfile
												.Replace(@"#wersja", p_wersja)
												.Replace(@"#rodz", p_rodz)
												.Replace(@"#rok_kal", p_rok_kal.ToString())
												.Replace(@"#mc_kal", p_mc_kal.ToString())
												.Replace(@"#numer_lp", p_numer_lp.ToString())
												.Replace(@"#id", _id.ToString())
												.Replace(@"#par", parRaport)
												;
										destfile = Path.Combine(Path.GetTempPath(), Path.GetFileName(destfile));
										if (IsFileinUse(destfile)) return;
									}
									catch (Exception ex)
									{
										Messages.ShowError(@"Błąd odczytu " + select, ex);
									}
								}
								reader.Close();
							}
						}
						catch (Exception ex)
						{
							Messages.ShowError(@"Błąd odczytu " + select, ex);
							return;
						}
					}
					byte[] docByte = LargeObject.LargeObjectRead(controlPanel, "ks_opisy_druk", -1,p_rodz + p_wersja + parRaport, -1);
					if (docByte != null)
					{
						if (File.Exists(destfile))
						{
							try { File.Delete(destfile); }
							catch (Exception cex)
							{
								Messages.ShowMessage(cex.Message);
								return;
							}
						}
						File.WriteAllBytes(destfile, docByte);
					}
				} 
				#endregion

			else
			#region OPL51A
				if (controlPanel != null && controlPanel.Name == "OPL51A")
				{
					// The print description is chosen by the fixed kind 'O' and version 'A', not
					// by a per-row id. The period columns are rokkal and mckal.
					var select = @" select n.rokkal, n.mckal,  d.rodz, coalesce(d.wersja,''), d.sciezka
                                   from wpx_oplaty_rejestr_bank n
                                   join ks_opisy_druk d on d.rodz='O' and d.wersja ='A'  
                                   where n.id=:id
                                 ";
					short p_rok_kal = 0;
					short p_mc_kal = 0;
					string p_rodz = "";
					string p_wersja = "";

					using (IDbCommand selectCommand = DbFactory.GetCommand(select))
					{
						selectCommand.Parameters.Add(DbFactory.GetDataParameter("id", _id));
						try
						{
							using (IDataReader reader = selectCommand.ExecuteReader())
							{
								if (reader.Read())
								{
									try
									{
										p_rok_kal = short.Parse(reader[0].ToString());
										p_mc_kal = short.Parse(reader[1].ToString());
										p_rodz = reader[2].ToString();
										p_wersja = reader[3].ToString();
										destfile = reader[4].ToString();
										// "#numer_lp" is not replaced in this branch, so that
										// token would stay in the file name.
										destfile = destfile
												.Replace(@"#wersja", p_wersja)
												.Replace(@"#rodz", p_rodz)
												.Replace(@"#rok_kal", p_rok_kal.ToString())
												.Replace(@"#mc_kal", p_mc_kal.ToString())
												.Replace(@"#id", _id.ToString())
												.Replace(@"#par", parRaport)
												;
										destfile = Path.Combine(Path.GetTempPath(), Path.GetFileName(destfile));
										if (IsFileinUse(destfile)) return;
									}
									catch (Exception ex)
									{
										Messages.ShowError(@"Błąd odczytu " + select, ex);
									}
								}
								reader.Close();
							}
						}
						catch (Exception ex)
						{
							Messages.ShowError(@"Błąd odczytu " + select, ex);
							return;
						}
					}
					// As in the other branches, the key is print kind, version and parRaport.
					byte[] docByte = LargeObject.LargeObjectRead(controlPanel, "ks_opisy_druk", -1,p_rodz + p_wersja + parRaport, -1);
					if (docByte != null)
					{
						if (File.Exists(destfile))
						{
							try { File.Delete(destfile); }
							catch (Exception cex)
							{
								Messages.ShowMessage(cex.Message);
								return;
							}
						}
						File.WriteAllBytes(destfile, docByte);
					}
				} 
				#endregion

			else
			#region FileExists
			if (!String.IsNullOrEmpty(fullPath))
				{
					// Reached only when no panel-name branch ran and a template path was given. A
					// missing template shows a message and stops the method.
					if (!File.Exists(fullPath))
					{
						Messages.ShowMessage("Brak pliku " + fullPath);
						return;
					}
					string ext = Path.GetExtension(fullPath);
					string nazwa = Path.GetFileNameWithoutExtension(fullPath);
					// For MR01WYS the output goes to the panel's folder. Its name is the template
					// name followed by rok_kal and numer: "wzor", 5 and 12 give "wzor512.doc".
					if (controlPanel != null && controlPanel.Name == "MR01WYS")
					{
						IFolder folder = FolderFactory.Create(controlPanel);
						string destinationPath = folder.GetFolderPath(controlPanel);
						if (!System.IO.Directory.Exists(destinationPath))
						{
							try
							{
								System.IO.Directory.CreateDirectory(destinationPath);
							}
							catch
							{
								// If the folder cannot be created, the user is told and the temp
								// name with the template's extension is used instead.
								Messages.ShowMessage(@"Deklarowana ścieżka w Folder jest błędna : " + destinationPath + "\n Brak zapisu w Folder.");
								destfile = Path.ChangeExtension(destfile, ext);
							}
						}
						object rk = controlPanel.ControlPanelController.GetCellValue("rok_kal");
						object _num = controlPanel.ControlPanelController.GetCellValue("numer");
						// A null cell value or a missing folder falls back to the temp name with
						// the template's extension.
						if (rk != null && _num != null && System.IO.Directory.Exists(destinationPath))
						{
							destfile = Path.Combine(destinationPath, nazwa + rk.ToString() + _num.ToString() + ext);
						}
						else destfile = Path.ChangeExtension(destfile, ext);
					}
					else destfile = Path.ChangeExtension(destfile, ext);
					// A file left from an earlier run is deleted. If deletion fails, the user is
					// told to check whether it is open, and the method stops.
					if (File.Exists(destfile))
					{
						try
						{
							File.Delete(destfile);
						}
						catch (Exception)
						{
							Messages.ShowMessage("Nie można usunąć dokumentu >>>  " + destfile + "  \n sprawdź czy nie jest otwarty ");
							return;
						}
					}
				} 
				#endregion

			// The template is copied only when nothing exists at destfile yet. Panels that wrote
			// template bytes above keep those bytes.
			if (File.Exists(fullPath) && !File.Exists(destfile))
			{
				File.Copy(fullPath, destfile);
			}

			// wsw decides whether the result is saved and opened. bledy collects the lp_error text
			// for the message shown when it is not.
			bool wsw = true;
			string bledy = "";
			// If no file exists at destfile by now, nothing further happens.
			if (File.Exists(destfile))
			{
				WordDocument wordDocument = new WordDocument();

				wordDocument.Open(destfile);

				using (IDbCommand selectCommand = DbFactory.GetCommand(_select))
				{
					// _select must take :id and return one row per placeholder, with the name in
					// column 0 and the value in column 1.
					selectCommand.Parameters.Add(DbFactory.GetDataParameter("id", _id));
					try
					{
						using (IDataReader reader = selectCommand.ExecuteReader())
						{

							while (reader.Read())
							{
								try
								{
									var fieldName = reader[0].ToString();
									var fieldValue = reader[1].ToString();
									// Name matching uses Contains. A name containing lp_count
									// whose value contains DRUK_NO stops output without a message
									// text. A non-empty lp_error value stops output and keeps its
									// text.
									if (fieldName.Contains("lp_count") && fieldValue.Contains("DRUK_NO")) wsw = false;
									if (fieldName.Contains("lp_error") && !string.IsNullOrEmpty(fieldValue))
									{
										wsw = false;
										bledy = fieldValue;
									}
									// For names containing opl_opis, CRLF pairs are removed from
									// the value before it is inserted.
									if (fieldName.Contains("opl_opis"))
									{
										wordDocument.Replace(fieldName, fieldValue.Replace("\r\n", ""), true, true);
									}
									else
									{
										wordDocument.Replace(fieldName, fieldValue, true, true);
									}
									// Only a name exactly equal to DELETE_ZNACZNIK triggers
									// paragraph removal. It runs after that row's own replacement.
									if (fieldName == "DELETE_ZNACZNIK") DeleteZnacznik(wordDocument, fieldValue);
									// Runs after every row, so "<ENTER>" in any value becomes a
									// line break in the document.
									wordDocument.Replace("<ENTER>", Environment.NewLine, true, true);
								}
								catch (Exception ex)
								{
									// A failing row is reported and the loop continues with the
									// next row.
									Messages.ShowError(@"Błąd odczytu " + _select, ex);
								}
							}
							reader.Close();
						}
						// After all rows, the whole word "m3" becomes "m³", case-sensitive.
						wordDocument.Replace("m3", "m³", true, true);
					}
					catch (Exception aex)
					{
						{ Messages.ShowMessage(aex.Message); }
					}
				}

				// Tables are built after the field replacement, in the document opened from
				// destfile. FR06 fills two separate markers with the same data.
				if (controlPanel != null && controlPanel.Name == "FR04") CreateTableFR04(wordDocument, controlPanel, _id);
				if (controlPanel != null && controlPanel.Name == "OPL25") CreateTableOPL25(wordDocument, controlPanel, _id);
				if (controlPanel != null && controlPanel.Name == "FR05") CreateTableFR05(wordDocument, controlPanel, _id);
				if (controlPanel != null && controlPanel.Name == "OPL35") CreateTableOPL35(wordDocument, controlPanel, _id);
				if (controlPanel != null && controlPanel.Name == "FR06")
				{
					CreateTableFR06(wordDocument, controlPanel, _id, "<<TabelaA>>");
					CreateTableFR06(wordDocument, controlPanel, _id, "<<TabelaB>>");
				}
				if (controlPanel != null && controlPanel.Name == "OPL51A") CreateTableOPL51A(wordDocument, controlPanel, _id);

				// When output is not stopped, the filled file is saved over destfile and then
				// shown.
				if (wsw)
				{
					wordDocument.Save(destfile);
					if (File.Exists(destfile))
					{
						try
						{
							// For FR04, FR05, OPL25 and OPL35 the filled file is written back into
							// the store under _id. FR05 and OPL35 also pass parRaport. Each write
							// is followed by a one-second pause.
							if (controlPanel != null && controlPanel.Name == "FR04")
							{
								LargeObject.LargeObjectWrite(controlPanel, "ks_notaods", _id, destfile, true, "", false);
								Thread.Sleep(1000);
							}
							if (controlPanel != null && controlPanel.Name == "FR05")
							{
								LargeObject.LargeObjectWrite(controlPanel, "ks_wezwanie", _id, destfile, true, parRaport, false);
								Thread.Sleep(1000);
							}
							if (controlPanel != null && controlPanel.Name == "OPL25")
							{
								LargeObject.LargeObjectWrite(controlPanel, "wpx_oplaty_notaods", _id, destfile, true, "", false);
								Thread.Sleep(1000);
							}
							if (controlPanel != null && controlPanel.Name == "OPL35")
							{
								LargeObject.LargeObjectWrite(controlPanel, "wpx_oplaty_wezwanie", _id, destfile, true, parRaport, false);
								Thread.Sleep(1000);
							}
							// The file opens in the linked program after a two-second pause. Any
							// exception from storing or opening is ignored.
							System.Diagnostics.Process.Start(destfile);
							Thread.Sleep(2000);
						}
						catch (Exception) { }
					}
				}
				else
				{
					// When output was stopped, a message appears only if lp_error gave text. The
					// partly filled file is deleted.
					if (!string.IsNullOrEmpty(bledy))
						Messages.ShowMessage("Dokument nie utworzony. DRUK_NO" + "\n" + bledy);
					if (File.Exists(destfile)) File.Delete(destfile);
				}
			}
        }
        /// <summary>
        /// Tries to open the file for exclusive read and write access. An IOException means another
        /// process holds it: the user gets a message and the method returns true. A missing file,
        /// or one that opens, returns false. Other exception types are not caught here.
        /// </summary>
        public static bool IsFileinUse(string pathFileName)
        {
            if (!System.IO.File.Exists(pathFileName)) return false;
            FileInfo file = new FileInfo(pathFileName);
            FileStream stream = null;

            try
            {
                // FileShare.None fails if any other handle is open on the file, even one that only
                // reads.
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
				Messages.ShowMessage(@"Dokument " + file.Name + " jest otwarty. Otwarcie kolejne nie jest możliwe.");
				return true;
            }
            finally
            {
                // A handle that did open is closed at once, so this check leaves the file free for
                // the caller.
                if (stream != null)
                    stream.Close();
            }
            return false;
        }


        /// <summary>
        /// Replaces the first paragraph containing "&lt;&lt;Tabela&gt;&gt;" with a table of
        /// unsettled interest-note positions, plus a total row. The table is built in a scratch
        /// document, and a clone is inserted after the marker paragraph.
        /// </summary>
        private static void CreateTableFR04(WordDocument doc, MyControlPanel controlPanel, long id)
        {
            // Only positions with status false are listed, ordered by due date and then by id.
            var select = @" select nr_dowodu, d_dowodu, term_p, d_zaplaty, kwota, procent, dni_zwloki, k_odsetek
                            from ks_notaods_poz
                            where status=false and id_ks_notaods=:id_ks_notaods 
                            order by term_p, id ";

            // ToList fixes the list of sections before the loop starts inserting tables.
            foreach (WSection secs in doc.Sections.Cast<WSection>().ToList())
            {
                for (int i = 0; i <= secs.Paragraphs.Count - 1; i++)
                {
                    IWParagraph para = secs.Paragraphs[i];
                    // Contains matches the marker anywhere in the paragraph text.
                    if (para.Text.Contains("<<Tabela>>"))
                    {
                        //Create a Word document
                        WordDocument wordDocument = new WordDocument();
                        //Add a section
                        WSection section = wordDocument.AddSection() as WSection;

                        // The table is built in a separate scratch document. A clone of it is
                        // later placed in the target.
                        IWTable table = section.AddTable();

                        // The header row is added first. Its height of 12 is overwritten with 24
                        // below, before any cells are added.
                        WTableRow row = table.AddRow(true, false);
                        row.RowFormat.HorizontalAlignment = RowAlignment.Center;
                        row.Height = 12;
                        row.HeightType = TableRowHeightType.Exactly;

                        Font font = new Font("Verdana", 8, FontStyle.Bold);
                        Font fontROW = new Font("Tahoma", 8, FontStyle.Regular);

                        // Nine widths, one for each header and data column. Each row resets colW
                        // to 0, and a row must not add more cells than there are widths.
                        float[] CellWidth = { 25, 145, 48, 48, 48, 80, 30, 25, 75 };

                        row.Height = 24;
                        int colW = 0;
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Lp");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Numer faktury");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Data faktury");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Termin płatności");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Data zapłaty");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Kwota zapłaty zł.");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"% odsetek");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Dni zwł.");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Kwota odsetek zł.");
                        decimal k_od_C;
                        k_od_C = 0.0m;
                        decimal k_odsetek;
                        k_odsetek = 0.0m;

                        using (IDbCommand selectCommand = DbFactory.GetCommand(select))
                        {
                            selectCommand.Parameters.Add(DbFactory.GetDataParameter("id_ks_notaods", id));
                            try
                            {
                                using (IDataReader reader = selectCommand.ExecuteReader())
                                {
                                    // ilV numbers the rows from 1. It is incremented before the
                                    // try, so a failed row still uses up a number.
                                    int ilV = 0;
                                    while (reader.Read())
                                    {
                                        ilV++;
                                        try
                                        {

                                            // Each data row is exactly 14 points tall, unless a
                                            // wrapping p01T cell switches the row to at-least
                                            // height.
                                            row = table.AddRow(true, false);
                                            row.Height = 14;
                                            row.HeightType = TableRowHeightType.Exactly;
                                            row.RowFormat.WrapTextAround = false;
                                            
                                            colW = 0;


                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, ilV.ToString());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, reader[0].ToString().Trim());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, Format_Date(reader[1].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, Format_Date(reader[2].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, Format_Date(reader[3].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[4].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[5].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, reader[6].ToString());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[7].ToString()));
                                            // The total adds up the interest column, index 7.
                                            // Values that do not parse in the current culture are
                                            // left out.
                                            if (decimal.TryParse(reader[7].ToString(), out k_od_C))
                                            {
                                                k_odsetek += k_od_C;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Messages.ShowError(@"Błąd odczytu " + select, ex);
                                        }
                                    }
                                    reader.Close();
                                }
                            }
                            catch (Exception) { }
                        }
                        // The total row has eight blank p02W cells and the summed interest in the
                        // last column.
                        row = table.AddRow(true, false);
                        row.Height = 16;
                        row.HeightType = TableRowHeightType.Exactly;

                        colW = 0;
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02N", font, Format_Decimal(k_odsetek.ToString()));

                        // Marking the first row as a header makes it repeat on each page the table
                        // spans.
                        row = table.Rows[0];
                        row.IsHeader = true;
                        
                        // Turns the "<ENTER>" markers that CellFormat put into long texts into
                        // real line breaks, before the table is cloned.
                        wordDocument.Replace("<ENTER>", Environment.NewLine, true, true);

                        //Add paragraph
                        WTextBody txtbody = (para as WParagraph).OwnerTextBody;

                        // The clone is inserted directly after the marker paragraph, in that
                        // paragraph's own text body.
                        txtbody.ChildEntities.Insert(txtbody.ChildEntities.IndexOf(para) + 1, table.Clone());
                        // The marker is blanked throughout the document, so later paragraphs no
                        // longer match and only one table is inserted.
                        doc.Replace("<<Tabela>>", "", true, true);
                        // Closes the scratch document that held the original table.
                        table.Document.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Builds the demand-letter table at "&lt;&lt;Tabela&gt;&gt;" in the same way as
        /// CreateTableFR04. Positions are grouped per invoice, and the total sums amount plus
        /// interest.
        /// </summary>
        private static void CreateTableFR05(WordDocument doc, MyControlPanel controlPanel, long id)
        {
            // Groups unsettled positions by invoice, keeping the earliest due date and summing
            // days and interest. The rate is interest × 100 × 365 / days / amount, rounded to 2
            // places: 10 interest on 1000 over 73 days gives 5.00. nullif turns a zero divisor
            // into a null rate.
            var select = @"
                            select nr_dowodu, d_dowodu, term_p, kwota, round(k_odsetek*100*365/nullif(dni_zwloki,0)/nullif(kwota,0),2) as procent, dni_zwloki, k_odsetek, kwota+k_odsetek
                            from (
                                   select nr_dowodu, d_dowodu, min(term_p) as term_p, kwota, 0 as procent,  sum(dni_zwloki) as dni_zwloki, sum(k_odsetek) as k_odsetek
                                   from ks_wezwanie_poz
                                   where status=false and id_ks_wezwanie=:id_ks_wezwanie 
                                   group by nr_dowodu, d_dowodu, kwota                                   
                                 ) x
                            order by d_dowodu     

                      ";

            foreach (WSection secs in doc.Sections.Cast<WSection>().ToList())
            {
                for (int i = 0; i <= secs.Paragraphs.Count - 1; i++)
                {
                    IWParagraph para = secs.Paragraphs[i];
                    if (para.Text.Contains("<<Tabela>>"))
                    {
                        //Create a Word document
                        WordDocument wordDocument = new WordDocument();
                        //Add a section
                        WSection section = wordDocument.AddSection() as WSection;

                        IWTable table = section.AddTable();

                        WTableRow row = table.AddRow(true, false);
                        row.RowFormat.HorizontalAlignment = RowAlignment.Center;
                        row.Height = 12;
                        row.HeightType = TableRowHeightType.Exactly;

                        Font font = new Font("Verdana", 8, FontStyle.Bold);
                        Font fontROW = new Font("Tahoma", 8, FontStyle.Regular);

                        // Nine widths for nine columns. The last column holds amount plus
                        // interest.
                        float[] CellWidth = { 25, 130, 48, 48, 75, 30, 25, 65, 75 };

                        row.Height = 24;
                        int colW = 0;
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Lp");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Numer faktury");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Data faktury");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Termin płatności");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Kwota należności zł.");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"%  odsetek skł.");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Dni zwł.");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Kwota odsetek zł.");
                        CellFormat(row.AddCell(), CellWidth[colW++], "p20", font, "Kwota razem zł.");
                        decimal k_od_C;
                        k_od_C = 0.0m;
                        decimal k_odsetek;
                        k_odsetek = 0.0m;

                        using (IDbCommand selectCommand = DbFactory.GetCommand(select))
                        {
                            selectCommand.Parameters.Add(DbFactory.GetDataParameter("id_ks_wezwanie", id));
                            try
                            {
                                using (IDataReader reader = selectCommand.ExecuteReader())
                                {
                                    int ilV = 0;
                                    while (reader.Read())
                                    {
                                        ilV++;
                                        try
                                        {

                                            row = table.AddRow(true, false);
                                            row.Height = 14;
                                            row.HeightType = TableRowHeightType.Exactly;
                                            row.RowFormat.WrapTextAround = false;

                                            colW = 0;

                                            // Cost and compensation rows show only their name and
                                            // the final sum. The Lp counter still advances for
                                            // them.
                                            if (reader[0].ToString().StartsWith("Koszty") || reader[0].ToString().StartsWith("Odszkodowanie"))
                                            {
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, "");
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, reader[0].ToString().Trim());
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, "");
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, "");
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, "");
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, "");
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, "");
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, "");
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[7].ToString()));
                                            }
                                            else
                                            {
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, ilV.ToString());
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, reader[0].ToString().Trim());
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, Format_Date(reader[1].ToString()));
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, Format_Date(reader[2].ToString()));
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[3].ToString()));
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[4].ToString()));
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, reader[5].ToString());
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[6].ToString()));
                                                CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[7].ToString()));
                                            }

                                            // The total adds up column 7, amount plus interest, so
                                            // it includes the cost and compensation rows.
                                            if (decimal.TryParse(reader[7].ToString(), out k_od_C))
                                            {
                                                k_odsetek += k_od_C;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Messages.ShowError(@"Błąd odczytu " + select, ex);
                                        }
                                    }
                                    reader.Close();
                                }
                            }
                            catch (Exception) { }
                        }
                        row = table.AddRow(true, false);
                        row.Height = 16;
                        row.HeightType = TableRowHeightType.Exactly;

                        colW = 0;
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02N", font, Format_Decimal(k_odsetek.ToString()));

                        row = table.Rows[0];
                        row.IsHeader = true;

                        // Turns "<ENTER>" markers in wrapped cells into line breaks, as in FR04.
                        wordDocument.Replace("<ENTER>", Environment.NewLine, true, true);

                        WTextBody txtbody = (para as WParagraph).OwnerTextBody;

                        // The clone is placed directly after the marker paragraph, and the marker
                        // is then blanked throughout the document.
                        txtbody.ChildEntities.Insert(txtbody.ChildEntities.IndexOf(para) + 1, table.Clone());

                        doc.Replace("<<Tabela>>", "", true, true);
                        table.Document.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Builds the balance table at the marker passed in. This lets FR06 fill
        /// "&lt;&lt;TabelaA&gt;&gt;" and "&lt;&lt;TabelaB&gt;&gt;" with the same rows.
        /// </summary>
        private static void CreateTableFR06(WordDocument doc, MyControlPanel controlPanel, long id, string tabela)
        {
            // A null status is treated as false, so positions with no status are listed too.
            var select = @" select nr_dowodu, d_dowodu, term_p, opis, kwota_nal
                               from ks_salda_poz
                               where coalesce(status,false)=false and id_ks_salda=:id_ks_salda 
                               order by term_p, id ";

            foreach (WSection secs in doc.Sections.Cast<WSection>().ToList())
            {
                for (int i = 0; i <= secs.Paragraphs.Count - 1; i++)
                {
                    IWParagraph para = secs.Paragraphs[i];
                    if (para.Text.Contains(tabela))
                    {
                        //Create a Word document
                        WordDocument wordDocument = new WordDocument();
                        //Add a section
                        WSection section = wordDocument.AddSection() as WSection;

                        IWTable table = section.AddTable();

                        WTableRow row = table.AddRow(true, false);
                        row.RowFormat.HorizontalAlignment = RowAlignment.Center;
                        row.Height = 12;
                        row.HeightType = TableRowHeightType.Exactly;

                        Font font = new Font("Verdana", 8, FontStyle.Bold);
                        Font fontROW = new Font("Tahoma", 8, FontStyle.Regular);

                        // Six widths for six columns. The wide fifth column holds the description,
                        // which may wrap.
                        float[] CellWidth = { 25, 150, 52, 52, 180, 75 };

                        row.Height = 24;
                        int colW = 0;
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Lp");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Numer faktury");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Data faktury");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Termin płatności");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Opis");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Kwota należności");
                        decimal k_od_C;
                        k_od_C = 0.0m;
                        decimal k_odsetek;
                        k_odsetek = 0.0m;

                        using (IDbCommand selectCommand = DbFactory.GetCommand(select))
                        {
                            selectCommand.Parameters.Add(DbFactory.GetDataParameter("id_ks_salda", id));
                            try
                            {
                                using (IDataReader reader = selectCommand.ExecuteReader())
                                {
                                    int ilV = 0;
                                    while (reader.Read())
                                    {
                                        ilV++;
                                        try
                                        {

                                            row = table.AddRow(true, false);
                                            row.Height = 14;
                                            row.HeightType = TableRowHeightType.Exactly;
                                            row.RowFormat.WrapTextAround = false;

                                            colW = 0;

                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, ilV.ToString());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, reader[0].ToString().Trim());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, Format_Date(reader[1].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, Format_Date(reader[2].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, reader[3].ToString());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[4].ToString()));
                                            // The total adds up the receivable amount, index 4.
                                            // Values that do not parse are left out.
                                            if (decimal.TryParse(reader[4].ToString(), out k_od_C))
                                            {
                                                k_odsetek += k_od_C;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Messages.ShowError(@"Błąd odczytu " + select, ex);
                                        }
                                    }
                                    reader.Close();
                                }
                            }
                            catch (Exception) { }
                        }
                        row = table.AddRow(true, false);
                        row.Height = 16;
                        row.HeightType = TableRowHeightType.Exactly;

                        colW = 0;
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02N", font, Format_Decimal(k_odsetek.ToString()));

                        row = table.Rows[0];
                        row.IsHeader = true;
                        wordDocument.Replace("<ENTER>", Environment.NewLine, true, true);

                        //Add paragraph
                        WTextBody txtbody = (para as WParagraph).OwnerTextBody;

                        // Insertion and blanking work as in the other builders. Only the first
                        // paragraph containing this method's marker gets a table.
                        txtbody.ChildEntities.Insert(txtbody.ChildEntities.IndexOf(para) + 1, table.Clone());
                        doc.Replace(tabela, "", true, true);
                        table.Document.Close();
                    }
                }
            }
        }


        /// <summary>
        /// Builds the interest-note table for the fee tables at "&lt;&lt;Tabela&gt;&gt;", with the
        /// same columns and total as CreateTableFR04 but a case reference in the second column.
        /// </summary>
        private static void CreateTableOPL25(WordDocument doc, MyControlPanel controlPanel, long id)
        {
            // The first column joins fee type and kind, two spaces, and the case reference. A null
            // part counts as an empty string.
            var select = @" select coalesce(typ_oplaty,'')||coalesce(rodz_oplaty,'')||'  '||coalesce(znak_sprawy,''),
                                      data_info, termp, d_zaplaty, 
                                      kwota, procent, dni_zwloki, k_odsetek
                               from wpx_oplaty_notaods_poz
                               where status=false and id_wpx_oplaty_notaods=:id_wpx_oplaty_notaods 
                               order by termp, id ";

            foreach (WSection secs in doc.Sections.Cast<WSection>().ToList())
            {
                for (int i = 0; i <= secs.Paragraphs.Count - 1; i++)
                {
                    IWParagraph para = secs.Paragraphs[i];
                    if (para.Text.Contains("<<Tabela>>"))
                    {
                        //Create a Word document
                        WordDocument wordDocument = new WordDocument();
                        //Add a section
                        WSection section = wordDocument.AddSection() as WSection;

                        IWTable table = section.AddTable();

                        WTableRow row = table.AddRow(true, false);
                        row.RowFormat.HorizontalAlignment = RowAlignment.Center;
                        row.Height = 12;
                        row.HeightType = TableRowHeightType.Exactly;

                        Font font = new Font("Verdana", 8, FontStyle.Bold);
                        Font fontROW = new Font("Tahoma", 8, FontStyle.Regular);

                        float[] CellWidth = { 25, 145, 48, 48, 48, 80, 30, 25, 75 };

                        row.Height = 24;
                        int colW = 0;
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Lp");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Znak sprawy");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Data informacji");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Termin płatności");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Data zapłaty");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Kwota zapłaty zł.");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"% odsetek");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Dni zwł.");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Kwota odsetek zł.");
                        decimal k_od_C;
                        k_od_C = 0.0m;
                        decimal k_odsetek;
                        k_odsetek = 0.0m;

                        using (IDbCommand selectCommand = DbFactory.GetCommand(select))
                        {
                            selectCommand.Parameters.Add(DbFactory.GetDataParameter("id_wpx_oplaty_notaods", id));
                            try
                            {
                                using (IDataReader reader = selectCommand.ExecuteReader())
                                {
                                    int ilV = 0;
                                    while (reader.Read())
                                    {
                                        ilV++;
                                        try
                                        {

                                            row = table.AddRow(true, false);
                                            row.Height = 14;
                                            row.HeightType = TableRowHeightType.Exactly;
                                            row.RowFormat.WrapTextAround = false;
                                            
                                            colW = 0;


                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, ilV.ToString());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, reader[0].ToString().Trim());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, Format_Date(reader[1].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, Format_Date(reader[2].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, Format_Date(reader[3].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[4].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[5].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, reader[6].ToString());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[7].ToString()));
                                            // The total adds up interest, index 7.
                                            if (decimal.TryParse(reader[7].ToString(), out k_od_C))
                                            {
                                                k_odsetek += k_od_C;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Messages.ShowError(@"Błąd odczytu " + select, ex);
                                        }
                                    }
                                    reader.Close();
                                }
                            }
                            catch (Exception) { }
                        }
                        row = table.AddRow(true, false);
                        row.Height = 16;
                        row.HeightType = TableRowHeightType.Exactly;

                        colW = 0;
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02N", font, Format_Decimal(k_odsetek.ToString()));

                        row = table.Rows[0];
                        row.IsHeader = true;
                        
                        //Add paragraph
                        WTextBody txtbody = (para as WParagraph).OwnerTextBody;
                        table.Document.EncryptDocument("DOC_PASSWORD_PLACEHOLDER");
                        // The clone goes directly after the marker paragraph. The marker is then
                        // blanked throughout the document.
                        txtbody.ChildEntities.Insert(txtbody.ChildEntities.IndexOf(para) + 1, table.Clone());
                        
                        doc.Replace("<<Tabela>>", "", true, true);
                        table.Document.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Builds the fee demand table at "&lt;&lt;Tabela&gt;&gt;". Its columns match
        /// CreateTableFR05, but with a case reference and no grouping.
        /// </summary>
        private static void CreateTableOPL35(WordDocument doc, MyControlPanel controlPanel, long id)
        {
            // Column 7 is amount plus interest per position. It is the value summed into the total
            // row.
            var select = @" select coalesce(typ_oplaty,'')||coalesce(rodz_oplaty,'')||'  '||coalesce(znak_sprawy,''),
                                      data_info, termp, 
                                      kwota, procent, dni_zwloki, k_odsetek, kwota+k_odsetek
                               from wpx_oplaty_wezwanie_poz
                               where status=false and id_wpx_oplaty_wezwanie=:id_wpx_oplaty_wezwanie 
                               order by termp, id ";

            foreach (WSection secs in doc.Sections.Cast<WSection>().ToList())
            {
                for (int i = 0; i <= secs.Paragraphs.Count - 1; i++)
                {
                    IWParagraph para = secs.Paragraphs[i];
                    if (para.Text.Contains("<<Tabela>>"))
                    {
                        //Create a Word document
                        WordDocument wordDocument = new WordDocument();
                        //Add a section
                        WSection section = wordDocument.AddSection() as WSection;

                        IWTable table = section.AddTable();

                        WTableRow row = table.AddRow(true, false);
                        row.RowFormat.HorizontalAlignment = RowAlignment.Center;
                        row.Height = 12;
                        row.HeightType = TableRowHeightType.Exactly;

                        Font font = new Font("Verdana", 8, FontStyle.Bold);
                        Font fontROW = new Font("Tahoma", 8, FontStyle.Regular);

                        float[] CellWidth = { 25, 140, 48, 48, 70, 30, 25, 60, 70 };

                        row.Height = 24;
                        int colW = 0;
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Lp");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Znak sprawy");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Data informacji");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Termin płatności");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Kwota zł.");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"% odsetek");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Dni zwł.");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Kwota odsetek zł.");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Kwota razem zł.");
                        decimal k_od_C;
                        k_od_C = 0.0m;
                        decimal k_odsetek;
                        k_odsetek = 0.0m;

                        using (IDbCommand selectCommand = DbFactory.GetCommand(select))
                        {
                            selectCommand.Parameters.Add(DbFactory.GetDataParameter("id_wpx_oplaty_wezwanie", id));
                            try
                            {
                                using (IDataReader reader = selectCommand.ExecuteReader())
                                {
                                    int ilV = 0;
                                    while (reader.Read())
                                    {
                                        ilV++;
                                        try
                                        {

                                            row = table.AddRow(true, false);
                                            row.Height = 14;
                                            row.HeightType = TableRowHeightType.Exactly;
                                            row.RowFormat.WrapTextAround = false;
                                            
                                            colW = 0;


                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, ilV.ToString());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, reader[0].ToString().Trim());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, Format_Date(reader[1].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, Format_Date(reader[2].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[3].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[4].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, reader[5].ToString());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[6].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[7].ToString()));
                                            if (decimal.TryParse(reader[7].ToString(), out k_od_C))
                                            {
                                                k_odsetek += k_od_C;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Messages.ShowError(@"Błąd odczytu " + select, ex);
                                        }
                                    }
                                    reader.Close();
                                }
                            }
                            catch (Exception) { }
                        }
                        row = table.AddRow(true, false);
                        row.Height = 16;
                        row.HeightType = TableRowHeightType.Exactly;

                        colW = 0;
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02N", font, Format_Decimal(k_odsetek.ToString()));

                        row = table.Rows[0];
                        row.IsHeader = true;
                        //Add paragraph
                        WTextBody txtbody = (para as WParagraph).OwnerTextBody;

                        txtbody.ChildEntities.Insert(txtbody.ChildEntities.IndexOf(para) + 1, table.Clone());
                        doc.Replace("<<Tabela>>", "", true, true);
                        table.Document.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Builds the bank-register interest table at "&lt;&lt;Tabela&gt;&gt;". Most of the data
        /// comes from positional elements of the podst_ods array, with fallbacks to other columns.
        /// </summary>
        private static void CreateTableOPL51A(WordDocument doc, MyControlPanel controlPanel, long id)
        {
            // Array element 3 also chooses which of three registers supplies data_info. The rate
            // falls back to 8 when element 10 is null. Days late fall back to payment date minus
            // due date. Only rows with i_update above 1 are listed.
            var select = @" select coalesce(rb.podst_ods[3],'')||coalesce(rb.podst_ods[4],'')||'  '||coalesce( rb.podst_ods[5],'') as typ_rodz_znak_sprawy,  
                                      coalesce(rs.data_info,rz.data_info,rp.data_info) as data_info, 
                                      coalesce(rb.podst_ods[7]::date,rb.termp) as termp,
                                      coalesce(rb.podst_ods[8]::date,data_trans,rb.d_dowodu) as d_zaplaty,                                                                                                                
                                      coalesce(rb.podst_ods[10]::numeric,8.0)::int as procent,                           
                                      coalesce(rb.podst_ods[9]::integer, coalesce(rb.podst_ods[8]::date,data_trans,rb.d_dowodu)-coalesce(rb.podst_ods[7]::date,rb.termp)  ) as dni_zwloki,  
                                      coalesce(rb.podst_ods[6]::numeric,0.0) as kw_nal_glownej,   
                                      rb.kwota as k_odsetek
                                   
                               from wpx_oplaty_rejestr_bank rb
                               left join wpx_oplaty_rejestr             rs on rb.podst_ods[3]='S' and rs.id=rb.podst_ods[2]::bigint                  
                               left join wpx_oplaty_rejestr_zmienne     rz on rb.podst_ods[3]='Z' and rz.id=rb.podst_ods[2]::bigint         
                               left join wpx_oplaty_rejestr_podwyzszona rp on rb.podst_ods[3]='P' and rp.id=rb.podst_ods[2]::bigint                               
                               where coalesce(rb.podst_ods[1]::bigint,rb.id) =:id_wpx_oplaty_rejestr_bank and rb.i_update > 1                          
                               order by termp, rb.id ";

            foreach (WSection secs in doc.Sections.Cast<WSection>().ToList())
            {
                for (int i = 0; i <= secs.Paragraphs.Count - 1; i++)
                {
                    IWParagraph para = secs.Paragraphs[i];
                    if (para.Text.Contains("<<Tabela>>"))
                    {
                        //Create a Word document
                        WordDocument wordDocument = new WordDocument();
                        //Add a section
                        WSection section = wordDocument.AddSection() as WSection;

                        IWTable table = section.AddTable();

                        WTableRow row = table.AddRow(true, false);
                        row.RowFormat.HorizontalAlignment = RowAlignment.Center;
                        row.Height = 12;
                        row.HeightType = TableRowHeightType.Exactly;

                        Font font = new Font("Verdana", 8, FontStyle.Bold);
                        Font fontROW = new Font("Tahoma", 8, FontStyle.Regular);

                        // Nine widths. The rate and days columns are narrower here than in the
                        // other builders.
                        float[] CellWidth = { 25, 145, 48, 48, 48, 25, 25, 80, 70 };

                        // The header row is 36 points tall to fit the longer column labels.
                        row.Height = 36;
                        int colW = 0;
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Lp");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Nr informacji");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Data informacji");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Termin płatności");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Data zapłaty");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"% ods.");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Dni zwł.");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Zaliczono na należność główną zł.");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p20", font, @"Kwota odsetek zł.");
                        decimal k_od_C;
                        k_od_C = 0.0m;
                        decimal k_odsetek;
                        k_odsetek = 0.0m;

                        using (IDbCommand selectCommand = DbFactory.GetCommand(select))
                        {
                            selectCommand.Parameters.Add(DbFactory.GetDataParameter("id_wpx_oplaty_rejestr_bank", id));
                            try
                            {
                                using (IDataReader reader = selectCommand.ExecuteReader())
                                {
                                    int ilV = 0;
                                    while (reader.Read())
                                    {
                                        ilV++;
                                        try
                                        {

                                            row = table.AddRow(true, false);
                                            row.Height = 14;
                                            row.HeightType = TableRowHeightType.Exactly;
                                            row.RowFormat.WrapTextAround = false;

                                            colW = 0;


                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, ilV.ToString());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, reader[0].ToString().Trim());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, Format_Date(reader[1].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, Format_Date(reader[2].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01C", fontROW, Format_Date(reader[3].ToString()));
                                            // Rate and days are shown as returned, without decimal
                                            // formatting.
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, reader[4].ToString());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, reader[5].ToString());
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[6].ToString()));
                                            CellFormat(row.AddCell(), CellWidth[colW++], @"p01N", fontROW, Format_Decimal(reader[7].ToString()));
                                            // The total adds up interest, index 7.
                                            if (decimal.TryParse(reader[7].ToString(), out k_od_C))
                                            {
                                                k_odsetek += k_od_C;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Messages.ShowError(@"Błąd odczytu " + select, ex);
                                        }
                                    }
                                    reader.Close();
                                }
                            }
                            catch (Exception) { }
                        }
                        row = table.AddRow(true, false);
                        row.Height = 16;
                        row.HeightType = TableRowHeightType.Exactly;

                        colW = 0;
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02W", font, @"");
                        CellFormat(row.AddCell(), CellWidth[colW++], @"p02N", font, Format_Decimal(k_odsetek.ToString()));

                        row = table.Rows[0];
                        row.IsHeader = true;

                        //Add paragraph
                        WTextBody txtbody = (para as WParagraph).OwnerTextBody;
                        txtbody.ChildEntities.Insert(txtbody.ChildEntities.IndexOf(para) + 1, table.Clone());

                        doc.Replace("<<Tabela>>", "", true, true);
                        table.Document.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Parses the text as a date in the current culture and formats it as dd.MM.yyyy. Text that
        /// does not parse, including an empty value, gives an empty string.
        /// </summary>
        private static string Format_Date(string p)
        {
            string result = "";
            DateTime d_p;
            if (DateTime.TryParse(p, out d_p))
            {
                result = Convert.ToDateTime(d_p).ToString("dd.MM.yyyy");
            }
            return result;
        }
        /// <summary>
        /// Parses the text in the current culture and writes two decimals with spaces between
        /// groups of three digits. 1234567.891 gives "1 234 567.89", using the culture's decimal
        /// sign. Text that does not parse gives an empty string.
        /// </summary>
        private static string Format_Decimal(string p)
        {
            string result = "";
            decimal d_p;
            if (decimal.TryParse(p, out d_p))
            {
                result = d_p.ToString("###### ### ##0.00");
            }
            return result;
        }
        /// <summary>
        /// Removes paragraphs from the first section only. A value with a bar gives start and end
        /// markers and removes the range between them; a value without a bar removes every
        /// paragraph containing it.
        /// </summary>
        private static void DeleteZnacznik(WordDocument doc, string cc)
        {
            // The text before the bar is the start marker and the text after it is the end marker.
            if (cc.Contains(@"|"))
            {
                int n_start = 0;
                int n_stop = 0;

                // The last paragraph containing each marker wins. Its index is kept.
                for (int j = 0; j < doc.Sections[0].Paragraphs.Count; j++)
                {
                    if (doc.Sections[0].Paragraphs[j].Text.Contains(cc.Split('|')[0])) n_start = j;
                    if (doc.Sections[0].Paragraphs[j].Text.Contains(cc.Split('|')[1])) n_stop = j;
                }
                // A marker found only in paragraph 0, or not found at all, leaves the section
                // unchanged. An end found before the start also removes nothing.
                if (n_start > 0 && n_stop > 0)
                {
                    // Removes from the end back to the start, including both marker paragraphs.
                    // Going backwards keeps the lower indexes valid while paragraphs are removed.
                    for (int j = n_stop; j >= n_start; j--)
                    {
                        doc.Sections[0].Paragraphs.RemoveAt(j);
                    }
                }
            }
            else
            {
                // Every paragraph whose text contains the value is removed.
                for (int j = 0; j < doc.Sections[0].Paragraphs.Count; j++)
                {
                    if (doc.Sections[0].Paragraphs[j].Text.Contains(cc))
                    {
                        doc.Sections[0].Paragraphs.RemoveAt(j);
                        // Steps back after a removal, because the next paragraph has moved into
                        // the current index.
                        j--;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the measured width of the text minus trailing blank pixels. It draws the text
        /// followed by a bar, right-aligned in a 32-pixel strip, and scans leftwards for the first
        /// non-white pixel.
        /// </summary>
        public static int MeasureDisplayStringWidth(Graphics graphics, string text, Font font)
        {
            Bitmap objBitmap = new Bitmap(32, 1, PixelFormat.Format32bppArgb);
            // MeasureString's width includes padding. The pixel scan below subtracts part of it.
            SizeF textSize = graphics.MeasureString(text, font);
            Graphics objGraphics = Graphics.FromImage(objBitmap);

            int width = (int)textSize.Width;

            if (objGraphics != null)
            {
                objGraphics.Clear(Color.White);
                // The bar gives the scan a visible end point, even for text that ends in spaces.
                // The text is drawn so that it ends near the strip's right edge.
                objGraphics.DrawString(text + "|", font, Brushes.Black, 32 - width, -font.Height / 2);

                // width drops by one for each column checked, including the first non-white one.
                // If that pixel is found at x 29, the scan checks 31, 30 and 29, and width falls
                // by 3.
                for (int xPixel = 32 - 1; xPixel >= 0; --xPixel)
                {
                    --width;
                    if (objBitmap.GetPixel(xPixel, 0).R != 255) break;
                }
            }
            return width;
        }


        /// <summary>
        /// Sets the cell width, adds one paragraph with the text and applies the border, colour and
        /// alignment set chosen by key_format. Each key is tested separately, so an unknown key
        /// gets only the width and the text-free paragraph.
        /// </summary>
        private static void CellFormat(WTableCell cell, float width, string key_format, Font font, string text)
        {
            IWParagraph para;

            // Left-aligned text cells are measured first. Long or multi-line text is switched to
            // the wrapping p01T style.
            if (key_format == @"p01C")
            {
                Graphics objGraphics;
                int str_width;
                Bitmap objBitmap = new Bitmap(1, 1);
                objGraphics = Graphics.FromImage(objBitmap);
                // Measured on a 1×1 bitmap, which is used only as a drawing surface.
                str_width = (int)objGraphics.MeasureString(text, font).Width;
                objGraphics.Dispose();
                objBitmap.Dispose();
                // CRLF is handled before a lone LF so that a pair becomes one marker. The builders
                // later turn "<ENTER>" into line breaks.
                if (text.Contains("\r\n"))
                {
                    text = text.Replace("\r\n", "<ENTER>");
                }
                if (text.Contains("\n"))
                {
                    text = text.Replace("\n", "<ENTER>");
                }
                // Wraps when the text measures over 1.66 times the cell width. For width 145 that
                // is about 240 units.
                if (text.Contains("<ENTER>") || str_width > width * 1.66)
                {
                    key_format = "p01T";
                }
            }
            cell.Width = width;
            para = cell.AddParagraph();
            // Header cells: grey background, centred text, a heavier bottom border and a white
            // bottom border colour.
            if (key_format == "p20")
            {
                cell.CellFormat.Borders.Bottom.Color = Color.White;

                cell.CellFormat.Borders.Top.LineWidth = 1.2F;
                cell.CellFormat.Borders.Bottom.LineWidth = 1.7F;
                cell.CellFormat.Borders.Left.LineWidth = 0.7F;
                cell.CellFormat.Borders.Right.LineWidth = 0.7F;
                cell.CellFormat.BackColor = Color.WhiteSmoke;
                para.AppendText(text).CharacterFormat.Font = font;
                para.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
                para.ParagraphFormat.BeforeSpacing = 2F;
            }
            // Like p20, but with no bottom border width.
            if (key_format == "p21")
            {
                cell.CellFormat.Borders.Bottom.Color = Color.White;
                cell.CellFormat.Borders.Top.LineWidth = 1.2F;
                cell.CellFormat.Borders.Bottom.LineWidth = 0F;
                cell.CellFormat.Borders.Left.LineWidth = 0.7F;
                cell.CellFormat.Borders.Right.LineWidth = 0.7F;
                cell.CellFormat.BackColor = Color.WhiteSmoke;
                para.AppendText(text).CharacterFormat.Font = font;
                para.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
                para.ParagraphFormat.BeforeSpacing = 2F;
            }
            // Like p20, but with a white, zero-width top border and no spacing before the text.
            if (key_format == "p22")
            {
                cell.CellFormat.Borders.Top.Color = Color.White;

                cell.CellFormat.Borders.Top.LineWidth = 0;
                cell.CellFormat.Borders.Bottom.LineWidth = 1.7F;
                cell.CellFormat.Borders.Left.LineWidth = 0.7F;
                cell.CellFormat.Borders.Right.LineWidth = 0.7F;
                cell.CellFormat.BackColor = Color.WhiteSmoke;
                para.AppendText(text).CharacterFormat.Font = font;
                para.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
            }
            // Plain data text: black borders, no top line, left-aligned with a 2-point indent.
            if (key_format == "p01C")
            {
                cell.CellFormat.Borders.Color = Color.Black;
                cell.CellFormat.Borders.Top.LineWidth = 0F;
                cell.CellFormat.Borders.Bottom.LineWidth = 0.7F;
                cell.CellFormat.Borders.Left.LineWidth = 0.7F;
                cell.CellFormat.Borders.Right.LineWidth = 0.7F;
                cell.CellFormat.BackColor = Color.White;
                para.AppendText(text).CharacterFormat.Font = font;
                para.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Left;
                para.ParagraphFormat.LeftIndent = 2F;
                para.ParagraphFormat.BeforeSpacing = 2F;
            }
            // Same as p01C, but the text wraps and the row may grow taller than its fixed height.
            if (key_format == "p01T")
            {
                cell.CellFormat.Borders.Color = Color.Black;
                cell.CellFormat.Borders.Top.LineWidth = 0F;
                cell.CellFormat.Borders.Bottom.LineWidth = 0.7F;
                cell.CellFormat.Borders.Left.LineWidth = 0.7F;
                cell.CellFormat.Borders.Right.LineWidth = 0.7F;
                cell.CellFormat.BackColor = Color.White;
                cell.CellFormat.TextWrap = true;
                para.AppendText(text).CharacterFormat.Font = font;
                para.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Left;
                para.ParagraphFormat.LeftIndent = 2F;
                para.ParagraphFormat.BeforeSpacing = 2F;
                cell.OwnerRow.HeightType = TableRowHeightType.AtLeast;
            }
            // Line breaks become spaces. The row height is set from TextRenderer's measured height
            // at the cell width, with word wrapping.
            if (key_format == "p01S")
            {
                text = text.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
                cell.CellFormat.Borders.Color = Color.Black;
                cell.CellFormat.Borders.Top.LineWidth = 0F;
                cell.CellFormat.Borders.Bottom.LineWidth = 0.7F;
                cell.CellFormat.Borders.Left.LineWidth = 0.7F;
                cell.CellFormat.Borders.Right.LineWidth = 0.7F;
                cell.CellFormat.BackColor = Color.White;
                cell.CellFormat.TextWrap = true;
                para.AppendText(text).CharacterFormat.Font = font;
                para.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Left;
                para.ParagraphFormat.LeftIndent = 2F;
                para.ParagraphFormat.BeforeSpacing = 2F;
                Size proposedSize = new Size((int)width, Int32.MaxValue);
                proposedSize = TextRenderer.MeasureText(text, font, proposedSize, TextFormatFlags.WordBreak);
                cell.OwnerRow.Height = proposedSize.Height;
            }
            // Numbers: right-aligned with a 2-point right indent.
            if (key_format == "p01N")
            {
                cell.CellFormat.Borders.Color = Color.Black;
                cell.CellFormat.Borders.Top.LineWidth = 0F;
                cell.CellFormat.Borders.Bottom.LineWidth = 0.7F;
                cell.CellFormat.Borders.Left.LineWidth = 0.7F;
                cell.CellFormat.Borders.Right.LineWidth = 0.7F;
                cell.CellFormat.BackColor = Color.White;
                para.AppendText(text).CharacterFormat.Font = font;
                para.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Right;
                para.ParagraphFormat.RightIndent = 2F;
                para.ParagraphFormat.BeforeSpacing = 2F;
            }
            // Total cell: heavy borders on all sides, grey background, right-aligned.
            if (key_format == "p02N")
            {
                cell.CellFormat.Borders.Color = Color.Black;
                cell.CellFormat.Borders.Top.LineWidth = 1.7F;
                cell.CellFormat.Borders.Bottom.LineWidth = 1.7F;
                cell.CellFormat.Borders.Left.LineWidth = 1.7F;
                cell.CellFormat.Borders.Right.LineWidth = 1.7F;
                cell.CellFormat.BackColor = Color.WhiteSmoke;
                para.AppendText(text).CharacterFormat.Font = font;
                para.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Right;
                para.ParagraphFormat.RightIndent = 2F;
                para.ParagraphFormat.BeforeSpacing = 3F;
            }
            // Blank total-row cells: only a heavy black top line, which closes off the table above
            // them.
            if (key_format == "p02W")
            {
                cell.CellFormat.Borders.Color = Color.White;
                cell.CellFormat.Borders.Top.Color = Color.Black;
                cell.CellFormat.Borders.Top.LineWidth = 1.7F;
                cell.CellFormat.Borders.Bottom.LineWidth = 0F;
                cell.CellFormat.Borders.Left.LineWidth = 0F;
                cell.CellFormat.Borders.Right.LineWidth = 0F;
                cell.CellFormat.BackColor = Color.White;
                para.AppendText(text).CharacterFormat.Font = font;
                para.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Left;
                para.ParagraphFormat.LeftIndent = 2F;
                para.ParagraphFormat.BeforeSpacing = 3F;
            }
        }
		#endregion
	}
}
