/*
 * Holds one NBP rate table as XmlSerializer loads it. The public fields of tabela_kursow and
 * pozycja map to elements of the same names, with pozycje read from the wrapper element the
 * callers add around the positions. GetPositions turns the positions into a DataTable with one
 * column per pozycja field.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Eden.Src.AlgorEngine
{
    [Serializable]
    public class tabela_kursow
    {
        public string numer_tabeli;
        public DateTime data_publikacji;
        public List<pozycja> pozycje;

        /// <summary>
        /// Builds one row per position, in list order. A null or empty string leaves its column
        /// DBNull, while decimal fields are always written, so a rate missing from the XML shows as
        /// 0. A null pozycje list makes the foreach throw NullReferenceException.
        /// </summary>
        public DataTable GetPositions()
        {
            var table = new DataTable();
            table.Columns.Add(new DataColumn("nazwa_waluty", typeof(string)));
            table.Columns.Add(new DataColumn("przelicznik", typeof(decimal)));
            table.Columns.Add(new DataColumn("kod_waluty", typeof(string)));
            table.Columns.Add(new DataColumn("kurs_sredni", typeof(decimal)));
            table.Columns.Add(new DataColumn("nazwa_kraju", typeof(string)));
            table.Columns.Add(new DataColumn("kurs_kupna", typeof(decimal)));
            table.Columns.Add(new DataColumn("kurs_sprzedazy", typeof(decimal)));


            foreach (pozycja itm in pozycje)
            {
                var row = table.NewRow();
                if (!string.IsNullOrEmpty(itm.nazwa_waluty))
                    row["nazwa_waluty"] = itm.nazwa_waluty;
                row["przelicznik"] = itm.przelicznik;
                if (!string.IsNullOrEmpty(itm.kod_waluty))
                    row["kod_waluty"] = itm.kod_waluty;
                row["kurs_sredni"] = itm.kurs_sredni;
                if (!string.IsNullOrEmpty(itm.nazwa_kraju))
                    row["nazwa_kraju"] = itm.nazwa_kraju;
                row["kurs_kupna"] = itm.kurs_kupna;
                row["kurs_sprzedazy"] = itm.kurs_sprzedazy;

                table.Rows.Add(row);
            }

            return table;
        }
    }

    /// <summary>
    /// Decimal fields are parsed from the point-separated text the callers produce from the
    /// downloaded file.
    /// </summary>
    [Serializable]
    public class pozycja
    {
        public string nazwa_waluty;
        public decimal przelicznik;
        public string kod_waluty;
        public decimal kurs_sredni;
        public string nazwa_kraju;
        public decimal kurs_kupna;
        public decimal kurs_sprzedazy;
    }
}
