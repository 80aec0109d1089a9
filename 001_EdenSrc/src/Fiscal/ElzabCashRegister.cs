/*
 * Drives a fiscal cash register through a native library that exchanges requests and answers as
 * text files. OpenConnection must run first: it stores the register header, number and encoding,
 * and writes the connection string to KONFIG.TXT, which CloseConnection deletes. Every operation
 * goes through ExecuteCommand, which writes the header plus any payload to DATA.IN, calls one
 * driver entry point, reads DATA.OUT for queries and latches kasa_blad on a nonzero status.
 * Several reads store the answer in public.kasafis_slownik, kasafis_towary or kasafis_magazyn. The
 * writes send database rows back one at a time, and KasaToMagazyn and MagazynToKasa chain these
 * calls, stopping after the first driver failure.
 */
using System;
using System.Data;
using System.IO;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden.Src.Fiscal
{
    /// <summary>
    /// Implements FiscalCashRegister for a driver that works through file paths. Per-connection
    /// state lives in instance fields, and every call reuses the same DATA.IN and DATA.OUT names,
    /// so calls overlapping in time, even on different instances, would overwrite each other's
    /// request and answer files.
    /// </summary>
    public class ElzabCashRegister : FiscalCashRegister
    {
        /// <summary>
        /// Only this name is turned into a full path, in the constructor, so the config file sits
        /// beside the executable whatever the current directory is.
        /// </summary>
        private const string ConfigFileName = "KONFIG.TXT";
        /// <summary>
        /// DATA.IN and DATA.OUT stay relative, so they resolve against the process's current
        /// directory at call time, not the executable directory. Each call recreates them and
        /// deletes them again in ExecuteCommand's finally blocks.
        /// </summary>
        private const string InFileName = "DATA.IN";
        private const string OutFileName = "DATA.OUT";

        /// <summary>
        /// Fixed at construction and shared by OpenConnection and CloseConnection, so both always
        /// touch the same file.
        /// </summary>
        private readonly string configFullName;
        /// <summary>
        /// Prefix of every request text, set by OpenConnection. Before that call it is null, and C#
        /// string concatenation treats null as empty, so a request would carry only the payload.
        /// </summary>
        private string cashRegisterHeader;
        /// <summary>
        /// Used only as kasa_ident on the rows ReadSpOpMax inserts into public.kasafis_magazyn.
        /// </summary>
        private string cashRegisterNumber;
        /// <summary>
        /// Passed to EdenEncoding.GetEdenEncoding for every request written, every answer read and
        /// every report file ReadSpOpMax loads. It is zero until OpenConnection sets it.
        /// </summary>
        private int nrEncoding;

        /// <summary>
        /// Latch set by either ExecuteCommand overload when the driver returns a nonzero status.
        /// Nothing here clears it except KasaToMagazyn and MagazynToKasa, which reset it at the
        /// start and test it after each step. Database errors are only shown and never set it.
        /// </summary>
        private bool kasa_blad = false;
        /// <summary>
        /// Entry point name of the most recent driver failure, such as "__OZegar". It feeds the
        /// error text and is overwritten, never cleared.
        /// </summary>
        private String kasa_blad_metoda = "";

        public ElzabCashRegister()
        {
            // Resolving the directory here and not on each call keeps the config path stable, even
            // if the working directory changes before OpenConnection runs.
            var executableDirectory = LocalAppPathProvider.GetExecutableDirectory();
            configFullName = Path.Combine(executableDirectory, ConfigFileName);
        }

        /// <summary>
        /// Must precede every other call, because the stored header and encoding feed each request.
        /// The connection string is written verbatim and replaces any earlier KONFIG.TXT. It uses
        /// File.WriteAllText's default UTF-8 encoding, not the configured nrEncoding.
        /// </summary>
        public override void OpenConnection(string connectionString, string cashRegisterNumber, string cashRegisterHeader, int nrEncoding)
        {
            this.cashRegisterNumber = cashRegisterNumber;
            this.cashRegisterHeader = cashRegisterHeader;
            this.nrEncoding = nrEncoding;

            // The driver is not called here, so a wrong connection string only shows up as a
            // nonzero status on the first command.
            File.WriteAllText(configFullName, connectionString);
        }

        public override void CloseConnection()
        {
            // File.Delete does not throw when the file is already absent, so a second close finds
            // nothing and returns. The stored header, number and encoding are kept.
            File.Delete(configFullName);
        }

        /// <summary>
        /// Query overload, picked for entry points that take a request path and an answer path. On
        /// status 0 it returns the answer text. On any other status it latches kasa_blad, records
        /// the entry point name, shows an error and returns an empty string. Callers that look for
        /// '$' therefore treat a failure the same as an answer with no data.
        /// </summary>
        private string ExecuteCommand(string input, Func<string, string, byte> action)
        {
            try
            {
                // The request is written and the answer is read with the configured encoding.
                File.WriteAllText(InFileName, input, EdenEncoding.GetEdenEncoding(nrEncoding));

                // The delegate is one of the extern entry points declared below. Passing the two
                // fixed file names through it lets one helper serve every query.
                var result = action(InFileName, OutFileName);

                // Zero is the only status treated as success. Any other byte value, from 1 to 255,
                // takes the error branch.
                if (result == 0)
                {
                    // The answer must be read here, before the finally block deletes DATA.OUT.
                    return File.ReadAllText(OutFileName, EdenEncoding.GetEdenEncoding(nrEncoding));
                }
                else
                {
                    kasa_blad = true;
                    // For a method group bound to an extern method, Method.Name is the declared
                    // name, for example __OTowar, so the error text names the exact driver call.
                    kasa_blad_metoda = action.Method.Name;
                    ShowError(string.Format("Błąd kasy fiskalnej : {0} {1}", result, kasa_blad_metoda));

                    // The caller cannot tell an empty string returned after a failure from an
                    // empty answer. kasa_blad is the only way to distinguish the two.
                    return string.Empty;
                }
            }
            finally
            {
                // Runs on success, failure and exceptions alike, so the next command can never
                // read a stale answer. File.Delete ignores missing files, which covers a driver
                // that wrote no answer. An exception from writing the request or from the driver
                // still propagates after this cleanup.
                File.Delete(InFileName);
                File.Delete(OutFileName);
            }
        }

        /// <summary>
        /// Write overload, picked for entry points that take only a request path. Its return
        /// convention is the reverse of the query overload: an empty string on success, and the
        /// status number as text on failure, so status 5 yields "5". ReadSpOpMax relies on this to
        /// detect failure, while most callers discard the value and rely on kasa_blad.
        /// </summary>
        private string ExecuteCommand(string input, Func<string, byte> action)
        {
            try
            {
                // As in the read overload, the request is written in the configured encoding, so
                // names sent to the register use the same code page as names read back.
                File.WriteAllText(InFileName, input, EdenEncoding.GetEdenEncoding(nrEncoding));

                // No answer file is involved, so only DATA.IN needs cleaning up below.
                var result = action(InFileName);

                // The failure handling mirrors the query overload: latch, record the name, show
                // the error.
                if (result != 0)
                {
                    kasa_blad = true;
                    kasa_blad_metoda = action.Method.Name;
                    ShowError(string.Format("Błąd kasy fiskalnej : {0} {1}", result, kasa_blad_metoda));
                    // The numeric status is returned only here. The query overload hides it behind
                    // an empty string.
                    return result.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            finally
            {
                // Deleted even when writing or the driver call throws. The exception still reaches
                // the caller.
                File.Delete(InFileName);
            }
        }

        /// <summary>
        /// Every import uses Cdecl and, with no CharSet given, marshals the paths as ANSI strings.
        /// The delegate type alone decides which ExecuteCommand overload a call uses: two-path
        /// entry points go to the query overload, one-path entry points to the write overload.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __ONrKasy(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __ZNrKasy(string inputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __OZegar(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __OTowar(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __ZTowar(string inputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __TowarMax(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __OJednost(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __ZJednost(string inputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __OTWagMax(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __ZTWaga(string inputfile);

        /// <summary>
        /// Takes only the request path, so its call goes through the write overload. The report
        /// file names travel inside the request text, as ReadSpOpMax builds it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __OSpOpMax(string inputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __OPSprzed(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __RekorMax(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __KTowar(string inputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __KTowMax(string inputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __OGrupa(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __ZGrupa(string inputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __KGrupa(string inputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __KGrupMax(string inputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __OPlat(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __ZPlat(string inputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __OTypUrz(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __OStatus(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __ODaneUz(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __ZBlok(string inputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __ONrTowar(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __ORabNPod(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __ONrParag(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __OPodatek(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __OSBajty(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __OSTowar(string inputfile, string outputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __ZSTowar(string inputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __KSTowar(string inputfile);

        /// <summary>
        /// Also takes only a request path, so ReadSTowMax gets status text back and no answer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __OSTowMax(string inputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __KSTowMax(string inputfile);

        [System.Runtime.InteropServices.DllImport("WinIP.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern byte __KSprawdz(string inputfile);

        /// <summary>
        /// Sends the header alone and returns the answer from its first '$' onward, keeping the
        /// '$'. An answer "xx$yy\r\n" gives "$yy\r\n". With no '$', which includes every failed
        /// call, the result is empty.
        /// </summary>
        public override string ReadNrKasy()
        {
            // The header is the whole request, because this query takes no payload.
            var output = ExecuteCommand(cashRegisterHeader, __ONrKasy);

            if (output.Contains("$"))
            {
                // IndexOf finds the first '$' only, so text before it is dropped while any later
                // '$' stays in the result.
                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        public override void WriteNrKasy(string value)
        {
            // value is appended straight after the header with no separator, so it must already be
            // laid out as the driver expects.
            var input = cashRegisterHeader + value;

            // The status text is discarded, so kasa_blad is the caller's only failure signal.
            var _ = ExecuteCommand(input, __ZNrKasy);
        }

        /// <summary>
        /// Same header-only query and '$' trimming as ReadNrKasy. Both sync routines call it first,
        /// so a register that cannot answer stops them before any dictionary or goods step runs.
        /// </summary>
        public override string ReadZegar()
        {
            var output = ExecuteCommand(cashRegisterHeader, __OZegar);

            if (output.Contains("$"))
            {
                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        /// <summary>
        /// Unlike ReadNrKasy, the caller's value follows the header and selects what the query
        /// returns. The answer is trimmed from the first '$' in the same way.
        /// </summary>
        public override string ReadTowar(string value)
        {
            string input = cashRegisterHeader + value;

            var output = ExecuteCommand(input, __OTowar);

            if (output.Contains("$"))
            {
                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads every row of public.kasafis_towary as one '$'-prefixed line, with the same 16
        /// columns in the order ReadTowarMax parses them, and sends each line in its own __ZTowar
        /// call. A failing call shows its error and sets kasa_blad, but the loop carries on with
        /// the remaining rows.
        /// </summary>
        public override void WriteTowar(string value)
        {
            // The line is built with PostgreSQL's || operator, where a NULL in any column makes
            // the whole result NULL. The reader then yields DBNull, whose ToString is empty, so
            // such a row is sent as the header alone.
            string sql = @" select '$'||plu_no||'\t'||art_name||'\t'||tax_rate_no||'\t'||dept_no||'\t'||quantity_precision||'\t'||unit_no||'\t'||sale_bloc||'\t'||main_barcode||'\t'||price||'\t'||is_pack||'\t'||disc_sur_bloc||'\t'||free_price_allow||'\t'||on_handy_list||'\t'||scale_no||'\t'||last_sale_date_time||'\t'||link_plu_no from public.kasafis_towary ";

            using (IDbCommand cmd = DbFactory.GetCommand(sql))
            {
                try
                {
                    // Any exception inside this try, including one from ExecuteCommand's file
                    // handling, ends the loop and is shown under the table-read caption. Later
                    // rows are not sent.
                    using (IDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            value = rdr[0].ToString();

                            // Each row is a complete request on its own. The header is prepended
                            // again for every call, because ExecuteCommand rewrites DATA.IN each
                            // time.
                            string input = cashRegisterHeader + rdr[0].ToString();

                            var _ = ExecuteCommand(input, __ZTowar);
                        }
                    }
                }
                catch (Exception ex)
                { Messages.ShowError(ex.Message, "Błąd przy czytaniu public.kasafis_towary", true); }
            }
        }

        /// <summary>
        /// Queries the full goods list, upserts each returned row into public.kasafis_towary keyed
        /// by plu_no, and returns the answer from its first '$'. A row whose plu_no already has an
        /// id is updated in place. Otherwise it is inserted.
        /// </summary>
        public override string ReadTowarMax()
        {
            var output = ExecuteCommand(cashRegisterHeader, __TowarMax);

            if (output.Contains("$"))
            {
                // Set for each row to the insert or the update statement, depending on whether the
                // lookup found an id.
                var SQL = "";

                // Each :name placeholder has a parameter of the same name added below. A renamed
                // column must be changed in both places.
                string insertSQL = @" INSERT INTO public.kasafis_towary ( plu_no, art_name, tax_rate_no, dept_no, quantity_precision, unit_no, sale_bloc, main_barcode, price, is_pack, disc_sur_bloc, free_price_allow, on_handy_list, scale_no, last_sale_date_time, link_plu_no ) "
                                   + @"                              VALUES(:plu_no,:art_name,:tax_rate_no,:dept_no,:quantity_precision,:unit_no,:sale_bloc,:main_barcode,:price,:is_pack,:disc_sur_bloc,:free_price_allow,:on_handy_list,:scale_no,:last_sale_date_time,:link_plu_no ) ";
                // The update also rewrites plu_no, with the value the row was found by, and
                // targets the row by its id.
                string updateSQL = @" UPDATE public.kasafis_towary "
                                 + @"                                set plu_no=:plu_no, art_name=:art_name, tax_rate_no=:tax_rate_no, dept_no=:dept_no, "
                                 + @"                                   quantity_precision=:quantity_precision, unit_no=:unit_no, sale_bloc=:sale_bloc, "
                                 + @"                                   main_barcode=:main_barcode, price=:price, is_pack=:is_pack, disc_sur_bloc=:disc_sur_bloc, "
                                 + @"                                   free_price_allow=:free_price_allow, on_handy_list=:on_handy_list, scale_no=:scale_no, "
                                 + @"                                   last_sale_date_time=:last_sale_date_time, link_plu_no=:link_plu_no "
                                 + @"  WHERE id=:id ";

                // Starting at the first '$' skips any text the driver puts before the data. The
                // '$' itself stays, and Substring(1) below drops each row's leading character.
                string outline = output.Substring(output.IndexOf("$"));
                // Rows are counted as CRLF-separated pieces minus one, so a final row without a
                // trailing CRLF is not processed. "$1..\r\n$2..\r\n" splits into three pieces, the
                // last one empty, giving two rows.
                int outline_size = outline.Split(new string[] { "\r\n" }, StringSplitOptions.None).Length - 1;

                if (outline_size > 0)
                {
                    for (int ii = 0; ii < outline_size; ii++)
                    {
                        // The whole answer is split again on every pass, and the line again for
                        // every field. The results are identical each time; only the index
                        // differs.
                        string outline2 = outline.Split(new string[] { "\r\n" }, StringSplitOptions.None)[ii];
                        // A row needs at least 16 tab-separated fields. A shorter one throws
                        // IndexOutOfRangeException, which nothing here catches, so the method ends
                        // there and the exception reaches the caller with earlier rows already
                        // stored.
                        string x0 = outline2.Substring(1).Split('\t')[0];
                        string x1 = outline2.Substring(1).Split('\t')[1];
                        string x2 = outline2.Substring(1).Split('\t')[2];
                        string x3 = outline2.Substring(1).Split('\t')[3];
                        string x4 = outline2.Substring(1).Split('\t')[4];
                        string x5 = outline2.Substring(1).Split('\t')[5];
                        string x6 = outline2.Substring(1).Split('\t')[6];
                        string x7 = outline2.Substring(1).Split('\t')[7];
                        string x8 = outline2.Substring(1).Split('\t')[8];
                        string x9 = outline2.Substring(1).Split('\t')[9];
                        string x10 = outline2.Substring(1).Split('\t')[10];
                        string x11 = outline2.Substring(1).Split('\t')[11];
                        string x12 = outline2.Substring(1).Split('\t')[12];
                        string x13 = outline2.Substring(1).Split('\t')[13];
                        string x14 = outline2.Substring(1).Split('\t')[14];
                        string x15 = outline2.Substring(1).Split('\t')[15];

                        //x0              x1   x2              x3     x4       x5       x6       x7         x8    x9        x10                x11                x12              x13      x14                x15
                        //$plu_no              art_name          tax_rate_no dept_no quantity_precision unit_no sale_bloc main_barcode price is_pack disc_sur_bloc free_price_allow on_handy_list scale_no last_sale_date_time link_plu_no
                        //$996                 Towar max         3           1       0                  2       0         090008996          1011  false   true           false            true          {0,0,0,0,0}  2008-11-24 20:57 0

                        if (!string.IsNullOrEmpty(x0) && !string.IsNullOrEmpty(x1))
                        {
                            // Only rows with a non-empty plu_no and name get here. id_key 0 means
                            // no match. A lookup that throws is shown and also leaves 0, so that
                            // row falls through to an insert.
                            long id_key = 0;
                            //wyszukaj update lub create
                            using (IDbCommand cmd = DbFactory.GetCommand("SELECT id FROM public.kasafis_towary WHERE plu_no=:plu_no"))
                            {
                                // plu_no is parsed as int for the lookup but as long for the
                                // write. A value outside the int range throws here, outside the
                                // try, before anything is written for that row.
                                cmd.Parameters.Add(DbFactory.GetDataParameter("plu_no", int.Parse(x0)));

                                try
                                {
                                    using (IDataReader rdr = cmd.ExecuteReader())
                                    {
                                        // Only the first matching row is used. If plu_no is
                                        // duplicated in the table, the other rows are never
                                        // updated.
                                        if (rdr.Read())
                                        {
                                            //znaleziony update
                                            id_key = long.Parse(rdr[0].ToString());
                                        }
                                        else
                                        {
                                            id_key = 0;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Messages.ShowError(ex.Message, "Błąd przy czytaniu public.kasafis_towary", true);
                                }
                            }

                            SQL = "";
                            // The statement is chosen purely by id_key: zero inserts and any
                            // positive id updates.
                            if (id_key == 0)
                            {
                                SQL = insertSQL; // create
                            }
                            else
                            {
                                SQL = updateSQL; // update
                            }

                            using (IDbCommand cmd = DbFactory.GetCommand(SQL))
                            {
                                // Only the update statement has an :id placeholder, so the id
                                // parameter is added just for that case.
                                if (id_key > 0) { cmd.Parameters.Add(DbFactory.GetDataParameter("id", id_key)); }

                                cmd.Parameters.Add(DbFactory.GetDataParameter("plu_no", long.Parse(x0)));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("art_name", x1));
                                // Every field from here on except the name, barcode and date text
                                // goes through int.Parse. Non-numeric text throws FormatException
                                // outside any try and leaves the method.
                                cmd.Parameters.Add(DbFactory.GetDataParameter("tax_rate_no", int.Parse(x2)));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("dept_no", int.Parse(x3)));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("quantity_precision", int.Parse(x4)));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("unit_no", int.Parse(x5)));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("sale_bloc", int.Parse(x6)));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("main_barcode", x7));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("price", int.Parse(x8)));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("is_pack", int.Parse(x9)));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("disc_sur_bloc", int.Parse(x10)));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("free_price_allow", int.Parse(x11)));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("on_handy_list", int.Parse(x12)));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("scale_no", int.Parse(x13)));
                                // Passed as text, so any conversion to the column type is left to
                                // the database.
                                cmd.Parameters.Add(DbFactory.GetDataParameter("last_sale_date_time", x14));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("link_plu_no", int.Parse(x15)));

                                try
                                {
                                    // A failed insert or update is shown and the loop moves on to
                                    // the next row. kasa_blad is not touched.
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                { Messages.ShowError(ex.Message, "Błąd przy {modify} public.kasafis_towary", true); }
                                finally { cmd.Parameters.Clear(); }
                            }
                        }
                    }
                }

                // The raw answer is returned regardless of how many rows were stored.
                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads the register's list and mirrors it into public.kasafis_slownik under type JMIAR,
        /// keyed by kasa_lporz. Each row becomes an insert if it is new, an update if its code
        /// changed, and nothing if it is unchanged.
        /// </summary>
        public override string ReadJednost()
        {
            var output = ExecuteCommand(cashRegisterHeader, __OJednost);

            if (output.Contains("$"))
            {
                var SQL = "";

                string insertSQL = @"INSERT INTO public.kasafis_slownik (kasa_typslow,kasa_lporz,kasa_kod,kasa_nazwa) VALUES(:kasa_typslow,:kasa_lporz,:kasa_kod,:kasa_nazwa)";
                string updateSQL = @" update public.kasafis_slownik set kasa_kod=:kasa_kod, kasa_nazwa=:kasa_nazwa where kasa_typslow=:kasa_typslow and kasa_lporz=:kasa_lporz";

                string outline = output.Substring(output.IndexOf("$"));
                // Uses the same CRLF counting as ReadTowarMax, so the last row is processed only
                // when a CRLF follows it.
                int outline_size = outline.Split(new string[] { "\r\n" }, StringSplitOptions.None).Length - 1;

                // Only answers of 1 to 26 rows are stored. An answer with 27 or more rows is still
                // returned but writes nothing to the database.
                if (outline_size > 0 && outline_size < 27)
                {
                    for (int ii = 0; ii < outline_size; ii++)
                    {
                        string outline2 = outline.Split(new string[] { "\r\n" }, StringSplitOptions.None)[ii];
                        // x0 is the ordinal and x1 the code. A row with fewer than two fields
                        // throws outside any try.
                        string x0 = outline2.Substring(1).Split('\t')[0];
                        string x1 = outline2.Substring(1).Split('\t')[1];

                        //x0          x1
                        //$kasa_lporz kasa_kod

                        if (!string.IsNullOrEmpty(x1))
                        {
                            // Empty means either the stored code already equals x1 or the lookup
                            // threw, and in both cases no statement runs. "I" selects the insert
                            // and "U" the update.
                            string id_key = "";

                            using (IDbCommand cmd = DbFactory.GetCommand("SELECT kasa_kod FROM public.kasafis_slownik WHERE kasa_typslow=:kasa_typslow and kasa_lporz=:kasa_lporz"))
                            {
                                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_typslow", "JMIAR"));
                                // int.Parse runs before the try, so a non-numeric ordinal throws
                                // out of the method.
                                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_lporz", int.Parse(x0)));

                                try
                                {
                                    using (IDataReader rdr = cmd.ExecuteReader())
                                    {
                                        if (rdr.Read())
                                        {
                                            // Codes are compared as text, so a difference only in
                                            // case or spacing still triggers an update.
                                            if (rdr[0].ToString() != x1) { id_key = "U"; }
                                        }
                                        else { id_key = "I"; }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Messages.ShowError(ex.Message, "Błąd przy czytaniu public.kasafis_slownik", true);
                                }
                            }

                            SQL = "";
                            if (id_key == "I") { SQL = insertSQL; }
                            if (id_key == "U") { SQL = updateSQL; }

                            if (!string.IsNullOrEmpty(SQL))
                            {
                                using (IDbCommand cmd = DbFactory.GetCommand(SQL))
                                {
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_typslow", "JMIAR"));
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_lporz", int.Parse(x0)));
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_kod", x1));
                                    // The code is stored as both kasa_kod and kasa_nazwa, so the
                                    // name column mirrors the code.
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_nazwa", x1));

                                    try
                                    {
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy {modify} public.kasafis_slownik", true); }
                                    finally { cmd.Parameters.Clear(); }
                                }
                            }
                        }
                    }
                }

                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        public override void WriteJednost(string value)
        {
            // Each stored JMIAR row is turned into one request line beginning with '$' and the
            // ordinal, followed by the code, in the two-column shape ReadJednost parses.
            string sql = @" select '$'||kasa_lporz||'\t'||kasa_kod from public.kasafis_slownik where kasa_typslow=:kasa_typslow ";

            using (IDbCommand cmd = DbFactory.GetCommand(sql))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_typslow", "JMIAR"));

                try
                {
                    using (IDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            value = rdr[0].ToString();

                            string input = cashRegisterHeader + rdr[0].ToString();

                            // One __ZJednost call per row. A failure shows its error and sets
                            // kasa_blad, but the remaining rows are still sent.
                            var _ = ExecuteCommand(input, __ZJednost);
                        }
                    }
                }
                catch (Exception ex)
                { Messages.ShowError(ex.Message, "Błąd przy czytaniu public.kasafis_slownik", true); }
            }
        }

        /// <summary>
        /// The same upsert as ReadJednost, under type WAGI, with the same 1 to 26 row limit for
        /// storing.
        /// </summary>
        public override string ReadTWagMax()
        {
            var output = ExecuteCommand(cashRegisterHeader, __OTWagMax);

            if (output.Contains("$"))
            {
                var SQL = "";

                string insertSQL = @"INSERT INTO public.kasafis_slownik (kasa_typslow,kasa_lporz,kasa_kod,kasa_nazwa) VALUES(:kasa_typslow,:kasa_lporz,:kasa_kod,:kasa_nazwa)";
                string updateSQL = @" update public.kasafis_slownik set kasa_kod=:kasa_kod, kasa_nazwa=:kasa_nazwa where kasa_typslow=:kasa_typslow and kasa_lporz=:kasa_lporz";

                string outline = output.Substring(output.IndexOf("$"));
                int outline_size = outline.Split(new string[] { "\r\n" }, StringSplitOptions.None).Length - 1;

                if (outline_size > 0 && outline_size < 27)
                {
                    for (int ii = 0; ii < outline_size; ii++)
                    {
                        string outline2 = outline.Split(new string[] { "\r\n" }, StringSplitOptions.None)[ii];
                        string x0 = outline2.Substring(1).Split('\t')[0];
                        string x1 = outline2.Substring(1).Split('\t')[1];

                        //x0          x1
                        //$kasa_lporz kasa_kod
                        //$kasa_lporz kasa_kod

                        if (!string.IsNullOrEmpty(x1))
                        {
                            string id_key = "";
                            using (IDbCommand cmd = DbFactory.GetCommand("SELECT kasa_kod FROM public.kasafis_slownik WHERE kasa_typslow=:kasa_typslow and kasa_lporz=:kasa_lporz"))
                            {
                                // The type key must match the one in the write below and in
                                // WriteTWaga, or lookups and writes would address different rows.
                                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_typslow", "WAGI"));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_lporz", int.Parse(x0)));

                                try
                                {
                                    using (IDataReader rdr = cmd.ExecuteReader())
                                    {
                                        if (rdr.Read())
                                        {
                                            // An unchanged code leaves id_key empty, so a repeated
                                            // read writes nothing for that row.
                                            if (rdr[0].ToString() != x1) { id_key = "U"; }
                                            //znaleziony update
                                        }
                                        else { id_key = "I"; }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Messages.ShowError(ex.Message, "Błąd przy czytaniu public.kasafis_slownik", true);
                                }
                            }

                            SQL = "";
                            if (id_key == "I") { SQL = insertSQL; }
                            if (id_key == "U") { SQL = updateSQL; }

                            if (!string.IsNullOrEmpty(SQL))
                            {
                                using (IDbCommand cmd = DbFactory.GetCommand(SQL))
                                {
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_typslow", "WAGI"));
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_lporz", int.Parse(x0)));
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_kod", x1));
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_nazwa", x1));

                                    try
                                    {
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy {modify} public.kasafis_slownik", true); }
                                    finally { cmd.Parameters.Clear(); }
                                }
                            }
                        }
                    }
                }

                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        /// <summary>
        /// Sends every stored WAGI row to the register through __ZTWaga, one call per row, in the
        /// line shape ReadTWagMax parses.
        /// </summary>
        public override void WriteTWaga(string value)
        {
            string sql = @" select '$'||kasa_lporz||'\t'||kasa_kod from public.kasafis_slownik where kasa_typslow=:kasa_typslow ";

            using (IDbCommand cmd = DbFactory.GetCommand(sql))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_typslow", "WAGI"));

                try
                {
                    using (IDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            value = rdr[0].ToString();

                            string input = cashRegisterHeader + rdr[0].ToString();

                            var _ = ExecuteCommand(input, __ZTWaga);
                        }
                    }
                }
                catch (Exception ex)
                { Messages.ShowError(ex.Message, "Błąd przy czytaniu public.kasafis_slownik", true); }
            }
        }

        public override string ReadSpOpMax(string value)
        {
            //kasa_naz_sprz kasa_naz_sort kasa_naz_opak
            //$kasa_naz_sprz.txt\tkasa_naz_sort.txt\tkasa_naz_opak.txt

            if (!value.StartsWith("$") || value.Split('\t').Length != 3)
            {
                // value must start with '$' and split into exactly three tab-separated names, such
                // as "$a.txt\tb.txt\tc.txt". Anything else is rejected here without calling the
                // driver and without setting kasa_blad.
                ShowError("Błąd kasy fiskalnej : parametry wejściowe niepoprawne : " + value);
                return string.Empty;
            }

            // The names come after the '$'. Unless the caller passes full paths, they are relative
            // and resolve against the current directory, like DATA.IN.
            string x0 = value.Substring(1).ToString().Split('\t')[0];
            string x1 = value.Substring(1).ToString().Split('\t')[1];
            string x2 = value.Substring(1).ToString().Split('\t')[2];

            // The request carries the file names themselves, so the driver decides where the
            // reports go. The status is latched by ExecuteCommand, and the files below are read
            // only when the call succeeded.
            var output = ExecuteCommand(cashRegisterHeader + value, __OSpOpMax);

            // Any text returned by the write overload is the failing status, so the report files
            // are not read at all.
            if (!string.IsNullOrEmpty(output))
            {
                return string.Empty;
            }

            try
            {
                // All three files are read up front. If any of them is missing, the exception
                // jumps to the catch at the end, so no rows are inserted and no files are deleted.
                string sSprz = File.ReadAllText(x0, EdenEncoding.GetEdenEncoding(nrEncoding));
                string sOpak = File.ReadAllText(x1, EdenEncoding.GetEdenEncoding(nrEncoding));
                string sSort = File.ReadAllText(x2, EdenEncoding.GetEdenEncoding(nrEncoding));

                string insertSQL = @"insert into public.kasafis_magazyn ( "
                                 + @"  kasa_ident, "
                                 + @"  typ_tow_opa, "
                                 + @"  plu_no, "
                                 + @"  ilosc, "
                                 + @"  wartosc, "
                                 + @"  data "
                                 + @")"
                                 + @"                            VALUES ( "
                                 + @":kasa_ident, "
                                 + @":typ_tow_opa, "
                                 + @":plu_no, "
                                 + @":ilosc, "
                                 + @":wartosc, "
                                 + @":data "
                                 + @")";

                // Rows from the second named file are inserted with typ_tow_opa "T", and rows from
                // the third with "O". Each row needs three fields: plu number, quantity and value.
                // A file with no '$' contributes nothing.
                if (sOpak.Contains("$"))
                {
                    string outline = sOpak.Substring(sOpak.IndexOf("$"));

                    // Same counting rule as the other parsers: pieces between CRLFs minus one, so
                    // a last row without a trailing CRLF is skipped.
                    int outline_size = outline.Split(new string[] { "\r\n" }, StringSplitOptions.None).Length - 1;

                    if (outline_size > 0)
                    {
                        for (int ii = 0; ii < outline_size; ii++)
                        {
                            string outline2 = outline.Split(new string[] { "\r\n" }, StringSplitOptions.None)[ii];
                            string x3 = outline2.Substring(1).Split('\t')[0];
                            string x4 = outline2.Substring(1).Split('\t')[1];
                            string x5 = outline2.Substring(1).Split('\t')[2];

                            //x3             x4          x5
                            //$no plu        quantity    wrate_value
                            //$no plu        quantity    wrate_value
                            //$1             49          11110

                            //insert
                            using (IDbCommand cmd = DbFactory.GetCommand(insertSQL))
                            {
                                // Every row is tagged with the register number stored by
                                // OpenConnection, which keeps rows from different registers apart.
                                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_ident", cashRegisterNumber));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("typ_tow_opa", "T"));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("plu_no", int.Parse(x3)));
                                // decimal.Parse uses the current culture, so a separator the
                                // culture does not expect throws. Any throw in this block stops
                                // the remaining inserts and skips the function call and file
                                // deletion.
                                cmd.Parameters.Add(DbFactory.GetDataParameter("ilosc", decimal.Parse(x4)));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("wartosc", decimal.Parse(x5)));
                                // DateTime.Now is read for each row, so rows from one run can
                                // carry slightly different timestamps.
                                cmd.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));

                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy insert public.kasafis_magazyn", true); }
                                finally { cmd.Parameters.Clear(); }
                            }
                        }
                    }
                }

                // The third file is parsed exactly like the second, differing only in the "O" tag.
                if (sSort.Contains("$"))
                {
                    string outline = sSort.Substring(sSort.IndexOf("$"));

                    int outline_size = outline.Split(new string[] { "\r\n" }, StringSplitOptions.None).Length - 1;

                    if (outline_size > 0)
                    {
                        for (int ii = 0; ii < outline_size; ii++)
                        {
                            string outline2 = outline.Split(new string[] { "\r\n" }, StringSplitOptions.None)[ii];
                            string x3 = outline2.Substring(1).Split('\t')[0];
                            string x4 = outline2.Substring(1).Split('\t')[1];
                            string x5 = outline2.Substring(1).Split('\t')[2];

                            //x3             x4          x5
                            //$no plu        quantity    wrate_value
                            //$no plu        quantity    wrate_value
                            //$1             49          11110

                            //insert
                            using (IDbCommand cmd = DbFactory.GetCommand(insertSQL))
                            {
                                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_ident", cashRegisterNumber));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("typ_tow_opa", "O"));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("plu_no", int.Parse(x3)));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("ilosc", decimal.Parse(x4)));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("wartosc", decimal.Parse(x5)));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));

                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy insert public.kasafis_magazyn", true); }
                                finally { cmd.Parameters.Clear(); }
                            }
                        }
                    }
                }

                //wywolanie procedury bazy
                using (IDbCommand cmd = DbFactory.GetCommand("select public.kasafis_magazyn()"))
                {
                    // Runs only after both files' inserts, so the database function sees every row
                    // of this run. A failure here is shown, but execution continues and the three
                    // report files are still deleted.
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy select public.kasafis_magazyn() ", true); }
                    finally { cmd.Parameters.Clear(); }
                }

                //usun przetworzone pliki z procedura bazy
                if (File.Exists(x0)) { File.Delete(x0); }
                if (File.Exists(x1)) { File.Delete(x1); }
                if (File.Exists(x2)) { File.Delete(x2); }
            }
            catch (Exception ex)
            {
                // Catches file-read and parse errors from the whole block. It shows them but does
                // not set kasa_blad, so KasaToMagazyn still reports completion.
                ShowError("Błąd kasy fiskalnej : " + ex.Message);
            }

            return string.Empty;
        }

        /// <summary>
        /// Header-only query trimmed from the first '$', as in ReadNrKasy.
        /// </summary>
        public override string ReadPSprzed()
        {
            var output = ExecuteCommand(cashRegisterHeader, __OPSprzed);

            if (output.Contains("$"))
            {
                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        /// <summary>
        /// Header-only query trimmed from the first '$', as in ReadNrKasy. Nothing is stored.
        /// </summary>
        public override string ReadRekorMax()
        {
            var output = ExecuteCommand(cashRegisterHeader, __RekorMax);

            if (output.Contains("$"))
            {
                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        public override void DeleteTowar(string value)
        {
            string input = cashRegisterHeader + value;

            // value follows the header unchanged, and the status text is discarded.
            var _ = ExecuteCommand(input, __KTowar);
        }

        public override void DeleteTowarMax()
        {
            // Sends the header alone, with no payload.
            string input = cashRegisterHeader;

            var _ = ExecuteCommand(input, __KTowMax);
        }

        /// <summary>
        /// The same upsert as ReadJednost, under type GRUPY, but storing answers of up to 98 rows.
        /// An answer with 99 or more rows is returned but not stored.
        /// </summary>
        public override string ReadGrupa()
        {
            var output = ExecuteCommand(cashRegisterHeader, __OGrupa);

            if (output.Contains("$"))
            {
                var SQL = "";

                string insertSQL = @"INSERT INTO public.kasafis_slownik (kasa_typslow,kasa_lporz,kasa_kod,kasa_nazwa) VALUES(:kasa_typslow,:kasa_lporz,:kasa_kod,:kasa_nazwa)";
                string updateSQL = @" update public.kasafis_slownik set kasa_kod=:kasa_kod, kasa_nazwa=:kasa_nazwa where kasa_typslow=:kasa_typslow and kasa_lporz=:kasa_lporz";

                string outline = output.Substring(output.IndexOf("$"));
                int outline_size = outline.Split(new string[] { "\r\n" }, StringSplitOptions.None).Length - 1;

                // This limit of 98 differs from the 26 used for JMIAR and WAGI. Each dictionary
                // read has its own bound.
                if (outline_size > 0 && outline_size < 99)
                {
                    for (int ii = 0; ii < outline_size; ii++)
                    {
                        string outline2 = outline.Split(new string[] { "\r\n" }, StringSplitOptions.None)[ii];
                        string x0 = outline2.Substring(1).Split('\t')[0];
                        string x1 = outline2.Substring(1).Split('\t')[1];

                        //x0          x1
                        //$kasa_lporz kasa_kod
                        //$kasa_lporz kasa_kod

                        if (!string.IsNullOrEmpty(x1))
                        {
                            string id_key = "";
                            using (IDbCommand cmd = DbFactory.GetCommand("SELECT kasa_kod FROM public.kasafis_slownik WHERE kasa_typslow=:kasa_typslow and kasa_lporz=:kasa_lporz"))
                            {
                                // GRUPY must match the key WriteGrupa reads, so the read and write
                                // directions address the same rows.
                                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_typslow", "GRUPY"));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_lporz", int.Parse(x0)));

                                try
                                {
                                    using (IDataReader rdr = cmd.ExecuteReader())
                                    {
                                        if (rdr.Read())
                                        {
                                            if (rdr[0].ToString() != x1) { id_key = "U"; }
                                            //znaleziony update
                                        }
                                        else { id_key = "I"; }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Messages.ShowError(ex.Message, "Błąd przy czytaniu public.kasafis_slownik", true);
                                }
                            }

                            SQL = "";
                            if (id_key == "I")
                            {
                                SQL = insertSQL;
                            }
                            if (id_key == "U")
                            {
                                SQL = updateSQL;
                            }

                            if (!string.IsNullOrEmpty(SQL))
                            {
                                using (IDbCommand cmd = DbFactory.GetCommand(SQL))
                                {
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_typslow", "GRUPY"));
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_lporz", int.Parse(x0)));
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_kod", x1));
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_nazwa", x1));

                                    try
                                    { cmd.ExecuteNonQuery(); }
                                    catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy {modify} public.kasafis_slownik", true); }
                                    finally { cmd.Parameters.Clear(); }
                                }
                            }
                        }
                    }
                }

                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        /// <summary>
        /// Sends every stored GRUPY row through __ZGrupa, one call per row. Rows after a failing
        /// one are still sent.
        /// </summary>
        public override void WriteGrupa(string value)
        {
            string sql = @" select '$'||kasa_lporz||'\t'||kasa_kod from public.kasafis_slownik where kasa_typslow=:kasa_typslow ";

            using (IDbCommand cmd = DbFactory.GetCommand(sql))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_typslow", "GRUPY"));

                try
                {
                    using (IDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            // The header is prepended again for each row, because each call
                            // rewrites DATA.IN from scratch.
                            string input = cashRegisterHeader + rdr[0].ToString();

                            var _ = ExecuteCommand(input, __ZGrupa);
                        }
                    }
                }
                catch (Exception ex)
                { Messages.ShowError(ex.Message, "Błąd przy czytaniu public.kasafis_slownik", true); }
            }
        }

        public override void DeleteGrupa(string value)
        {
            // value follows the header unchanged, and failure is visible only through kasa_blad.
            string input = cashRegisterHeader + value;

            var _ = ExecuteCommand(input, __KGrupa);
        }

        public override void DeleteGrupaMax()
        {
            // Sends the header alone.
            var _ = ExecuteCommand(cashRegisterHeader, __KGrupMax);
        }

        /// <summary>
        /// The same upsert as ReadJednost, under type SPZAP, storing answers of up to 98 rows.
        /// </summary>
        public override string ReadPlat()
        {
            var output = ExecuteCommand(cashRegisterHeader, __OPlat);

            if (output.Contains("$"))
            {
                var SQL = "";

                string insertSQL = @"INSERT INTO public.kasafis_slownik (kasa_typslow,kasa_lporz,kasa_kod,kasa_nazwa) VALUES(:kasa_typslow,:kasa_lporz,:kasa_kod,:kasa_nazwa)";
                string updateSQL = @" update public.kasafis_slownik set kasa_kod=:kasa_kod, kasa_nazwa=:kasa_nazwa where kasa_typslow=:kasa_typslow and kasa_lporz=:kasa_lporz";

                string outline = output.Substring(output.IndexOf("$"));
                int outline_size = outline.Split(new string[] { "\r\n" }, StringSplitOptions.None).Length - 1;

                if (outline_size > 0 && outline_size < 99)
                {
                    for (int ii = 0; ii < outline_size; ii++)
                    {
                        string outline2 = outline.Split(new string[] { "\r\n" }, StringSplitOptions.None)[ii];
                        string x0 = outline2.Substring(1).Split('\t')[0];
                        string x1 = outline2.Substring(1).Split('\t')[1];

                        //x0          x1
                        //$kasa_lporz kasa_kod
                        //$kasa_lporz kasa_kod

                        if (!string.IsNullOrEmpty(x1))
                        {
                            string id_key = "";

                            using (IDbCommand cmd = DbFactory.GetCommand("SELECT kasa_kod FROM public.kasafis_slownik WHERE kasa_typslow=:kasa_typslow and kasa_lporz=:kasa_lporz"))
                            {
                                // The ordinal comes straight from the answer's first field, so
                                // rows keep the register's numbering, not their position in the
                                // answer.
                                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_typslow", "SPZAP"));
                                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_lporz", int.Parse(x0)));

                                try
                                {
                                    using (IDataReader rdr = cmd.ExecuteReader())
                                    {
                                        if (rdr.Read())
                                        {
                                            if (rdr[0].ToString() != x1) { id_key = "U"; }
                                            //znaleziony update
                                        }
                                        else { id_key = "I"; }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Messages.ShowError(ex.Message, "Błąd przy czytaniu public.kasafis_slownik", true);
                                }
                            }

                            SQL = "";
                            if (id_key == "I") { SQL = insertSQL; }
                            if (id_key == "U") { SQL = updateSQL; }

                            if (!string.IsNullOrEmpty(SQL))
                            {
                                using (IDbCommand cmd = DbFactory.GetCommand(SQL))
                                {
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_typslow", "SPZAP"));
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_lporz", int.Parse(x0)));
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_kod", x1));
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_nazwa", x1));

                                    try
                                    {
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy {modify} public.kasafis_slownik", true); }
                                    finally { cmd.Parameters.Clear(); }
                                }
                            }
                        }
                    }
                }

                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        /// <summary>
        /// Takes no value, unlike the other writes. It sends every stored SPZAP row through __ZPlat
        /// and is the first step of MagazynToKasa after the clock check.
        /// </summary>
        public override void WritePlat()
        {
            string sql = @" select '$'||kasa_lporz||'\t'||kasa_kod from public.kasafis_slownik where kasa_typslow=:kasa_typslow ";

            using (IDbCommand cmd = DbFactory.GetCommand(sql))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_typslow", "SPZAP"));

                try
                {
                    using (IDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            string input = cashRegisterHeader + rdr[0].ToString();

                            // Errors from each call are shown by ExecuteCommand and latched in
                            // kasa_blad, and the loop continues.
                            ExecuteCommand(input, __ZPlat);
                        }
                    }
                }
                catch (Exception ex)
                { Messages.ShowError(ex.Message, "Błąd przy czytaniu public.kasafis_slownik", true); }
            }
        }

        /// <summary>
        /// Header-only query with the usual '$' trimming. Nothing is stored.
        /// </summary>
        public override string ReadTypUrz()
        {
            var output = ExecuteCommand(cashRegisterHeader, __OTypUrz);

            if (output.Contains("$"))
            {
                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        /// <summary>
        /// Header-only query with the usual '$' trimming. A failed call returns an empty string.
        /// </summary>
        public override string ReadStatus()
        {
            var output = ExecuteCommand(cashRegisterHeader, __OStatus);

            if (output.Contains("$"))
            {
                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        /// <summary>
        /// Header-only query with the usual '$' trimming.
        /// </summary>
        public override string ReadDaneUz()
        {
            var output = ExecuteCommand(cashRegisterHeader, __ODaneUz);

            if (output.Contains("$"))
            {
                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        public override void WriteBlok(string value)
        {
            // value follows the header with no separator, and the status text is discarded.
            var input = cashRegisterHeader + value;

            var _ = ExecuteCommand(input, __ZBlok);
        }

        public override string ReadNrTowar()
        {
            // Header-only query with the usual '$' trimming.
            var output = ExecuteCommand(cashRegisterHeader, __ONrTowar);

            if (output.Contains("$"))
            {
                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        public override string ReadRabNPod()
        {
            var output = ExecuteCommand(cashRegisterHeader, __ORabNPod);

            if (output.Contains("$"))
            {
                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        public override string ReadNrParag()
        {
            var output = ExecuteCommand(cashRegisterHeader, __ONrParag);

            if (output.Contains("$"))
            {
                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        /// <summary>
        /// Unlike the other dictionary reads, this answer is a single tab-separated line, not one
        /// row per line. Each field after the first '$' becomes a PTU entry whose ordinal is its
        /// position plus one and whose name is "PTU_" followed by the letter at that position.
        /// </summary>
        public override string ReadPodatek()
        {
            var output = ExecuteCommand(cashRegisterHeader, __OPodatek);

            if (output.Contains("$"))
            {
                var SQL = "";

                string insertSQL = @"INSERT INTO public.kasafis_slownik (kasa_typslow,kasa_lporz,kasa_kod,kasa_nazwa) VALUES(:kasa_typslow,:kasa_lporz,:kasa_kod,:kasa_nazwa)";
                string updateSQL = @" update public.kasafis_slownik set kasa_kod=:kasa_kod, kasa_nazwa=:kasa_nazwa where kasa_typslow=:kasa_typslow and kasa_lporz=:kasa_lporz";

                // IndexOf + 1 drops the '$' itself. The return value below is trimmed the same
                // way, so callers get the fields without it.
                string outline = output.Substring(output.IndexOf("$") + 1);

                string PTU = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

                // For example, "X\tY\t\tZ" after the '$' splits into four fields, giving ordinals
                // 1, 2 and 4 named PTU_A, PTU_B and PTU_D. The empty third field is skipped but
                // still uses up ordinal 3 and letter C. Anything after the last tab, including a
                // trailing CRLF, belongs to the last field.
                int outline_size = outline.Split('\t').Length;

                // The limit of 26 fields keeps ii inside the 26 letters of PTU. A longer answer is
                // returned without being stored.
                if (outline_size > 0 && outline_size < 27)
                {
                    for (int ii = 0; ii < outline_size; ii++)
                    {
                        string x0 = outline.Split('\t')[ii];

                        if (!string.IsNullOrEmpty(x0))
                        {
                            string id_key = "";
                            using (IDbCommand cmd = DbFactory.GetCommand("SELECT kasa_kod FROM public.kasafis_slownik WHERE kasa_typslow=:kasa_typslow and kasa_lporz=:kasa_lporz"))
                            {
                                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_typslow", "PTU"));
                                // The ordinal is computed from the position, not parsed, so this
                                // read cannot throw on a non-numeric ordinal the way the row-based
                                // reads can.
                                cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_lporz", ii + 1));

                                try
                                {
                                    using (IDataReader rdr = cmd.ExecuteReader())
                                    {
                                        if (rdr.Read())
                                        {
                                            // As in the other dictionaries, an unchanged value
                                            // leaves id_key empty and skips the write.
                                            if (rdr[0].ToString() != x0) { id_key = "U"; }
                                            //znaleziony update
                                        }
                                        else { id_key = "I"; }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Messages.ShowError(ex.Message, "Błąd przy czytaniu public.kasafis_slownik", true);
                                }
                            }

                            SQL = "";
                            if (id_key == "I") { SQL = insertSQL; }
                            if (id_key == "U") { SQL = updateSQL; }

                            if (!string.IsNullOrEmpty(SQL))
                            {
                                using (IDbCommand cmd = DbFactory.GetCommand(SQL))
                                {
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_typslow", "PTU"));
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_lporz", ii + 1));
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_kod", x0));
                                    // kasa_nazwa here is generated from the position, not taken
                                    // from the answer as in the other dictionaries.
                                    cmd.Parameters.Add(DbFactory.GetDataParameter("kasa_nazwa", "PTU_" + PTU[ii]));

                                    try
                                    {
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy {modify} public.kasafis_slownik", true); }
                                    finally { cmd.Parameters.Clear(); }
                                }
                            }

                        }
                    }
                }

                // Returned without the '$', matching the trimming used for parsing above.
                return output.Substring(output.IndexOf("$") + 1);
            }

            return string.Empty;
        }

        public override string ReadSBajty()
        {
            // Header-only query with the usual '$' trimming.
            var output = ExecuteCommand(cashRegisterHeader, __OSBajty);

            if (output.Contains("$"))
            {
                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        public override string ReadSTowar(string value)
        {
            // value selects the item, as in ReadTowar.
            string input = cashRegisterHeader + value;

            var output = ExecuteCommand(input, __OSTowar);

            if (output.Contains("$"))
            {
                return output.Substring(output.IndexOf("$"));
            }

            return string.Empty;
        }

        public override void WriteSTowar(string value)
        {
            // value follows the header. Success or failure is reported only through kasa_blad and
            // the shown error.
            string input = cashRegisterHeader + value;

            var _ = ExecuteCommand(input, __ZSTowar);
        }

        public override void DeleteSTowar(string value)
        {
            // value follows the header, and the status text is discarded.
            string input = cashRegisterHeader + value;

            var _ = ExecuteCommand(input, __KSTowar);
        }

        public override string ReadSTowMax()
        {
            // __OSTowMax takes only a request path, so there is no answer to return. The call's
            // effects are on the register and, on failure, kasa_blad and the error shown.
            ExecuteCommand(cashRegisterHeader, __OSTowMax);

            return string.Empty;
        }

        public override void DeleteSTowMax()
        {
            // Sends the header alone.
            string input = cashRegisterHeader;

            var _ = ExecuteCommand(input, __KSTowMax);
        }

        public override void DeleteSprawdz()
        {
            // Sends the header alone. The status is reported only through kasa_blad.
            string input = cashRegisterHeader;

            var _ = ExecuteCommand(input, __KSprawdz);
        }

        /// <summary>
        /// Pulls register data into the database through ReadPodatek, ReadJednost, ReadGrupa,
        /// ReadTWagMax, ReadTowarMax and ReadSpOpMax, after a clock check. kasa_blad is cleared
        /// first and tested after each step, so the first driver failure ends the run without the
        /// completion message. Database and parse errors that are caught do not stop it.
        /// </summary>
        public override void KasaToMagazyn()
        {
            kasa_blad = false;

            // The clock answer is discarded. The call only checks that the register responds, and
            // it sets kasa_blad if it does not.
            ReadZegar(); if (kasa_blad == true) { return; }

            ReadPodatek();      if (kasa_blad == true) { return; }
            ReadJednost();      if (kasa_blad == true) { return; }
            ReadGrupa();        if (kasa_blad == true) { return; }
            ReadTWagMax();      if (kasa_blad == true) { return; }
            ReadTowarMax();     if (kasa_blad == true) { return; }
            // The names are relative, so the report files are read back from, and deleted in, the
            // current directory.
            ReadSpOpMax("$kasa_naz_sprz.txt\tkasa_naz_sort.txt\tkasa_naz_opak.txt"); if (kasa_blad == true) { return; }

            Messages.ShowMessage("Funkcje kasy zakończone.");
        }

        /// <summary>
        /// Pushes database rows to the register: a clock check, then the SPZAP, JMIAR, GRUPY and
        /// WAGI dictionaries, then the goods. Each write sends all of its rows before kasa_blad is
        /// tested, so rows after a failing one in the same step are still sent; only the later
        /// steps are skipped.
        /// </summary>
        public override void MagazynToKasa()
        {
            kasa_blad = false;

            ReadZegar(); if (kasa_blad == true) { return; }
            WritePlat(); if (kasa_blad == true) { return; }
            WriteJednost(""); if (kasa_blad == true) { return; }
            WriteGrupa(""); if (kasa_blad == true) { return; }
            WriteTWaga(""); if (kasa_blad == true) { return; }
            WriteTowar(""); if (kasa_blad == true) { return; }

            Messages.ShowMessage("Funkcje kasy zakończone.");
        }
    }
}
