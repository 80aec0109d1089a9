/*
 * Loads items from mg_slin into the grid, filtered by the master record's type and by three
 * toolstrip fields, then moves to the first row. For most master panels, typ_km picks a group-code
 * condition (wh1), and the index and name fields become regex conditions (wh2). Items whose aslin
 * is W3 or whose statu is true are always excluded, and rows are sorted by id_mg_aslin, then
 * indek.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
   public class MSLINKROPKIKRATY_naz : AlgorBase
   {
      public void A05()
      {
         mpanel = MasterPanelName();
         wh1 = "and true";
         // The four listed panels skip the type filter, so wh1 stays "and true".
         if (!(mpanel == "PRR02D" || mpanel == "PRR02SPECD" || mpanel == "PRR01D" || mpanel == "PRR01SPECD"))
         {
            PN = (object[])ReadFieldMaster("typ_km");
            // Types 5 to 8 each pick one group kods, 9 picks all others, and any other value keeps
            // "and true".
            if (PN[0] == 5)
               wh1 = " and (select kods from mg_grupy where id=id_mg_grupy)='PN'";
            else
            if (PN[0] == 6)
               wh1 = " and (select kods from mg_grupy where id=id_mg_grupy)='BO'";
            else
            if (PN[0] == 8)
               wh1 = " and (select kods from mg_grupy where id=id_mg_grupy)='BB'";
            else
            if (PN[0] == 7)
               wh1 = " and (select kods from mg_grupy where id=id_mg_grupy)='LP'";
            else
            if (PN[0] == 9)
               wh1 = " and (select kods from mg_grupy where id=id_mg_grupy) not in ('LP','BB','BO','PN')";
         }
         indeks = GetToolStripValue("MSLINKROPKIKRATY", "MSLINKROPKIKRATY_ind");
         nazwa = GetToolStripValue("MSLINKROPKIKRATY", "MSLINKROPKIKRATY_naz");
         grupa = GetToolStripValue("MSLINKROPKIKRATY", "MSLINKROPKIKRATY_gru");
         // A leading "+" clears the field, so it adds no condition.
         if (StartsWith(indeks, "+"))
            indeks = "";
         if (StartsWith(nazwa, "+"))
            nazwa = "";
         if (StartsWith(grupa, "+"))
            grupa = "";
         indeks = ReplaceAsci(indeks, 92, 0);
         nazwa = ReplaceAsci(nazwa, 92, 0);
         grupa = ReplaceAsci(grupa, 92, 0);
         // Doubling single quotes keeps the value inside its SQL string literal.
         indeks = ((string)indeks ?? "").Replace("'", "''");
         nazwa = ((string)nazwa ?? "").Replace("'", "''");
         if (Length(indeks) > 0)
         {
            // ~* is PostgreSQL case-insensitive regex matching, and ^ anchors the index as a
            // prefix, so "ab" matches "AB12" but not "XAB".
            if (Length(nazwa) > 0)
               wh2 = " and indek ~* '^" + indeks + "' and nazwa ~* '" + nazwa + "'";
            else
               wh2 = " and indek ~* '^" + indeks + "'";
         }
         else
         {
            if (Length(nazwa) > 0)
               wh2 = " and nazwa ~* '" + nazwa + "'";
            else
               wh2 = " and true ";
         }
         wh = " id_mg_grupy is not null and id_mg_aslin <> (select a.id from mg_aslin a where a.aslin = 'W3') and statu = false " + wh1 + wh2;
         pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy";
         GridSelect(pola, "mg_slin", wh, "", "", "", "id_mg_aslin, indek");
         GridFirstRec();
      }
   }
}
