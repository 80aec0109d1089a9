/*
 * Queries a database table function for the current master record, then opens an .xls file named
 * from that record's second and third fields in the user's Personal folder.
 */
using System;
using System.Linq;
using System.Xml.Schema;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Reflection;
using QualaTro.Algor;
using _oo = System.Reflection.Missing;


namespace QualaTro.Algor.M1.KrFunkcje
{
    public class BPRR06KSPECDRUK5 : AlgorBase
    {
        public void A01()
        {

            // Nothing is read, queried or opened when the count is zero or negative.
            il = RecCount();
            if (il <= 0)
                return;

            T = ReadFieldMaster("id", "rok_kal", "lporz");

            s1 = @"
                        select * 
                        from kraty.wys_klient_tabelka( :_id::bigint ) x ( Zlecenie text, Podzlecenie text, Numer_obcy text, Sztuki integer, Palety integer, Waga numeric, 
							       Uwagi text, Paczki_wysyłane text, Ilość_paczek_do_wysłania text, Ilość_paczek_w_zleceniu text)	

                      ";
            // The first field is substituted as text. For example, id 42 yields
            // wys_klient_tabelka( 42::bigint ).
            s1 = Replace(s1, ":_id", ToString(T[0]));
            SqlSetCommand(s1);
            SqlOpenQuery();
            path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // For example, field values 24 and 15 give 24_WZ_15.xls.
            nazwa = ToString(ToString(T[1]) + "_WZ_" + ToString(T[2])) + ".xls";
            nazwa = path + "\\" + nazwa;
            OpenExcel(nazwa, "", "");

            return;

        }
    }

}
