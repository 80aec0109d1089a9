/*
 * Downloads NBP exchange-rate tables A, B or C as XML. It either hands one day's table to the
 * script runtime or stores daily mid rates in the database. ExtractXmlUri finds the file name for
 * a date in the NBP directory listing, stepping back day by day when that date has no table;
 * ReadFile downloads the file; ReadRateTable picks the table letter. The two public readers patch
 * the XML so XmlSerializer can load it into tabela_kursow. ReadNBPRateTable publishes the result
 * through runtime variables and SqlClient, while ReadNBPRateTableMc walks a date range and updates
 * or inserts ks_waluta_kurs rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Helper pozwalający na pobieranie tabeli kursów walut w formacie NBP XML
    /// </summary>
    public static class WalutyHelper
    {
        /*
         tablica A
        http://www.nbp.pl/Kursy/KursyA.html
         tablica B
        http://www.nbp.pl/Kursy/KursyB.html
         tablica C
        http://www.nbp.pl/Kursy/KursyC.html
         tablica H
        http://www.nbp.pl/Kursy/KursyH.html
         */
        private const string KURSY_A_URI = "http://www.nbp.pl/Kursy/KursyA.html";
        /// <summary>
        /// These page addresses serve only as markers: ExtractXmlUri checks whether the string
        /// contains "KursyB" or "KursyC" to choose the file-name letter, and none of them is
        /// requested here.
        /// </summary>
        private const string KURSY_B_URI = "http://www.nbp.pl/Kursy/KursyB.html";
        private const string KURSY_C_URI = "http://www.nbp.pl/Kursy/KursyC.html";

        /// <summary>
        /// Stores the mid rate of each known currency for every day from the runtime variable data
        /// to datamax inclusive, either defaulting to now, under the table number nr_tab given by
        /// the caller. The casts run before the try, so a variable holding something other than a
        /// DateTime throws InvalidCastException to the caller. If data is after datamax nothing
        /// runs, not even the table-letter check. Any exception while fetching or parsing a day
        /// reaches the outer catch and stops the remaining days.
        /// </summary>
        public static void ReadNBPRateTableMc(IAlgorRuntime runtime, string table, int nr_tab)
        {
            var dataPocz = (DateTime)(runtime.GetVariableValue("data") ?? DateTime.Now);
            var dataMax = (DateTime)(runtime.GetVariableValue("datamax") ?? DateTime.Now);
            try
            {
                for (DateTime dt = dataPocz; dt <= dataMax; dt = dt.AddDays(1))
                {

                    string xml = null;
                    switch (table)
                    {
                        case "A":
                            xml = ReadRateTable(NBPRateTables.TableA, dt);
                            break;
                        case "B":
                            xml = ReadRateTable(NBPRateTables.TableB, dt);
                            break;
                        case "C":
                            xml = ReadRateTable(NBPRateTables.TableC, dt);
                            break;
                        // An unknown table letter ends the whole run after one message, before any
                        // day is read.
                        default:
                            // Komunikat
                            Messages.ShowMessage("ReadNPBRateTable podaj poprawna tabele: A lub B lub C", "Komunikat");
                            return;
                    }
                    // Wraps the position elements in a <pozycje> element, because XmlSerializer
                    // fills the List<pozycja> field only from inside an element named after the
                    // field. The match needs </data_publikacji> followed by exactly \r\n.
                    xml = xml.Replace("</data_publikacji>\r\n", "</data_publikacji>\r\n   <pozycje>\r\n");
                    xml = xml.Replace("</tabela_kursow>", "</pozycje>\r\n</tabela_kursow>");

                    // Decimal commas become points because XmlSerializer parses decimal elements
                    // in XML number format, e.g. 4,0123 is read as 4.0123; commas inside names
                    // change too. The declaration is renamed to UTF-8 because the text is already
                    // decoded and StreamWriter writes UTF-8 bytes, which the declared encoding
                    // must match.
                    xml = xml.Replace(",", ".").Replace("ISO-8859-2", "UTF-8");
                    using (var ms = new MemoryStream())
                    using (var sw = new StreamWriter(ms))
                    {
                        // An empty string from a failed lookup or download leaves the stream
                        // empty, so Deserialize throws InvalidOperationException and the outer
                        // catch ends the run.
                        var serializer0 = new XmlSerializer(typeof(tabela_kursow));
                        sw.Write(xml);
                        sw.Flush();
                        // Rewound after flushing so the serializer reads from the first byte
                        // written.
                        ms.Position = 0;
                        var wb = (tabela_kursow)serializer0.Deserialize(ms);
                        // Czy DataPubikacji jest inna niż dt (juz obcen0)..
                        bool ok = false;
                        // Dates are compared as short-date strings, so the time of day in dt is
                        // ignored. A table published on another day is kept only when both dates
                        // are before today. If a past day has no table, ExtractXmlUri falls back
                        // to an earlier day's table, whose rates are then stored under the
                        // requested day. If today's table is not listed yet, the older table found
                        // for today is skipped.
                        if (wb.data_publikacji.ToShortDateString() != dt.ToShortDateString())
                        {
                            ok = false;
                            if (wb.data_publikacji < System.DateTime.Today && dt < System.DateTime.Today)
                                ok = true;
                        }
                        else
                            ok = true;
                        // entry insert dla kazdej
                        string sqlw = " SELECT id FROM ks_waluta WHERE symbw=:symb ";
                        long _idw = 0;
                        if (ok)
                            foreach (pozycja _waluta in wb.pozycje)
                            {
                               
                                
                                // Each position is matched to ks_waluta by currency code; a code
                                // with no row there is skipped, so rates are stored only for
                                // currencies already defined.
                                using (IDbCommand cmda = DbFactory.GetCommand(sqlw))
                                {
                                    cmda.Parameters.Add(DbFactory.GetDataParameter("symb", _waluta.kod_waluty));
                                    try
                                    {
                                        using (DbDataAdapter adapter = DbFactory.GetDataAdapter(cmda))
                                        using (DataTable dss = new DataTable())
                                        {
                                            adapter.Fill(dss);

                                            if (dss.Rows.Count > 0)
                                            {
                                                _idw = long.Parse(dss.Rows[0][0].ToString());

                                                
                                                // Looks for a rate already stored for this currency,
                                                // day and caller's table number; if one is found it
                                                // is updated, otherwise a row is inserted. dt keeps
                                                // the time of day it started with (the current time
                                                // when data is unset), and that value is what gets
                                                // compared and stored.
                                                using (IDbCommand cmd = DbFactory.GetCommand(" select id from ks_waluta_kurs where id_ks_waluta=:idw and data_kurs=:dat and nr_tabeli=:nrt  "))
                                                {
                                                    cmd.Parameters.Add(DbFactory.GetDataParameter("idw", _idw));
                                                    cmd.Parameters.Add(DbFactory.GetDataParameter("dat", dt));
                                                    cmd.Parameters.Add(DbFactory.GetDataParameter("nrt", nr_tab));
                                                    try
                                                    {
                                                        using (DbDataAdapter adapter2 = DbFactory.GetDataAdapter(cmd))
                                                        using (DataTable ds = new DataTable())
                                                        {
                                                            adapter2.Fill(ds);

                                                            if (ds.Rows.Count > 0)
                                                            {
                                                                DataRow dr = ds.Rows[0];
                                                                using (IDbCommand cmd_up = DbFactory.GetCommand(
                                                            " UPDATE ks_waluta_kurs set nazwa_kursu=:nazw,kurs=:kur where id=:_id"))
                                                                {
                                                                    long _id = long.Parse(dr[0].ToString());
                                                                    cmd_up.Parameters.Add(DbFactory.GetDataParameter("_id", _id));
                                                                    // nazwa_kursu receives the table number text from
                                                                    // the XML and kurs receives only the mid rate; buy
                                                                    // and sell rates are not stored.
                                                                    cmd_up.Parameters.Add(DbFactory.GetDataParameter("nazw", wb.numer_tabeli));
                                                                    cmd_up.Parameters.Add(DbFactory.GetDataParameter("kur", _waluta.kurs_sredni));
                                                                    try
                                                                    {
                                                                        cmd_up.ExecuteNonQuery();
                                                                    }
                                                                    catch (Exception eup)
                                                                    {
                                                                        // A failed update or insert is reported and the loop
                                                                        // goes on with the next currency.
                                                                        Messages.ShowError(eup.Message, "Błąd przy update ks_waluta_kurs", true);
                                                                    }
                                                                    finally
                                                                    {
                                                                        cmd_up.Parameters.Clear();
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                using (IDbCommand cmd_in = DbFactory.GetCommand(
                                                            "INSERT INTO ks_waluta_kurs (id_ks_waluta, data_kurs, nr_tabeli, nazwa_kursu, kurs) VALUES (:idw, :dat, :nrt, :nazw, :kur)"))
                                                                {
                                                                    cmd_in.Parameters.Add(DbFactory.GetDataParameter("idw", _idw));
                                                                    cmd_in.Parameters.Add(DbFactory.GetDataParameter("dat", dt));
                                                                    cmd_in.Parameters.Add(DbFactory.GetDataParameter("nrt", nr_tab));
                                                                    cmd_in.Parameters.Add(DbFactory.GetDataParameter("nazw", wb.numer_tabeli));
                                                                    cmd_in.Parameters.Add(DbFactory.GetDataParameter("kur", _waluta.kurs_sredni));
                                                                    try
                                                                    {
                                                                        cmd_in.ExecuteNonQuery();
                                                                    }
                                                                    catch (Exception eun)
                                                                    {
                                                                        Messages.ShowError(eun.Message, "Błąd przy insert ks_waluta_kurs", true);
                                                                    }
                                                                    finally
                                                                    {
                                                                        cmd_in.Parameters.Clear();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        Messages.ShowError(e.Message, "Błąd przy czytaniu ks_waluta_kurs", true);
                                                    }
                                                }
                                            }
                                        }

                                    }
                                    catch (Exception e)
                                    {
                                        // A failed lookup is reported per currency and does not
                                        // stop the loop, unlike download or parse errors.
                                        Messages.ShowError(e.Message, "Błąd przy czytaniu ks_waluta", true);
                                    }
                                }


                            }

                    }
                }
            }
            catch (Exception e)
            {
                Messages.ShowError("Błąd przy pobieraniu kursów walut", e, true);
            }
        }

        /// <summary>
        /// Loads the table for the single date in the runtime variable data (default now), which
        /// may be an earlier day's table when that date has none. The table number and publication
        /// date become runtime variables, and the positions go to SqlClient.SetDataTable as a
        /// DataTable. Any error, including an empty download, ends in one error dialog.
        /// </summary>
        public static void ReadNBPRateTable(IAlgorRuntime runtime, string table)
        {
            try
            {
                var data = (DateTime)(runtime.GetVariableValue("data") ?? DateTime.Now);
                string xml;
                switch (table)
                {
                    case "A":
                        xml = ReadRateTable(NBPRateTables.TableA, data);
                        break;
                    case "B":
                        xml = ReadRateTable(NBPRateTables.TableB, data);
                        break;
                    case "C":
                        xml = ReadRateTable(NBPRateTables.TableC, data);
                        break;
                    default:
                        // Komunikat
                        Messages.ShowMessage("ReadNPBRateTable podaj poprawna tabele: A lub B lub C", "Komunikat");
                        return;
                }
                // Same patching as in ReadNBPRateTableMc, so both readers depend on the same \r\n
                // layout of the downloaded file.
                xml = xml.Replace("</data_publikacji>\r\n", "</data_publikacji>\r\n   <pozycje>\r\n");
                xml = xml.Replace("</tabela_kursow>", "</pozycje>\r\n</tabela_kursow>");

                xml = xml.Replace(",", ".").Replace("ISO-8859-2", "UTF-8");
                using (var ms = new MemoryStream())
                using (var sw = new StreamWriter(ms))
                {
                    var serializer = new XmlSerializer(typeof(tabela_kursow));
                    sw.Write(xml);
                    sw.Flush();
                    ms.Position = 0;
                    var rateTable = (tabela_kursow)serializer.Deserialize(ms);
                    runtime.SetVariableValue("numer_tabeli", rateTable.numer_tabeli);
                    runtime.SetVariableValue("data_publikacji", rateTable.data_publikacji);
                    SqlClient.SetDataTable(rateTable.GetPositions());
                }
            }
            catch (Exception e)
            {
                Messages.ShowError("Błąd przy pobieraniu kursów walut", e, true);
            }
        }

        /// <summary>
        /// Maps the enum to its page address and returns the file's XML text, or an empty string
        /// when no file was found or the download failed; a value other than the three tables
        /// returns null.
        /// </summary>
        private static string ReadRateTable(NBPRateTables rateTable, DateTime dataKursu)
        {
            string xml = null;

            if (rateTable == NBPRateTables.TableA)
            {
                xml = ReadRateTableXml(KURSY_A_URI, dataKursu);
            }
            if (rateTable == NBPRateTables.TableB)
            {
                xml = ReadRateTableXml(KURSY_B_URI, dataKursu);
            }
            if (rateTable == NBPRateTables.TableC)
            {
                xml = ReadRateTableXml(KURSY_C_URI, dataKursu);
            }

            return xml;
        }

        /// <summary>
        /// An empty address from ExtractXmlUri returns an empty string at once, without any
        /// download.
        /// </summary>
        private static string ReadRateTableXml(string KursyUri, DateTime dataKursu)
        {
            var xmlUri = ExtractXmlUri(KursyUri, dataKursu);

            if (string.IsNullOrEmpty(xmlUri))
            {
                return string.Empty;
            }

            return ReadFile(xmlUri);
        }

        /// <summary>
        /// Reads the whole response decoded as ISO-8859-2, the encoding the callers later rename to
        /// UTF-8 in the declaration. Only URI, web and I/O errors are caught, shown and turned into
        /// an empty string; any other exception reaches the caller.
        /// </summary>
        private static string ReadFile(string downloadUrl)
        {
            try
            {
                using (Stream objStream = WebRequest.Create(downloadUrl).GetResponse().GetResponseStream())
                using (StreamReader objReader = new StreamReader(objStream, Encoding.GetEncoding("ISO-8859-2")))
                {
                    return objReader.ReadToEnd();
                }
            }
            catch (UriFormatException e)
            {
                Messages.ShowError("Błąd przy pobieraniu kursów walut",e.Message, true);
                return string.Empty;
            }
            catch (WebException e)
            {
                Messages.ShowError("Błąd przy pobieraniu kursów walut",e.Message, true);
                return string.Empty;
            }
            catch (IOException e)
            {
                Messages.ShowError("Błąd przy pobieraniu kursów walut",e.Message, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds the address of the XML file holding the given table's rates for dateKursu, or for
        /// the nearest earlier day that has one. The listing comes from EdenConfig.NbpUri when set,
        /// otherwise from the NBP site: dir.txt for the current year and dir followed by the year
        /// and .txt for earlier years. The same base serves for the file address.
        /// </summary>
        public static string ExtractXmlUri(string KursyUri, DateTime dateKursu)
        {
            var nbpUri = Program.EdenConfig?.NbpUri;
            var nbpDir = string.IsNullOrEmpty(nbpUri) ? "http://www.nbp.pl/Kursy/xml/" : nbpUri;
            var allXmlDir = nbpDir + "dir.txt";

            if (dateKursu.Year < DateTime.Now.Year)
                allXmlDir = nbpDir + "dir" + dateKursu.Year + ".txt";

            var baseXmlUri = string.IsNullOrEmpty(nbpUri) ? "http://www.nbp.pl/kursy/xml/" : nbpUri;
            var seqNumber = 1;
            string nameBit = "a";
            // The letter comes only from the page address: KursyB gives b, KursyC c, KursyH h and
            // anything else a.
            if (KursyUri.Contains("KursyB"))
                nameBit = "b";
            if (KursyUri.Contains("KursyC"))
                nameBit = "c";
            if (KursyUri.Contains("KursyH"))
                nameBit = "h";

            // The listing is downloaded once per call, and again on each recursive call for an
            // earlier year, then searched as plain text; download errors here are not caught and
            // reach the public caller's handler.
            var wc = new WebClient();
            var xmlIndex = wc.DownloadString(allXmlDir);
            var xmlName = string.Empty;
            var isFound = false;
            var dt = dateKursu;
            int j = 0;
            while (!isFound)
            {
                j++;
                // A candidate name is the letter, a three-digit sequence number, 'z' and the date
                // as yyMMdd; for table A one day is tried as a001z…, a002z… up to a365z…. Contains
                // matches anywhere in the listing text.
                xmlName = nameBit + seqNumber.ToString().PadLeft(3, '0') + "z" + dt.ToString("yyMMdd");
                if (xmlIndex.Contains(xmlName))
                {
                    isFound = true;
                }
                seqNumber++;
                // After 365 numbers the search steps back one day. A step past the year's first
                // day restarts the search recursively from the last day of the previous year, with
                // that year's listing and a fresh counter.
                if (seqNumber > 365)
                {
                    seqNumber = 1;
                    dt = dt.AddDays(-1);
                    if (dateKursu.Year != dt.Year)
                    {
                        return ExtractXmlUri(KursyUri, dt);
                    }
                }
                // Each day costs 365 attempts, so the 10000-attempt cap covers about 27 days
                // (10000 / 365 ≈ 27.4) before giving up with an empty string.
                if (j > 10000) return string.Empty;
            }

            return baseXmlUri + xmlName + ".xml";
        }
    }
}
