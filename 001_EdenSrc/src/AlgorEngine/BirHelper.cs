using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Client of the GUS register REGON (BIR, SOAP 1.2 with WS-Addressing), written plainly from the
    /// engine's two calls: log in with the user key (EdenConfig.BirKey), search by NIP, fetch a full
    /// report. A result is the fields of the first "dane" element of the answer, name to value, in
    /// the answer's order; nothing found gives an empty dictionary. The service's address is
    /// EdenConfig.BirUri, else the register's own.
    /// </summary>
    public static class BirHelper
    {
        private static string Url => DeklaracjeSender.Address(Program.EdenConfig?.BirUri, "https://wyszukiwarkaregon.stat.gov.pl/wsBIR/UslugaBIRzewnPubl.svc");
        private const string Ns = "http://CIS/BIR/PUBL/2014/07";

        public static Dictionary<string, string> BirSearchNip(string nip)
        {
            string sid = Call("Zaloguj", string.Format("<ns:Zaloguj><ns:pKluczUzytkownika>{0}</ns:pKluczUzytkownika></ns:Zaloguj>", Escape(Key)), null);
            return Fields(Call("DaneSzukajPodmioty", string.Format(
                "<ns:DaneSzukajPodmioty><ns:pParametryWyszukiwania><dat:Nip>{0}</dat:Nip></ns:pParametryWyszukiwania></ns:DaneSzukajPodmioty>", Escape(nip)), sid));
        }

        public static Dictionary<string, string> BirRaport(string regon, string reportName)
        {
            string sid = Call("Zaloguj", string.Format("<ns:Zaloguj><ns:pKluczUzytkownika>{0}</ns:pKluczUzytkownika></ns:Zaloguj>", Escape(Key)), null);
            return Fields(Call("DanePobierzPelnyRaport", string.Format(
                "<ns:DanePobierzPelnyRaport><ns:pRegon>{0}</ns:pRegon><ns:pNazwaRaportu>{1}</ns:pNazwaRaportu></ns:DanePobierzPelnyRaport>",
                Escape(regon), Escape(reportName)), sid));
        }

        private static string Key => Program.EdenConfig?.BirKey ?? string.Empty;

        private static string Escape(string s) => System.Security.SecurityElement.Escape(s ?? string.Empty);

        /// <summary>One operation; returns the text of its "...Result" element (the answer's XML as text).</summary>
        private static string Call(string operation, string body, string sid)
        {
            string action = "http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/" + operation;
            string envelope =
                "<soap:Envelope xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:ns=\"" + Ns + "\" xmlns:dat=\"" + Ns + "/DataContract\">" +
                "<soap:Header xmlns:wsa=\"http://www.w3.org/2005/08/addressing\"><wsa:To>" + Url + "</wsa:To><wsa:Action>" + action + "</wsa:Action></soap:Header>" +
                "<soap:Body>" + body + "</soap:Body></soap:Envelope>";
            var request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "POST";
            request.ContentType = "application/soap+xml; charset=utf-8; action=\"" + action + "\"";
            if (sid != null)
                request.Headers["sid"] = sid;
            byte[] bytes = Encoding.UTF8.GetBytes(envelope);
            using (Stream s = request.GetRequestStream())
                s.Write(bytes, 0, bytes.Length);
            string answer;
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                answer = reader.ReadToEnd();
            // The answer may come as MTOM (multipart); the result element is found in the text.
            Match m = Regex.Match(answer, "<" + operation + "Result>(.*?)</" + operation + "Result>", RegexOptions.Singleline);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : string.Empty;
        }

        private static Dictionary<string, string> Fields(string xml)
        {
            var result = new Dictionary<string, string>();
            if (string.IsNullOrWhiteSpace(xml))
                return result;
            XElement dane = XDocument.Parse(xml).Descendants("dane").FirstOrDefault();
            if (dane == null || dane.Element("ErrorCode") != null)
                return result;
            foreach (XElement field in dane.Elements())
                result[field.Name.LocalName] = field.Value;
            return result;
        }
    }
}
