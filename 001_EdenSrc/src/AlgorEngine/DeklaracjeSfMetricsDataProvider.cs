/*
 * Reads one stored financial-statement declaration and pulls header values out of its XML. The
 * constructor looks up the declaration's configuration row and loads that configuration's XSD
 * schema set. It then registers the first schema's namespace prefixes so that XPath queries using
 * the tns, dtsf and jin prefixes resolve. Each property is filled once from a fixed path under the
 * document element. All work happens in the constructor, so a missing row, prefix, element or
 * attribute throws there rather than leaving a partly filled object.
 */
using Eden.Src.Sql;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

namespace Eden.Src.AlgorEngine
{
    public class DeklaracjeSfMetricsDataProvider
    {
        public string Nip { get; }
        public string NazwaPodmiotu { get; }
        public string DataSporzadzenia { get; }
        public string DataWyslania { get; }
        public string DataOd { get; }
        public string DataDo { get; }
        public string NazwaSchemy { get; }
        public string PrzestrzenNazw { get; }
        public string KodSprawozdania { get; }
        public string KodSystemowy { get; }
        public string WersjaSchemy { get; }
        public string WariantSprawozdania { get; }

        public DeklaracjeSfMetricsDataProvider(Stream deklaracja, long id)
        {
            // The cast assumes a row exists; with no matching row ExecuteScalar yields null and
            // the unboxing cast throws.
            var id_e_deklaracje_conf = (long)DbFactory.GetCommand($"SELECT id_e_deklaracje_conf FROM e_deklaracje WHERE id = {id}").ExecuteScalar();
            this.NazwaSchemy = DbFactory.GetCommand($"SELECT xsd FROM e_deklaracje_conf WHERE id = {id_e_deklaracje_conf}").ExecuteScalar().ToString();
            var schemaSet = DeklaracjeHelper.GetSchema(id_e_deklaracje_conf);
            var xmlSchema = schemaSet.Schemas().Cast<XmlSchema>().First();

            // Rewinds so the whole document is parsed even if the caller has already read or
            // written the stream; the stream must be seekable.
            deklaracja.Position = 0;
            var doc = new XmlDocument();
            doc.Load(deklaracja);
            var nsmgr = new XmlNamespaceManager(doc.NameTable);
            // Every prefix declared on the schema except xsd is registered under its own name, so
            // the XPath prefixes below resolve only when the schema declares them.
            foreach (var i in xmlSchema.Namespaces.ToArray().Where(x => x.Name != "xsd").OrderBy(x => x.Name))
            {
                nsmgr.AddNamespace(i.Name, i.Namespace);
            }

            // SelectSingleNode returns null for a missing element, so any absent path here or
            // below ends in a NullReferenceException.
            this.Nip = doc.DocumentElement.SelectSingleNode("tns:WprowadzenieDoSprawozdaniaFinansowego/tns:P_1/tns:P_1D/dtsf:NIP", nsmgr).InnerText;
            this.NazwaPodmiotu = doc.DocumentElement.SelectSingleNode("tns:WprowadzenieDoSprawozdaniaFinansowego/tns:P_1/tns:P_1A/dtsf:NazwaFirmy", nsmgr).InnerText;
            this.DataSporzadzenia = doc.DocumentElement.SelectSingleNode("tns:Naglowek/dtsf:DataSporzadzenia", nsmgr).InnerText;
            // Unlike the other values, the send time comes from the local clock at construction,
            // not from the document.
            this.DataWyslania = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            this.DataOd = doc.DocumentElement.SelectSingleNode("tns:WprowadzenieDoSprawozdaniaFinansowego/tns:P_3/dtsf:DataOd", nsmgr).InnerText;
            this.DataDo = doc.DocumentElement.SelectSingleNode("tns:WprowadzenieDoSprawozdaniaFinansowego/tns:P_3/dtsf:DataDo", nsmgr).InnerText;
            this.PrzestrzenNazw = doc.DocumentElement.NamespaceURI;
            var KodSprawozdaniaNode = doc.DocumentElement.SelectSingleNode("tns:Naglowek/jin:KodSprawozdania", nsmgr);
            this.KodSprawozdania = KodSprawozdaniaNode.InnerText;
            // Both attributes must be present on KodSprawozdania, because Attributes[...] returns
            // null for a missing one.
            this.KodSystemowy = KodSprawozdaniaNode.Attributes["kodSystemowy"].Value;
            this.WersjaSchemy = KodSprawozdaniaNode.Attributes["wersjaSchemy"].Value;
            this.WariantSprawozdania = doc.DocumentElement.SelectSingleNode("tns:Naglowek/jin:WariantSprawozdania", nsmgr).InnerText;
        }
    }
}
