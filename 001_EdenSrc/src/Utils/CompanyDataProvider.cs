using System;
using System.Data;
using System.Text;
using Eden.Src.Gui.Dialogs;

// ReSharper disable CheckNamespace

namespace Eden.Src.Utils
{
    /// <summary>
    /// Klasa do przetwarzania danych firmowych
    /// </summary>
    public static class CompanyDataProvider
    {
        /// <summary>
        /// Wczytuje dane firmowe z bazy danych
        /// </summary>
        public static void ReadFromDatabase()
        {
            try
            {
                // Takes only the newest nf_cnf row, by highest id. If the table is empty, the loop
                // never runs and all fields keep their previous values.
                using (IDbCommand cmd = Sql.DbFactory.GetCommand("SELECT nazwa_linia_1, nazwa_linia_2, nazwa_linia_3,COALESCE(kodpo, '') || ' ' || COALESCE(poczta, ''), COALESCE(ulica, '') || ' ' || COALESCE(numer, ''), idfirm, COALESCE(idoddz, '') as idoddz, (SELECT oid::integer FROM pg_database where datname = current_database()) as oid FROM iksys.nf_cnf order by id desc limit 1"))
                using (IDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                    {
                        firmLinia1 = reader[0].ToString();
                        firmLinia2 = reader[1].ToString();
                        firmLinia3 = reader[2].ToString();
                        // Built as postal code, then a space, then city. Null parts become empty,
                        // so a row with only a city still gets a leading space.
                        kodMiasto = reader[3].ToString();
                        ulica = reader[4].ToString();
                        IdFirm = reader[5].ToString();
                        Oddzial = reader[6].ToString();
                        // A direct cast. It works because the SQL casts the database oid to
                        // integer.
                        Oid = (int) reader[7];
                    }
            }
            catch (Exception ex)
            {
                Messages.ShowError("Nie można odczytać danych firmowych", ex, true);
                // Clears the text fields to empty after a read failure, so labels show nothing and
                // not stale data. Oid is left untouched.
                Reset();
            }
        }

        public static int Oid { get; private set; }

        /// <summary>
        /// Funkcja konwertuje do postaci etykietki
        /// </summary>
        /// <returns>Sformatowany string jako etykietka</returns>
        public static string AsLabel()
        {
            var result = new StringBuilder();

            // Empty parts are skipped, so the label has no blank lines, and the first line present
            // starts without a leading newline.
            if (!string.IsNullOrEmpty(firmLinia1))
                result.Append(firmLinia1);
            if (!string.IsNullOrEmpty(firmLinia2))
                result.Append("\n").Append(firmLinia2);
            if (!string.IsNullOrEmpty(firmLinia3))
                result.Append("\n").Append(firmLinia3);
            if (!string.IsNullOrEmpty(kodMiasto))
                result.Append("\n").Append(kodMiasto);
            if (!string.IsNullOrEmpty(ulica))
                result.Append("\n").Append(ulica);
            return result.ToString();
        }

        public static string AsCompanyName()
        {
            // Always joins all three lines with spaces, so empty lines leave extra spaces in the
            // name.
            return firmLinia1 + " " + firmLinia2 + " " + firmLinia3;
        }

        /// <summary>
        /// Resetuje wszystkie dane do wartości pustych
        /// </summary>
        public static void Reset()
        {
            IdFirm = String.Empty;
            firmLinia1 = String.Empty;
            firmLinia2 = String.Empty;
            firmLinia3 = String.Empty;
            kodMiasto = String.Empty;
            ulica = String.Empty;
            Oddzial = string.Empty;
        }

        /// <summary>
        /// Id firmy.
        /// </summary>
        public static string IdFirm { get; private set; } = String.Empty;

        /// <summary>
        /// Id oddziału firmy.
        /// </summary>
        public static string Oddzial { get; private set; } = String.Empty;

        /// <summary>
        /// Nazwa firmy. Linia 1.
        /// </summary>
        private static string firmLinia1 = "ŚMIETANKA";

        /// <summary>
        /// Nazwa firmy. Linia 2.
        /// </summary>
        private static string firmLinia2 = "I SPÓŁKA";

        /// <summary>
        /// Nazwa firmy. linia 3.
        /// </summary>
        private static string firmLinia3 = "xxxxxxxx";

        /// <summary>
        /// Kod pocztowy firmy i nazwa miasta.
        /// </summary>
        private static string kodMiasto = "11-336 Kraków";

        /// <summary>
        /// Ulica i numer firmy.
        /// </summary>
        private static string ulica = "Fiołkowa 15";
    }
}
