/*
 * Filters a grid of pallet shipment rows using two toolbar search values and the master record's
 * id, then reloads the grid. A05 combines these into a PostgreSQL WHERE clause, and PrefixPattern
 * makes user text safe inside an anchored regex literal.
 */
using System;
using System.Text;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR06KSPECP_findwys :AlgorBase
    {

        public void A05() 
        {

            find = GetToolStripValue("PRR06KSPECP", "PRR06KSPECP_find");
            findwys = GetToolStripValue("PRR06KSPECP", "PRR06KSPECP_findwys");
            T = (object[])ReadFieldMaster(new string[] { "id_kontr_perso" });


            // If either input is exactly one of these regex metacharacters, the method returns
            // without reloading the grid.
            if (find == "+" || find == "*" || find == "(" || find == ")")
                return;
			
			if (findwys == "+" || findwys == "*" || findwys == "(" || findwys == ")")
                return;


				
			 // This base condition is always present, so every later clause can simply be appended
			 // with AND.
			 wh = " (id_kr_wysylki_powrot is not  null or id_kr_wysylki is null) ";



            if (!IsEmpty(T[0]))
                wh = wh+" AND id_kontr_perso=" +  ToString(T[0]);
                

            if (Length(find) > 0)
            {
                find = Replace(find, ".", "_");
                // Dots become underscores on both sides before the anchored prefix match, so
                // "12.3" matches zlecenie 12.34.
                wh = wh + " AND replace(zlecenie::text,'.','_')::text~E'^" + PrefixPattern(Convert.ToString(find)) + "'";
            }

            if (Length(findwys) > 0)
                wh = wh + " AND lporz_wysylka::text~E'^" + PrefixPattern(Convert.ToString(findwys)) + "'";


            GridSelect("*", " kraty.wysylki_palety_spec_klient", wh, "", "", "", "sort");
        }

        /// <summary>
        /// Escapes text for a regex inside an E'' string. Quotes are doubled, and metacharacters
        /// get one regex backslash, so "a+" is written as a\\+ in the SQL.
        /// </summary>
        private static string PrefixPattern(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '\'')
                    sb.Append("''");
                else if (c == '\\')
                    sb.Append("\\\\\\\\");
                else if (".^$*+?()[]{}|".IndexOf(c) >= 0)
                    sb.Append("\\\\").Append(c);
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

    }
}
