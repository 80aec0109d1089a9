/*
 * Fills in a document line from the stock record picked in id_mg_kpr. A change of record clears
 * the quantity. For the checked operation types, a record with zero stock is replaced by another
 * lot of the same indek and warehouse, and for SSW the database function mg.fifo_id_kpr also
 * remaps the record. The record's details are then saved to the line, and konto is set by
 * per-company rules.
 */
using System;using System.Collections.Generic;using System.Data;using System.Runtime.InteropServices;using System.Diagnostics;using System.Linq;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.CvMagazyn
{
public partial class MR01SPEC_id_mg_kpr : AlgorBase
{
    public void A03()
    {
      TGr = ReadField2("opera","id_mg_kpr","konto");
      TGrOld = ReadFieldOld("opera","id_mg_kpr","konto");

    // A changed record on an existing line resets ilosc, so a quantity typed for the old record is
    // not kept.
    if (!IsEmpty(TGrOld[1]))
      {
        if (!Equals(TGr[1], TGrOld[1]))
          SaveField("ilosc", 0d);
      }

    // All remaining steps, to the end of the method, run only when this condition holds.
    if (TGr[1] != 0 && (TGr[0] == "2" || TGr[0] == "7" || TGru[0] == "8"))
      {
      if (!insertKropki)
       if(!Equals(TGr[1], TGrOld[1]))
       {
    	   SqlSetCommand("SELECT stan FROM mg_kpr WHERE id=:id_kpr ");
    	   SqlAddParameter("id_kpr", TGr[1]);
    	   SqlOpenQuery();
    	   TSt = ReadSelect();
    	  if(TSt[0] == 0)
    	   {
           // Takes the lot with positive stock of the same indek and warehouse that expires first,
           // using data when d_waznosci is null and id to break ties.
           s3=@"
            				SELECT id
            	                FROM v_kpr
            	                WHERE stan > 0 AND (indek,id_mg_magazyny) = (SELECT indek,id_mg_magazyny FROM v_kpr WHERE id =:id_kpr )
            				ORDER BY coalesce(d_waznosci,data), id LIMIT 1
            			";
    		   SqlSetCommand(s3);
    		   SqlAddParameter("id_kpr", TGr[1]);
    		   SqlOpenQuery();
           TNKpr = ReadSelect();
           if(IsSelect){
            TGr[1] = TNKpr[0];
            SaveField("id_mg_kpr",TNKpr[0]);
           }else{
             // With no such lot, the id is kept, the user is warned and focus returns to the
             // field; the details below still load for it.
             ShowM("Podany indeks ma zerowy stan!","Magazyn");
             PanelSetCurrentCell("MR01SPEC", "id_mg_kpr");
           }
    	   }
       }
    if (idfirm == "SSW" && !IsEmpty(TGr[1]))
      {
        SqlSetCommand("select mg.fifo_id_kpr(:id_k::bigint)");
        SqlAddParameter("id_k", TGr[1]);
        SqlOpenQuery();
        TKpr = ReadSelect();
        TGr[1] = TKpr[0];
        SaveField("id_mg_kpr", TGr[1]);
      }
    s1 = @"
    			SELECT v.nazwa2, v.id_mg_jmiar, sl.id_sl_vat,
    				  v.pkwiu, v.cena0, v.nr_seryjny,
    				  v.d_waznosci, v.cena3, v.indek, v.konto, sl.id as id_mg_slin, m_kw, konto_velsavik,
                      v.kod_gtu  
    			FROM v_kpr v
    			left join mg_slin sl on sl.id=v.id_mg_slin
    			WHERE v.id = :id_k
    		";
    SqlSetCommand(s1);
    SqlAddParameter("id_k", TGr[1]);
    SqlOpenQuery();
    TKpr = ReadSelect();
    // TKpr indexes follow the column order of s1. Index 8 is indek, 9 is konto and 12 is
    // konto_velsavik.
    SaveField("nazwa2", TKpr[0],
      "id_mg_jmiar", TKpr[1], "id_sl_vat", TKpr[2], "pkwiu", TKpr[3], "cena0", TKpr[4],
      "nr_seryjny", TKpr[5], "d_waznosci", TKpr[6], "cena3", TKpr[7],
      "id_mg_slin", TKpr[10], "m_kw", TKpr[11], "kod_gtu", TKpr[13]);

    if (idfirm == "KRA")
      {
        SaveField("konto", TKpr[12]);
      }
    if (idfirm == "ODG")
      {
        TD = ReadFieldMaster("id_mg_dowody");
        // A null alg_pozycji becomes '00', so only a stored "1" lets konto be filled.
        SqlSetCommand(" SELECT coalesce(alg_pozycji,'00') FROM mg_dowody WHERE id=:_id ");
        SqlAddParameter("_id", TD[0]);
        SqlOpenQuery();
        TW = ReadSelect();
        if (IsEmpty(TGr[2]) && TW[0] == "1")
          {
            // For ODG the account is "4" followed by part of indek, written only while konto is
            // empty.
            kon = Substring(TKpr[8], 2, 4);
            kon = "4" + kon;
            SaveField("konto", kon);
            return;
          }
      }
    else
      {
        TD = ReadFieldMaster("id_mg_dowody");
        SqlSetCommand(" SELECT coalesce(alg_pozycji,'00') FROM mg_dowody WHERE id=:_id ");
        SqlAddParameter("_id", TD[0]);
        SqlOpenQuery();
        TW = ReadSelect();
        if (IsEmpty(TGr[2]) && TW[0] == "1")
          {
            // For KRA an empty konto falls back to konto_velsavik.
            if (idfirm == "KRA" && IsEmpty(TKpr[9]))
              TKpr[9] = TKpr[12];
            SaveField("konto", TKpr[9]);
          }
      }
      }
    }
  }
}
