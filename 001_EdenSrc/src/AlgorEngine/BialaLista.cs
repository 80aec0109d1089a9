using System;
using System.IO;
using System.Net;
using System.Text;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Client of the Ministry of Finance "white list" of VAT payers (REST, JSON), written plainly
    /// from the two engine calls. Both return the service's JSON answer as text, an error answer
    /// included (its JSON carries "code" and "message"). The service's address is hard-coded in
    /// Url; it cannot be reached from here.
    /// </summary>
    public static class BialaLista
    {
        private const string Url = "https://wl-api.mf.gov.pl";

        /// <summary>
        /// Search by type "nip", "nips", "regon", "regons", "bank-account" or "bank-accounts";
        /// several idents are sent comma-separated.
        /// </summary>
        public static string SearchNipRegonBank(string type, string[] idents, DateTime date)
        {
            return Get(string.Format("{0}/api/search/{1}/{2}?date={3:yyyy-MM-dd}", Url, type, string.Join(",", idents ?? new string[0]), date));
        }

        /// <summary>Whether the bank account belongs to the payer with the NIP or REGON (type "nip" or "regon").</summary>
        public static string CheckNipRegonBank(string type, string ident, string bankAccount, DateTime date)
        {
            return Get(string.Format("{0}/api/check/{1}/{2}/bank-account/{3}?date={4:yyyy-MM-dd}", Url, type, ident, bankAccount, date));
        }

        private static string Get(string url)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Accept = "application/json";
            try
            {
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return reader.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (var reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    return reader.ReadToEnd();
            }
        }
    }
}
