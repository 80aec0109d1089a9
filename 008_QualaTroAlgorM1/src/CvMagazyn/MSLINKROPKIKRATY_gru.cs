/*
 * Loads mg_slin rows into the grid, filtered by index and name text from the toolstrip and limited
 * to rows with a group set and statu false. A05 reads the filter values, builds a where clause
 * from the non-empty ones, selects, then moves to the first record. EscapeSql quotes the text put
 * into that clause.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
   public class MSLINKROPKIKRATY_gru : AlgorBase
   {

        #region tab_magazyn_grupy

       public void A05()
       {
           indeks = GetToolStripValue("MSLINKROPKIKRATY", "MSLINKROPKIKRATY_ind");
           nazwa = GetToolStripValue("MSLINKROPKIKRATY", "MSLINKROPKIKRATY_naz");
           grupa = GetToolStripValue("MSLINKROPKIKRATY", "MSLINKROPKIKRATY_gru");

           // A value beginning with "+" counts as no filter, so it adds nothing to the clause
           // below.
           if (StartsWith(indeks, "+")) { indeks = ""; }
           if (StartsWith(nazwa, "+")) { nazwa = ""; }
            if (StartsWith(grupa, "+")) { grupa = ""; }


           indeks = ReplaceAsci(indeks, 92, 0);
           nazwa = ReplaceAsci(nazwa, 92, 0);
           grupa = ReplaceAsci(grupa, 92, 0);


           wh = "";
           // PostgreSQL regex operators: ~ on indek is case-sensitive, ~* on nazwa is not. With
           // both empty, only the group and status conditions remain.
           if (Length(indeks) > 0)
           {
               if (Length(nazwa) > 0)
               {
                   wh = "indek ~ '" + EscapeSql(indeks) + "' and nazwa ~* '" + EscapeSql(nazwa) + "' and id_mg_grupy is not null and statu = false ";
               }
               else
               {
                   wh = "indek ~ '" + EscapeSql(indeks) + "' and id_mg_grupy is not null and statu = false ";
               }
           }
           else
           {
               if (Length(nazwa) > 0)
               {
                   wh = "nazwa ~* '" + EscapeSql(nazwa) + "' and id_mg_grupy is not null and statu = false ";
               }
               else
               {
                   wh = " id_mg_grupy is not null and statu = false ";
               }
           }
           pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy";
           GridSelect(pola, "mg_slin", wh, "", "", "", "id_mg_aslin, indek");
           GridFirstRec();
       }

       private static string EscapeSql(object value)
       {
           // Doubling quotes keeps the value inside the string literal, so ab'c becomes ab''c.
           // Null yields an empty pattern.
           if (value == null) { return ""; }
           return value.ToString().Replace("'", "''");
       }
            
        #endregion

        
    }
}
