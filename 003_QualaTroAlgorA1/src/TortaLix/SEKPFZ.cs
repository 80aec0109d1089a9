/*
 * Event handlers for a grid of invoices shown under a correspondence master panel, chosen by
 * whether the master panel is SEK01P. On create, button state is set from the master panel.
 * Inserts allow at most one invoice per master row, and edits are blocked for posted invoices;
 * both, and all inserts and edits outside SEK01P, end with result set to false. Before saving,
 * missing calendar year and month come from the receipt date. After saving, the invoice id and its
 * contractor data are written into the master row. The list and refresh handlers draw each row's
 * scan count.
 */
using System.Linq;
using Microsoft.CSharp;

namespace QualaTro.Algor.A1.TortaLix
{
  public class SEKPFZ : AlgorBase 
  {
     dynamic MGr; // id korespondencji master

     public void A00()  // NA CREATE 
   {
     panel = MasterPanelName();

     // HideButton gets false for both buttons under SEK01P and true under any other master panel.
     if(panel=="SEK01P")
       {
         HideButton ("BSEKPDOLACZ", false);
         HideButton ("BSEKPODLACZ", false);
       }
     else 
       {
         HideButton ("BSEKPDOLACZ", true);
         HideButton ("BSEKPODLACZ", true);
       }
   }

  public void A03() // rysowanie buforów - na LIST
  {
    T  = (object[])ReadField2("id");
    font = Tabl("Courier New",12,0);
    color="0;0;128";

    // An empty id draws nothing, but RefreshPcBox still runs below.
    if(!IsEmpty(T[0]))
      {
        // The total adds scans attached to correspondence items linked to this invoice and scans
        // attached to the invoice itself. UNION ALL keeps both count rows, so equal counts are
        // both summed.
        s1=@"select sum(count)::int from (
					Select count(*) from ks_faz_scan where id_se_korespondencja_poz
						in (select id from se_korespondencja_poz where id_ks_faz=:_id)
					union all
				        Select count(*) from ks_faz_scan where id_ks_faz=:_id ) x";
        SqlSetCommand(s1);
        SqlAddParameter("_id", T[0]);	
        SqlOpenQuery();
        SCAN = (object[])ReadSelect();

	// A nonzero total draws the count and a marker glyph. Zero draws blanks at the same two
	// positions, overwriting any earlier text.
	if(SCAN[0]!=0)
		{	DrawString(ToString(SCAN[0]),"font",color,1003,2);
 	    		DrawString("▒","font",color,1013,5);
		}
	else {
        	DrawString("   ","font",color,1003,2);
        	DrawString("   ","font",color,1013,5);
     	     }
      }

     RefreshPcBox();
  }

    public void A04() // przed dodaniem faktury
        {
        panel=MasterPanelName();
	if(panel == "SEK01P")
          {
            MGr = (object[])ReadFieldMaster("id_ks_faz");
            // A non-empty id_ks_faz on the master row means an invoice is already linked, so a
            // second one is refused.
            if (!IsEmpty(MGr[0]))
              {
                ShowM("Można dodać tylko jedną fakturę !", "Komunikat");
                result = false;
                return;
              }
	  }
         else
               {
                ShowM("W dziennikach podawczych nie można dodawać !", "Komunikat");
                result = false;
               }
       }
  

public void A05() // po zmianie statusu na Przekazany
   {
     // Element 1 goes to status_potw and element 2 to icolor, each only when non-empty.
     SqlSetCommand(" select a[1],a[2] from (select iksys.se_status() a ) x ");
     SqlOpenQuery();
     STA = (object[])ReadSelect();

     if(!IsEmpty(STA[0]))
       {
	   SaveField("status_potw", STA[0]);
       }

	 if(!IsEmpty(STA[1]))
		{
		SaveField("icolor", STA[1]);
		}

   }

public void A06() //  przed poprawianiem
   {   panel = MasterPanelName();
	if(panel=="SEK01P")
	{
	     T  = (object[])ReadField("id");

	     // coalesce turns a null bloka_dekr into false, so a null flag never blocks editing.
	     SqlSetCommand  (" select coalesce(bloka_dekr,false),d_ksieg from ks_faz where id=:_id::int8 ");
	     SqlAddParameter("_id",   T[0]);
	     SqlOpenQuery ();
	     FAZ = (object[])ReadSelect ();

	     // The edit is refused only when d_ksieg is set and bloka_dekr is true.
	     if(!IsEmpty(FAZ[1]))
	       {
	        if(FAZ[0]==true)
	          {
	           ShowM("Dekretowanych faktur nie można poprawiać !", "Zakup");
	           result = false;
	           return;
	          }
	       }
	}
	else
	{
	     ShowM("W dziennikach podawczych nie można poprawiać !", "Komunikat");
                result = false;
	}
   }

public void A09() //  przed zapisem faktury
   {
    DN = (object[])ReadField2("rok_kal","mc_kal","id","kwotaw","k_vatw","kurs","id_ks_waluta",
    				"id_ks_rejestry","data_kurs","nr_tabeli","kwota_zal","wariant","d_wplywu");

   // A zero rok_kal is filled from d_wplywu and also written back into DN[0].
   if(DN[0]==0)
    {
	 SqlSetCommand("SELECT extract(YEAR from :_d_wplywu::date)::int2");
	 SqlAddParameter("_d_wplywu", DN[12]);
       	SqlOpenQuery();
       	TY = (object[])ReadSelect();

       	SaveField("rok_kal", DN[0]=TY[0]);

    }

	// A zero mc_kal is filled the same way, for example a d_wplywu in March gives 3.
	if(DN[1]==0)
	{
	  SqlSetCommand("SELECT extract(month from :_d_wplywu::date)::int2");
	  SqlAddParameter("_d_wplywu", DN[12]);
       	 SqlOpenQuery();
       	 TM = (object[])ReadSelect();

       	SaveField("mc_kal", DN[1]=TM[0]);

	}

   }

     public void A10() // po zapisie dekretu
   {
     master_name = MasterPanelName();
     Gr          = (object[])ReadField("id");
     MGr         = (object[])ReadFieldMaster("id", "id_ks_faz");

     // Left joins keep the update running when the invoice has no contractor person or contractor;
     // those columns then become null.
     s=@"update se_korespondencja_poz set id_ks_faz = :_id_ks_faz,
			zlepr = z.zlepr,
			id_kontr_perso = z.id_kontr_perso,
			adresat = z.skrot,
			temat = z.nr_dowodu,
			tresc = z.opis,
			kod = z.kod,
			miejsce = z.miejsce,
			poczta = z.poczta,
			ulica = z.ulica,
			id_wojew = z.id_wojew
	from ( select  zlepr,id_kontr_perso,k.skrot,f.nr_dowodu,
			f.opis, kod,miejsce,poczta,ulica,id_wojew
		  from ks_faz f
		  left join kontr_perso kp on kp.id=f.id_kontr_perso
		  left join kontr k on k.id=kp.id_kontr
	 	  where f.id=:_id_ks_faz) z

	where id = :_id
		";

     SqlSetCommand     ( s );
     // _id is the master correspondence row and _id_ks_faz is the invoice just saved.
     SqlAddParameterT<long>  ( "_id",    MGr[0] );
     SqlAddParameterT<long>  ( "_id_ks_faz", Gr[0] );
     SqlOpenDml        ( );
     // The master grid is refreshed only after the DML so it shows the copied fields.
     RefreshColumn     ( "SEK01P" );
     GridRefreshMyForm ( "SEK01P",MGr[0] );
     GridRefresh("SEKPFZ");

   }

public void A32() // NA REFRESH   
   {
    A03();
   }

    }
}
