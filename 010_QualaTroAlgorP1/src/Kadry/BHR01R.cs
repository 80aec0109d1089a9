/*
 * Exports the selected record's personal data to an Excel file through a database function.
 */
using System;
using QualaTro;
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.Kadry
{
    public class BHR01R:AlgorBase
    {
        public void A00()
        {
            pn = PanelName();
            // On panel KS01 the second field is nr_kontr, otherwise nazwisko, and it becomes part
            // of the file name.
            if (pn=="KS01") 
                T=ReadField(new string[]{"id","nr_kontr"});
            else
                T=ReadField(new string[]{"id","nazwisko"});

            if (!IsEmpty(T[0]))
            {
                // Doubling single quotes keeps the panel name inside one SQL literal; a
                // non-numeric id makes Convert.ToInt64 throw before any query runs.
                select=" select opis, dane from kadry.dane_osobowe_excel('"+Convert.ToString((object)pn).Replace("'","''")+"'::text,"+Convert.ToInt64(ToString(T[0]))+"::bigint) x (opis text,dane text)";
                SqlSetCommand(select);
                nazwa="daneosobowe"+T[1]+".xls";
                OpenExcel(nazwa,"","");
            }
        }
    }
}
