/*
 * Filters and loads rows of mg_slin into the grid, with the first record selected. A05 builds the
 * WHERE text from three parts: a fixed base condition, a group condition wh1, and a text condition
 * wh2. wh1 is chosen from the master field typ_km unless the master panel is one of four named
 * panels. wh2 comes from the index and name toolstrip fields, which are cleaned up before being
 * spliced into the SQL. Rows are ordered by id_mg_aslin, then indek.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKIKRATY_ind : AlgorBase
    {
        public void A05()
        {
            mpanel = MasterPanelName();
            // A neutral default, so wh1 can be appended unchanged when no group condition applies.
            wh1 = "and true";
            if (!(mpanel == "PRR02D"||
                mpanel == "PRR02SPECD"||
                mpanel == "PRR01D"||
                mpanel == "PRR01SPECD"))
            {
                PN = (object[])ReadFieldMaster("typ_km");
                if (PN[0]==5)
                    wh1 = " and (select kods from mg_grupy where id=id_mg_grupy)='PN'";
                else if (PN[0] == 6)
                    wh1 = " and (select kods from mg_grupy where id=id_mg_grupy)='BO'";
                else if (PN[0] == 8)
                    wh1 = " and (select kods from mg_grupy where id=id_mg_grupy)='BB'";
                else if (PN[0] == 7)
                    wh1 = " and (select kods from mg_grupy where id=id_mg_grupy)='LP'";
                else if (PN[0] == 9)
                    wh1 = " and (select kods from mg_grupy where id=id_mg_grupy) not in ('LP','BB','BO','PN')";
            }

            indeks = GetToolStripValue("MSLINKROPKIKRATY", "MSLINKROPKIKRATY_ind");
            nazwa = GetToolStripValue("MSLINKROPKIKRATY", "MSLINKROPKIKRATY_naz");
            grupa = GetToolStripValue("MSLINKROPKIKRATY", "MSLINKROPKIKRATY_gru");

            // A value starting with "+" is treated as empty, which drops the condition for that
            // field.
            if (StartsWith(indeks, "+"))
                indeks = "";
            if (StartsWith(nazwa, "+"))
                nazwa = "";
            if (StartsWith(grupa, "+"))
                grupa = "";

            indeks = ReplaceAsci(indeks, 92, 0);
            nazwa = ReplaceAsci(nazwa, 92, 0);
            grupa = ReplaceAsci(grupa, 92, 0);

            indeks = EscapeQuotes(indeks);
            nazwa = EscapeQuotes(nazwa);

            // ~* is a case-insensitive regex match; the index is anchored at the start and the
            // name can match anywhere. For example, indeks "AB" with an empty nazwa gives " and
            // indek ~* '^AB'".
            if (Length(indeks) > 0)
            {
                if (Length(nazwa) > 0)
                {
                    wh2 = " and indek ~* '^" + indeks + "' and nazwa ~* '" + nazwa + "'";
                }
                else
                {
                    wh2 = " and indek ~* '^" + indeks + "'";
                }
            }
            else
            {
                if (Length(nazwa) > 0)
                {
                    wh2 = " and nazwa ~* '" + nazwa + "'";
                }
                else
                {
                    wh2 = " and true";
                }
            }

            wh = " id_mg_grupy is not null and id_mg_aslin <> (select a.id from mg_aslin a where a.aslin = 'W3') and statu = false " + wh1 + wh2;
            pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy";
            GridSelect(pola, "mg_slin", wh, "", "", "", "id_mg_aslin, indek");
            GridFirstRec();
        }

        /// <summary>
        /// Values that are not strings are returned unchanged. In strings, each single quote is
        /// doubled so it stays inside the SQL literal, so O'K becomes O''K.
        /// </summary>
        private static object EscapeQuotes(object value)
        {
            string text = value as string;
            return text == null ? value : text.Replace("'", "''");
        }

    }
}
