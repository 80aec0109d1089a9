/*
 * Keeps a line's item details in step with its selected item id. A01 records the id, and A03 reads
 * it again; only when it has changed and is positive does A03 copy the name, unit, VAT, latest
 * price, catalogue number and producer from mg_slin. If the chosen item's group differs from the
 * group of the line's warehouse, A03 uses the item with the same indek from the warehouse's group
 * instead.
 */
using QualaTro.Algor;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.TorneVex
{
  //============================================
  //============================================
  public class PRO01ZAMN2_id_mg_slin : AlgorBase
  {
    //============================================
    // A01 PRO01ZAMN2_id_mg_slin
    //============================================
    public void A01()
    {
      // Keeps the item id as it was at this point; A03 compares a fresh read of the same field
      // against TT1.
      TT1 = ReadField(new string[] {	"id_mg_slin" });   
      #region C00 algorytm...
      #endregion
    }  

    //============================================
    // A03 PRO01ZAMN2_id_mg_slin
    //============================================
    public void A03()
    {
      TT2 = ReadField(new string[] {	"id_mg_slin" });   
      // When the id is unchanged, nothing is refreshed, so fields edited by hand keep their
      // values.
      if (!Equals(TT1[0], TT2[0]))
      {
        // TGr[0] holds the item id and TGr[1] the warehouse id.
        TGr = ReadField2(new string[] {	"id_mg_slin","id_mg_magazyny" });  
        TG = ReadField(new string[] 	{ 	"cena_obl",	"opis",		"material" } );
      
        // zmiana pozycji surowca - wymiana 1 na 1
        if (TGr[0] > 0)
        {
            // Column 6 is true when the item's group equals the warehouse's group, or when idmg is
            // 0. A warehouse that is not found gives group 0 through the coalesce. The price is
            // cena0 from the newest v_kpr row with opera '1', or 0 if there is none.
            s1 = @" SELECT nazwa,
            					 id_mg_jmiar,
            					 id_sl_vat,
            					 coalesce((select cena0 from v_kpr where id_mg_slin=:idd and opera = '1' order by data desc limit 1),0),
            					 indek_eto,
            					(select skrot from kontr_perso kp join kontr  k on k.id=kp.id_kontr where kp.id=mg_slin.id_kontr_perso),
            					coalesce((select id_mg_aslin from mg_magazyny where id=:idmg),0)=mg_slin.id_mg_aslin or :idmg=0,
            					indek
            			FROM mg_slin
            			WHERE id = :idd
            			";
            SqlSetCommand(s1);
            SqlAddParameter("idd",TGr[0]);          
            SqlAddParameterT<long>("idmg", TGr[1]);
            SqlOpenQuery();
            TNaz = ReadSelect();
											 
            // The item fits the warehouse, so its own details are stored and nothing else runs.
            if (TNaz[6])
            {
                SaveField("nazwa",TNaz[0],"id_mg_jmiar",TNaz[1],"id_sl_vat",TNaz[2],
                						"cena_obl",TNaz[3]);
                SaveField("nrkatalog_1",TNaz[4]);
                SaveField("producent_1",TNaz[5]);
                return;
            }
          
           // Looks for an item with the same indek in the warehouse's group, and returns its id in
           // column 6 so it can replace the selected one.
           s1=@" SELECT nazwa,
            					 id_mg_jmiar,
            					 id_sl_vat,
            					 coalesce((select cena0 from v_kpr where id_mg_slin=mg_slin.id and opera = '1' order by data desc limit 1),0),
            					 indek_eto,
            					(select skrot from kontr_perso kp join kontr  k on k.id=kp.id_kontr where kp.id=mg_slin.id_kontr_perso),
            					id
            				FROM mg_slin
            				WHERE indek=:ind and id_mg_aslin=(select id_mg_aslin from mg_magazyny where id=:idmg)
            				";
						SqlSetCommand(s1);
            SqlAddParameterT<string>("ind", TNaz[7]);          
						SqlAddParameterT<long>("idmg",TGr[1]);    
            SqlOpenQuery();
            TNaz = ReadSelect();
              
            // If no such item exists, nothing is written, so the line keeps the new id without
            // refreshed details.
            if (IsSelect == true)
            {
                SaveField("id_mg_slin",		TNaz[6],
								    			"nazwa",				TNaz[0],
                          						"id_mg_jmiar",	TNaz[1],
                          						"id_sl_vat",		TNaz[2],
                          						"cena_obl",			TNaz[3]);
                SaveField("nrkatalog_1",  		TNaz[4]);
                SaveField("producent_1",  		TNaz[5]);
            }            
        }
      } 
    }

    
  }
}
