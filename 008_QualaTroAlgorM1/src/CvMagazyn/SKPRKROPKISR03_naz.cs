/*
 * Builds a filter from three toolbar text boxes and the selected master warehouse, then reloads
 * the grid from mg.kpr_kropki. The filter is a PostgreSQL WHERE clause using case-insensitive
 * regex matches (~*). The index text must match at the start of indek, while the name and location
 * texts may match anywhere. When neither index nor name is given, the clause starts as "true", so
 * the location test can still be appended with "and".
 */
using System;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;

using QualaTro.Algor;
namespace QualaTro.Algor.M1.CvMagazyn {
    public class SKPRKROPKISR03_naz : AlgorBase
    {
        public void A05()
        {
            TMg=ReadFieldMasterMaster("id_mg_magazyny");

            indeks = GetToolStripValue("SKPRKROPKISR03", "SKPRKROPKISR03_ind");
            nazwa = GetToolStripValue("SKPRKROPKISR03", "SKPRKROPKISR03_naz");
            lokalizacja = GetToolStripValue("SKPRKROPKISR03", "SKPRKROPKISR03_lok");

            // A leading "+" makes that filter count as empty, so it adds no condition.
            if (StartsWith(indeks, "+"))
                indeks = "";

            if (StartsWith(nazwa, "+"))
                nazwa = "";

            if (StartsWith(lokalizacja, "+"))
                lokalizacja = "";

            indeks = ReplaceAsci(indeks, 92, 0);
            nazwa = ReplaceAsci(nazwa, 92, 0);
            lokalizacja = ReplaceAsci(lokalizacja, 92, 0);

            // Doubling single quotes keeps the typed text inside the SQL string literal.
            indeks = EscapeQuotes(indeks);
            nazwa = EscapeQuotes(nazwa);
            lokalizacja = EscapeQuotes(lokalizacja);

            // Example: indeks "AB", nazwa empty gives "indek ~* '^AB'". Only nazwa "śruba" gives
            // "nazwa2 ~* 'śruba'". Both empty gives "true".
            wh="";
            if (Length(indeks)>0)
            {
                if (Length(nazwa) > 0)
                    wh = " indek ~* '^" + indeks + "' and nazwa2 ~* '" + nazwa + "'";
                else
                    wh = "indek ~* '^" + indeks + "'";
            }
            else if (Length(nazwa) >0)
                wh = "nazwa2 ~* '" + nazwa+"'";
            else
                wh="true";
            // The location matches its label anywhere: "miejsce - opis" when miejsce is set,
            // otherwise "regal-sektor-polka".
            if (Length(lokalizacja) > 0)
                wh = wh + " and id_mg_lokalizacja in (select id from mg_lokalizacja where (case when coalesce(miejsce,'')<>'' then (miejsce ||coalesce(' - '||opis,'')) else coalesce(regal,'')||'-'||coalesce(sektor,'')||'-'||coalesce(polka,'')  end)~*'" + lokalizacja + "')";

            // The function's year, month, warehouse and ksiegi arguments are cast to fixed integer
            // types. The column list after alias x declares the row shape that the WHERE clause
            // and the ordering refer to.
            fr =     "   mg.kpr_kropki("+ToString(rok)+"::smallint,"+ToString(mc)+"::smallint,"+ToString(TMg[0])+"::bigint,"+ToString(ksiegi)+" :: smallint) " + 
                 "x (id BIGINT, magazyn CHARACTER VARYING, nazwa TEXT, jmiar CHARACTER VARYING, st_vat CHARACTER VARYING, stan NUMERIC, cena0 NUMERIC, nr_seryjny CHARACTER VARYING, d_waznosci DATE, ilosc NUMERIC, id_mg_magazyny BIGINT, id_mg_slin BIGINT, cena3 NUMERIC, id_kontr_perso BIGINT, id_mg_jmiar BIGINT, nazwa2 CHARACTER VARYING, id_mg_grupy BIGINT, data DATE, typdo CHARACTER VARYING, numer INTEGER, indek CHARACTER VARYING , id_mg_lokalizacja bigint,indek_eto character varying) ";
            // Rows are ordered by magazyn, then indek, then id.
            GridSelect("*", fr,wh,"", "", "","magazyn, indek, id");

            GridFirstRec();
        }

        private static object EscapeQuotes(object value)
        {
            string text = value as string;
            return text == null ? value : text.Replace("'", "''");
        }
    }
}
