/*
 * Stores files in PostgreSQL large objects, deflate-compressed, and tracks each stored copy as a
 * row in the largeobject table. A row is found by (name_table, id_table) when id_table is zero or
 * more, and by (name_table, opis) when it is negative. The highest kopia counts as the latest
 * copy. LargeObjectWrite compresses a disk file into a new or existing object and then writes its
 * metadata row; LargeObjectRead decompresses one back into memory, LargeObjectShow writes that to
 * a file and opens it, and LargeObjectSave stores a fresh copy re-read from a recorded path. For
 * four print tables the source row also gets a print date and copy number, and progress goes
 * through a static panel that each call sets.
 */
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;


namespace Eden.Src.AlgorEngine
{
    public static class LargeObject
    {
        
        /// <summary>
        /// Panel used for progress display and shared by all methods; each public method overwrites
        /// it, and the write paths set it back to null in their finally blocks.
        /// </summary>
        private static MyControlPanel MyControlPanel { get; set; }
        
        /// <summary>
        /// Odczyt danych z largeobject
        /// </summary>
        /// <param name="panel">Kontrolka MyControlPanel</param>
        /// <param name="name_table">podać nazwę tabeli w postgres do którego odnosi się wpis w panelu largeobject</param>
        /// <param name="id_table">rekord w grid vide</param>
        /// <returns></returns>
        public static byte[] LargeObjectRead(MyControlPanel panel, string name_table, long id_table, string opis, int kopia)
        {
           // Overload that discards the stored extension and applies no filename filter.
           string extension = "";

           return LargeObjectRead(panel, name_table, id_table, opis, kopia, out extension);

        }

       /// <summary>
       /// Returns the decompressed bytes of the matching copy, or null when the query fails, no row
       /// matches or the row has no oid. A kopia of -1 means the newest copy, and any other value
       /// selects that exact copy. The filename filter narrows the match only in the id_table
       /// branch, where an empty string means no filter.
       /// </summary>
       public static byte[] LargeObjectRead(MyControlPanel panel, string name_table, long id_table, string opis, int kopia, out string extension, string filename="" )
        {

           // Both static panel references are set before any work, so progress from the
           // decompression below goes to this panel.
           MyControlPanel = panel;
           BackgroundOperationProgressHelper.MyControlPanel = panel;

            string SQLcmdText = "";
            // Zero and positive ids select by record; any negative id falls back to matching on
            // the description text.
            if (id_table > -1)
            {
                SQLcmdText = @"
                    SELECT oid, extension
                    FROM largeobject 
                    WHERE (name_table,id_table)=(:name_table,:id_table)
                        AND CASE WHEN :kopia=-1 THEN TRUE ELSE kopia=:kopia END 
                        AND CASE WHEN :filename = '' THEN TRUE ELSE filename=:filename END 
                    ORDER BY kopia desc  
                    LIMIT 1 ";
            }
            else
            {
                SQLcmdText = @"
                    SELECT oid, extension
                    FROM largeobject 
                    WHERE (name_table,opis)=(:name_table,:opis)
                        AND CASE WHEN :kopia=-1 THEN TRUE ELSE kopia=:kopia END 
                    ORDER BY kopia desc  
                    LIMIT 1";
            }

            using (var cmd = DbFactory.GetCommand(SQLcmdText))
            {
                DbFactory.AddDataParameter<string>(cmd, "name_table", name_table);
                
                if (id_table > -1)
                {
                    DbFactory.AddDataParameter<long>(cmd, "id_table", id_table);
                }
                else
                {
                    DbFactory.AddDataParameter<string>(cmd, "opis", opis);
                }

                // One named kopia parameter serves both places it appears in the CASE expression.
                DbFactory.AddDataParameter<int>(cmd, "kopia", kopia);
                DbFactory.AddDataParameter<string>(cmd, "filename", filename);

               object result = null;
               extension = "";
                // Query errors are shown to the user and null is returned.
                try
                {
                    
                    using (IDataReader r = cmd.ExecuteReader())
                    {
                        //r.read() musi sprawdzic czy jest wiecej niz 1 rekord
                        if (r.RecordsAffected < 1)
                        {
                            if (r.Read())
                            {
                                // The oid of the large object and the extension stored with it;
                                // LargeObjectInsert writes that extension from Path.GetExtension,
                                // including the leading dot.
                                result = r[0];
                                extension = r[1].ToString();
                            }
                        }  
                    }
                }
               
                catch (Exception ex)
                {
                    // The failing SQL text is included in the error shown to the user.
                    Messages.ShowError("Błąd odczytu " + SQLcmdText, ex, true);
                    return null;
                }

                if (result != null)
                {
                    string oidStr = result.ToString();
                    if (!string.IsNullOrEmpty(oidStr))
                    {
                        
                        using (var stream = new MemoryStream())
                        {
                            // Large-object oids are unsigned 32-bit. Parsing as uint and casting
                            // unchecked keeps the bits, so 3000000000 becomes -1294967296, the int
                            // the helper takes.
                            using (var largeStream = DeklaracjeHelper.CopyFromLargeObject(unchecked((int)uint.Parse(oidStr)))) { 
                                // leaveOpen is true, so the large-object stream is closed by its
                                // own using rather than by the deflate stream.
                                using (var deflateStream = new DeflateStream(largeStream, CompressionMode.Decompress, true))
                                {
                                    ProgressBarHelper.ProgressSet(panel, 0, "Dekompresuję dane");
                                    // Lets the UI repaint the progress text before the blocking
                                    // decompression starts.
                                    Application.DoEvents();
                                    Cursor.Current = Cursors.WaitCursor;
                                    // The whole object is decompressed into memory before the
                                    // array is returned.
                                    deflateStream.CopyTo(stream);
                                    return stream.ToArray();
                                }
                            }
                        }
                        
                    }
                }

                else
                {
                   // With no matching row the user is told there is no file, and null is returned
                   // below.
                   Messages.ShowMessage("Brak pliku do odczytu",  "Komunikat", System.Windows.Forms.MessageBoxButtons.OK );
                   
                }

             
            }
            return null;

        }

        /// <summary>
        /// Dodanie danych do bazy danych largeobject, jeśli id_table>0 i istnieje taki wiersz to dane zostaną zmienione
        /// </summary>
        /// <param name="panel">Panel w którym jest zapisywany plik</param>
        /// <param name="name_table">Nazwa tabeli w postgres, może to być dowolny łańcuch, nie musi być tabela</param>
        /// <param name="id_table">Rekord do grid view, jesli id_table >0 i jest ustawione overwrite=true, to zostanie zaktalizowany, wpp plik zostanie dodany jako dodatkowa kopia </param>
        /// <param name="pathFileName">Pfad fizyczny do pliku </param>
        /// <param name="overwrite">patrz id_table </param>
        /// <param name="opis">opis pliku, jeśli jako opis użyjemy stałego stringa to można zapisać go poźniej jako plik pdf </param>

        /// <returns></returns>
        public static bool LargeObjectWrite(MyControlPanel panel,string name_table, long id_table, string pathFileName, Boolean kompresja,string opis, bool overwrite)
        {
            // Stores the file at pathFileName, showing any error and returning false on failure.
            // When the newest matching row exists and overwrite is true, its large object is
            // recompressed in place and the row's metadata is updated, keeping its kopia.
            // Otherwise a new object and a new row are created with kopia one above the newest.
            // kompresja is only recorded in the row; the data is always deflated.
            bool result = true;
            // kopia and oid stay -1 when no row is found, which later selects the insert path and
            // makes the new copy number 0.
            int kopia = -1;
            int oid = -1;
            long id_largeobject = -1;
            string SQLcmdtext;

            if (id_table > -1)
            {
                SQLcmdtext = @" select id, kopia, oid from largeobject where (name_table,id_table)=(:name_table,:id_table) order by kopia desc  limit 1 ";
            }
            else
            {
                SQLcmdtext = @" select id, kopia, oid from largeobject where (name_table,opis)=(:name_table,:opis) order by kopia desc  limit 1 ";
            }

            using (var cmd = DbFactory.GetCommand(SQLcmdtext))
            {
                DbFactory.AddDataParameter<string>(cmd, "name_table", name_table);

                if (id_table > -1)
                {
                    DbFactory.AddDataParameter<long>(cmd, "id_table", id_table);
                }
                else
                {
                    DbFactory.AddDataParameter<string>(cmd, "opis", opis);
                }

                try
                {
                    using (var r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            try
                            {
                                id_largeobject = long.Parse(r[0].ToString());
                                kopia = int.Parse(r[1].ToString());
                                oid = unchecked((int)uint.Parse(r[2].ToString()));
                            }
                            catch (Exception ex)
                            {
                                // A value that fails to parse sets result to false but does not
                                // stop the method. With kopia or oid still -1 the insert path
                                // runs, yet the method returns false and the print-table stamp is
                                // skipped.
                                result = false;
                            }
                        }
                        
                        r.Close();
                    }
                   
                }
                catch (Exception ex )
                {
                    Messages.ShowError("Błąd odczytu " + SQLcmdtext, ex, true);
                    return false;
                }
            }

           
            // Set only after the lookup; the finally blocks below clear it again.
            MyControlPanel = panel;
            BackgroundOperationProgressHelper.MyControlPanel = panel;

            // Rewriting in place needs both a found object and overwrite; otherwise a new copy is
            // added even when a row already exists.
            if (((oid > -1) && (kopia > -1)) && overwrite)
            {
                try
                {
                    using (var inputFileStream = new FileStream(pathFileName, FileMode.Open, FileAccess.Read))
                    {
                        /// uwaga nie będzie OID null na insert
                       
                        ILargeObjectManager manager = DbFactory.GetLargeObjectManager();
                        try
                        {
                        using (var stream = manager.Open(oid))
                        {
                            // leaveOpen keeps the large-object stream open. Disposing the deflate
                            // stream at the end of this using flushes the last compressed block
                            // before the metadata is written.
                            using (var deflateStream = new DeflateStream(stream, CompressionMode.Compress, true))
                            {
                                CopyStreams(inputFileStream, deflateStream, "Kompresuję dane");
                            }
                          
                            // The update changes file details and save time but not kopia, opis or
                            // oid.
                            LargeObjectUpdate(panel, pathFileName, name_table, id_table, kompresja, id_largeobject);
                        }
                        }
                        finally
                        {
                            // Closes the manager whether or not the copy succeeded.
                            manager.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    result = false;

                    Messages.ShowError("Błąd przy zapisie pliku " + pathFileName, ex, true);
                }
                finally
                {
                    // Runs on both success and failure: it restores the cursor, clears the
                    // progress bar and drops the shared panel.
                    Cursor.Current = Cursors.Default;
                    ProgressBarHelper.ProgressSet(MyControlPanel, 0, string.Empty);
                    MyControlPanel = null;
                }
            }
            else
            {
            //wstawiamy zawawsze na -1

            kopia = kopia + 1;
            // kopia was raised by one just above, so the new row gets 0 when nothing was found
            // and, for example, 3 when the newest copy was 2.
            try
            {
                using (var inputFileStream = new FileStream(pathFileName, FileMode.Open, FileAccess.Read))
                {
                    /// uwaga nie będzie OID null na insert
                    ILargeObjectManager manager = DbFactory.GetLargeObjectManager();
                    // A fresh, empty large object is created for each new copy.
                    oid = manager.Create();
                    try
                    {
                    using (var stream = manager.Open(oid))
                    {
                        using (var deflateStream = new DeflateStream(stream, CompressionMode.Compress, true))
                        {
                            CopyStreams(inputFileStream, deflateStream, "Kompresuję dane");
                        }

                        // The row is inserted only after the compressed data has been fully
                        // written and flushed.
                        LargeObjectInsert(panel, pathFileName, name_table, id_table, kompresja, opis, kopia, oid);
                    }
                    }
                    catch
                    {
                        // No row points at the new object, so it is removed again.
                        try { manager.Unlink(oid); } catch (Exception) { }
                        // Rethrown so the outer handler shows the error and the method returns
                        // false.
                        throw;
                    }
                    finally
                    {
                        manager.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;

                Messages.ShowError("Błąd przy zapisie pliku " + pathFileName, ex, true);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                ProgressBarHelper.ProgressSet(MyControlPanel, 0, string.Empty);
                MyControlPanel = null;
            }
            }




            // The stamp needs a record id and a successful store. name_table is placed into the
            // SQL text only after it has matched one of these four fixed names.
            if (result  && id_table > -1 )
            {
                if (name_table == "ks_notaods" ||
                    name_table == "wpx_oplaty_notaods" ||
                    name_table == "ks_wezwanie" || 
                    name_table == "wpx_oplaty_wezwanie"
                    )
                {

                    using (var cmd = DbFactory.GetCommand(" update " + name_table + " set data_druk=current_date, nr_kopii=:kopia where id=:id "))
                    {

                        // In the overwrite path this is the existing copy number; in the insert
                        // path it is the new one.
                        DbFactory.AddDataParameter<int>(cmd, "kopia", kopia);
                        DbFactory.AddDataParameter<long>(cmd, "id", id_table);
                        cmd.ExecuteNonQuery();

                    }

                }
            }
            return result;
        
        }

        /// <summary>
        /// Adds the metadata row for a newly written object. Path, name, extension with its leading
        /// dot, modification time and size are read from the file on disk, so the file must still
        /// exist. The branch code comes from the form's :myoddz view value, and the database fills
        /// in username and datesave.
        /// </summary>
        private static void LargeObjectInsert(MyControlPanel panel, string pathFileName, string name_table, long id_table, Boolean kompresja, string opis, int kopia, int oid)
        {

            string oddz = panel.MyForm.ReadView(":myoddz", null).ToString();
            
            string pathname = Path.GetFullPath(pathFileName);
            string filename = Path.GetFileName(pathFileName);
            string extension = Path.GetExtension(pathFileName);
            DateTime datefile = System.IO.File.GetLastWriteTime(pathFileName);
            long lengthfile = new FileInfo(pathFileName).Length;
          
            using (var cmd = DbFactory.GetCommand(@"  insert into largeobject (  oddz,  username,     panel_name,  name_table,  id_table,  pathname,  filename,  extension,  datefile,  lengthfile,  kompresja,  opis,  kopia,  datesave,  oid )  
                                                 values ( :oddz, current_user, :panel_name, :name_table, :id_table, :pathname, :filename, :extension, :datefile, :lengthfile, :kompresja, :opis, :kopia,  now(),    :oid );
                                             "))
            {
                DbFactory.AddDataParameter(cmd, "oddz", oddz);
                DbFactory.AddDataParameter(cmd, "panel_name", panel.Name);
                DbFactory.AddDataParameter(cmd, "name_table", name_table);
                DbFactory.AddDataParameter(cmd, "id_table", id_table);
                DbFactory.AddDataParameter(cmd, "pathname", pathname);
                DbFactory.AddDataParameter(cmd, "filename", filename);
                DbFactory.AddDataParameter(cmd, "extension", extension);
                DbFactory.AddDataParameter(cmd, "datefile", datefile);
                DbFactory.AddDataParameter(cmd, "lengthfile", lengthfile);
                DbFactory.AddDataParameter(cmd, "kompresja", kompresja);
                DbFactory.AddDataParameter(cmd, "opis", opis);
                DbFactory.AddDataParameter(cmd, "kopia", kopia);
                DbFactory.AddDataParameter(cmd, "oid", oid);
                
                
                cmd.ExecuteNonQuery();
            }
        
        }

        /// <summary>
        /// Refreshes the metadata of the row with the given id from the file on disk, as
        /// LargeObjectInsert does; kopia, opis and oid keep their stored values.
        /// </summary>
        private static void LargeObjectUpdate(MyControlPanel panel, string pathFileName, string name_table, long id_table, Boolean kompresja, long id_largeobject)
        {

            string oddz = panel.MyForm.ReadView(":myoddz", null).ToString();
            
            string pathname = Path.GetFullPath(pathFileName);
            string filename = Path.GetFileName(pathFileName);
            string extension = Path.GetExtension(pathFileName);
            DateTime datefile = System.IO.File.GetLastWriteTime(pathFileName);
            long lengthfile = new FileInfo(pathFileName).Length;
 

            using (var cmd = DbFactory.GetCommand(@"  update largeobject set oddz=:oddz,  username=current_user,  panel_name=:panel_name,  
                                                           id_table=:id_table,  pathname=:pathname,  
                                                           filename=:filename,  extension=:extension,  datefile=:datefile,  
                                                           lengthfile=:lengthfile,  kompresja=:kompresja, 
                                                           datesave=now()
                                                     where id=:id                                                        
                                        "))
            {
                DbFactory.AddDataParameter(cmd, "id", id_largeobject);

                DbFactory.AddDataParameter(cmd, "oddz", oddz);
                DbFactory.AddDataParameter(cmd, "panel_name", panel.Name);
                DbFactory.AddDataParameter(cmd, "id_table", id_table);
                DbFactory.AddDataParameter(cmd, "pathname", pathname);
                DbFactory.AddDataParameter(cmd, "filename", filename);
                DbFactory.AddDataParameter(cmd, "extension", extension);
                DbFactory.AddDataParameter(cmd, "datefile", datefile);
                DbFactory.AddDataParameter(cmd, "lengthfile", lengthfile);
                DbFactory.AddDataParameter(cmd, "kompresja", kompresja);
              

                cmd.ExecuteNonQuery();

            }


        }

        /// <summary>
        /// Copies input to output in 81920-byte chunks and reports the running byte total before
        /// each write, measured against input.Length, so input must be seekable. A 200000-byte file
        /// reports 81920, 163840 and 200000.
        /// </summary>
        private static void CopyStreams(Stream input, Stream output, string message)
        {
            BackgroundOperationProgressHelper.Start(input.Length);

            long totalBytesCopied = 0;
            byte[] buffer = new byte[81920];
            int bytesCopied;

            while ((bytesCopied = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                totalBytesCopied += bytesCopied;
                BackgroundOperationProgressHelper.OnProgress(totalBytesCopied, message);
                output.Write(buffer, 0, bytesCopied);
            }

            BackgroundOperationProgressHelper.Finish();
        }




        /// <summary>
        /// Wyświetlanie pliku largeobject
        /// </summary>
        /// <param name="panel">Może być klawisz w gridzie galpulibiązy </param>
        /// <param name="name_table">nazwa tabeli w postgres gdzie jest wpis, może to bt dowolny lancuch znaków </param>
        /// <param name="id_table">jeśli w gridzie to rekord, jeśli -1 to powinien być opis</param>
        /// <param name="opis">opis jeśli id_table = -1</param>
        /// <param name="kopia">-1 to ostatnia wersja, jeśli wiemy ktora wersja dla tej wartości gdzie indziej zapisana to wstawiamy z dziesietne np 1, 2</param>
        /// <returns></returns>
        public static void LargeObjectShow(MyControlPanel panel, string name_table, long id_table,  string opis, int kopia)
        {

            // Fetches the matching copy and opens it with the program registered for its file
            // type. For ks_notaods and wpx_oplaty_notaods the target path is built from a template
            // stored with the row's print description. Otherwise a temporary file is used.
            MyControlPanel = panel;
            
            string select_sql = "";

            // When the nota has no print description, coalesce falls back to row 25 of
            // ks_opisy_druk.
            if (name_table == "ks_notaods")
            {
                // sciezka i typ dokumentu ( plik z fastreporta)

                select_sql = @" select n.rok_kal, n.mc_kal, n.rodz_faktur, n.numer_lp, d.rodz, coalesce(d.wersja,''), d.sciezka
                                   from ks_notaods n
                                   join ks_opisy_druk d on d.id=coalesce(n.id_ks_opisy_druk,25) 
                                   where n.id=:id
                                 ";

            }

            if (name_table == "wpx_oplaty_notaods")
            {
                // sciezka i typ dokumentu ( plik z fastreporta)

                select_sql = @" select n.rok_kal, n.mc_kal, n.rodz_odsetek, n.numer_lp, d.rodz, coalesce(d.wersja,''), d.sciezka
                                   from wpx_oplaty_notaods n
                                   join ks_opisy_druk d on d.id=coalesce(n.id_ks_opisy_druk,25) 
                                   where n.id=:id
                                 ";

            }

            // Stays empty when the table has no template or no row is found, which later selects a
            // temporary file name.
            string pathName = "";

            if (select_sql != "")
            {

                short rok = 0;
                short mc = 0;
                string rodz_fak = "Z";
                int numer_lp = 0;
                string rodz = "";
                string wersja = "";

                using (var cmd = DbFactory.GetCommand(select_sql))
                {

                    cmd.Parameters.Add(DbFactory.GetDataParameter("id", id_table));

                    try
                    {
                        using (var r = cmd.ExecuteReader())
                        {
                            if (r.Read())
                            {
                                try
                                {
                                    rok = short.Parse(r[0].ToString());
                                    mc = short.Parse(r[1].ToString());
                                    rodz_fak = r[2].ToString();
                                    numer_lp = int.Parse(r[3].ToString());
                                    rodz = r[4].ToString();
                                    wersja = r[5].ToString();
                                    pathName = r[6].ToString();

                                    // #rodz_fak is replaced before #rodz because #rodz is its
                                    // prefix; in the other order "#rodz_fak" would become rodz's
                                    // value followed by "_fak". For example, with rodz_fak "Z" and
                                    // numer_lp 7, "#rodz_fak_#numer_lp" becomes "Z_7".
                                    pathName = pathName.Replace("#rodz_fak", rodz_fak).Replace("#wersja", wersja).Replace("#rodz", rodz).Replace("#rok_kal", rok.ToString()).Replace("#mc_kal", mc.ToString()).Replace("#numer_lp", numer_lp.ToString()).Replace("#id", id_table.ToString());

                                }
                                catch (Exception ex)
                                {
                                    //wyjatek przy convert , coalesce moze zwrocic ' ' nawet jesli nie ma wiersza 
                                    Messages.ShowError("Błąd odczytu " + select_sql, ex, true);
                                }
                            }
                                
                            r.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError("Błąd odczytu " + select_sql, ex, true);
                        return;
                    }

                }
            }

            
            string extension;
            byte[] bytearray = LargeObjectRead(panel, name_table, id_table, opis, kopia, out extension);
            if (bytearray != null)
            {
                // Deleting first means a file held open by another program fails here with a
                // message, before any bytes are written.
                if (File.Exists(pathName))
                {
                    try
                    {
                        File.Delete(pathName);
                    }
                    catch (IOException ex)
                    {
                        Messages.ShowError("Błąd przy zapisie pliku " + pathName, ex, true);
                        return;
                    }
                }
                // With no template path, a temporary name with the stored extension is used, or
                // .docx when none is stored.
                if (pathName == "")
                {
                    pathName = IOHelper.GetTempFileName(string.IsNullOrEmpty(extension) ? "docx" : extension);

                }

                // Writes the whole decompressed content to the chosen path.
                File.WriteAllBytes(pathName, bytearray);

                // Opens the file through its shell association; a file written to a template path
                // stays at that location.
                Process.Start(pathName);
            }


        }

        /// <summary>
        /// Creates another stored copy from the file at the pathname recorded on the newest row, or
        /// on the given kopia. The file is re-read from disk and compressed into a new large
        /// object. For the four print tables only, it then gets a metadata row with the next kopia,
        /// a print stamp and a confirmation message. Errors are shown to the user.
        /// </summary>
        public static void LargeObjectSave(MyControlPanel panel, string name_table, long id_table, string opis, int kopia, Boolean kompresja)
        {
            bool result = true;
            MyControlPanel = panel;
            BackgroundOperationProgressHelper.MyControlPanel = panel;

            string SQLcmdText = "";
            if (id_table > -1)
            {
                SQLcmdText = @" select  oid, pathname,kopia from largeobject 
                               where (name_table,id_table)=(:name_table,:id_table) and case when :kopia=-1 then true else kopia=:kopia end 
                               order by kopia desc  
                               limit 1 ";
            }
            else
            {
                SQLcmdText = @" select oid, pathname,kopia from largeobject 
                               where (name_table,opis)=(:name_table,:opis) and case when :kopia=-1 then true else kopia=:kopia end 
                               order by kopia desc  
                               limit 1 ";
            }

            string pathFileName = "";
            int oid = 0;

            using (var cmd = DbFactory.GetCommand(SQLcmdText))
            {
                DbFactory.AddDataParameter<string>(cmd, "name_table", name_table);
                DbFactory.AddDataParameter<int>(cmd, "kopia", kopia);

                if (id_table > -1)
                {
                    DbFactory.AddDataParameter<long>(cmd, "id_table", id_table);

                }
                else
                {
                    DbFactory.AddDataParameter<string>(cmd, "opis", opis);

                }
 
                try
                {
                    using (var dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            try
                            {
                                oid = unchecked((int)uint.Parse(dr[0].ToString()));
                                pathFileName = dr[1].ToString();
                                kopia = int.Parse(dr[2].ToString());
                            }
                            catch (Exception ex)
                            {
                                result = false;
                                // A parse failure shows an error and returns.
                                Messages.ShowError("Błąd odczytu " + SQLcmdText, ex, true);
                                return;
                            }
                        }

                        dr.Close();
                    }

                }
                catch (Exception ex )
                {
                    result = false;
                    // Query failures are shown here as a plain message, not through ShowError.
                    Messages.ShowMessage(ex.Message,  "Komunikat", System.Windows.Forms.MessageBoxButtons.OK);
                    return;

                }
            }
            try
            {
                // With no matching row pathFileName is still empty, so opening it throws and the
                // error is shown below.
                using (var inputFileStream = new FileStream(pathFileName, FileMode.Open, FileAccess.Read))
                {
                    /// uwaga nie będzie OID null na insert
                    ILargeObjectManager manager = DbFactory.GetLargeObjectManager();
                    // A new large object is created, so the stored copy found above keeps its own
                    // data.
                    oid = manager.Create();
                    try
                    {
                    using (var stream = manager.Open(oid))
                    {
                        using (var deflateStream = new DeflateStream(stream, CompressionMode.Compress, true))
                        {
                            CopyStreams(inputFileStream, deflateStream, "Kompresuję dane");
                        }
                    }
                    }
                    finally
                    {
                        manager.Close();
                    }
                }
                
            }
            catch (Exception ex)
            {
                result = false;

                Messages.ShowError("Błąd przy zapisie pliku " + pathFileName, ex, true);
            }

            finally
            {
                Cursor.Current = Cursors.Default;
                ProgressBarHelper.ProgressSet(MyControlPanel, 0, string.Empty);
                MyControlPanel = null;
            }


            if (result  && id_table > -1 )
            {
                if (name_table == "ks_notaods" ||
                    name_table == "wpx_oplaty_notaods" ||
                    name_table == "ks_wezwanie" ||
                    name_table == "wpx_oplaty_wezwanie"
                    )
                {

                    // For example, a newest row with kopia 2 gives a new row and an nr_kopii of 3.
                    kopia = kopia + 1;
                    // The insert reads the file at pathFileName again for its size and dates.
                    LargeObjectInsert(panel, pathFileName, name_table, id_table, kompresja, opis, kopia, oid);


                    using (var cmd = DbFactory.GetCommand(" update " + name_table + " set data_druk=current_date, nr_kopii=:kopia where id=:id "))
                    {

                        DbFactory.AddDataParameter<int>(cmd, "kopia", kopia);
                        DbFactory.AddDataParameter<long>(cmd, "id", id_table);
                        cmd.ExecuteNonQuery();

                        
                    }

                    Messages.ShowMessage("Zapisane.", "Komunikat", System.Windows.Forms.MessageBoxButtons.OK);

                }
            }
              


        }
   }
}
