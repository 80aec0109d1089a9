/*
 * Drives a grid of produkcja.kosztorys rows inside a project panel, gating edits on the result of
 * produkcja.uprawnienia and keeping row paths, aktyw flags, amounts and discounts in step in the
 * database. A04 checks the project and captures the selected row into T0. A05 gets a dotted path
 * from create_lporz into SC, A09 records whether the row is new, and A10 writes the path and
 * parent on insert before running the aktyw, amount, progress and discount functions. Because
 * state passes through fields, A10 depends on A04 and A05 having run first for the same row.
 */
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.SqlTypes;

namespace QualaTro.Algor.M1.MelvaRia
{
public class PRO01 : AlgorBase
    {   
	/// <summary>
	/// Copy of poziom1_pro01 taken in A05; A10 uses it to pick the new row's id_kosztorys from
	/// T0[0] or T0[2].
	/// </summary>
	dynamic poziom2_pro01;
	/// <summary>
	/// Result of create_lporz from A05; SC[0] is the dotted path later written to sciezka_t and
	/// sciezka.
	/// </summary>
	dynamic SC;

    public void A00()
    {

	SqlSetCommand(" SELECT produkcja.uprawnienia('K'::text,null::text) ");
	SqlOpenQuery(0);
	S = (object[]) ReadSelect(0);
	// A false 'K' result hides the value and sum columns and the BPRO01DRU1 button; true leaves
	// them visible.
	if (!S[0])
	{
	    HideColumn("cena",true);
	    HideColumn("wart0",true);
	    HideColumn("pr_marzy",true);
	    HideColumn("wart2",true);
	    HideButton("BPRO01DRU1",true);
	    HideColumn("sum_wart0",true);
	    HideColumn("sum_wart2",true);
	}
    }

    public void A01()
    {
	AnyUserPanel("PRO01");
	// Clearing the flag makes the next A05 take its else branch unless the flag is set again.
	poziom1_pro01 = false;
	GridRefresh("PRO01P");
    }

    public void A02()
    {
	GridRefreshMyForm("PRO00Z");
    }

    public void A04()
    {    
    T = (object[]) ReadFieldPanel("PRO00", "id");
	SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
	SqlAddParameterT<string>("_id" , T[0]);
	SqlOpenQuery(0);
	S = (object[]) ReadSelect(0);

	// A false 'Z' result for the panel's project shows the message, sets result to false and skips
	// the rest.
	if (!S[0]) 
	    {
	        ShowM("Projekt zamknięty","Komunikat",0,2);
	        result = false;
	    } 
	    else
	    {

	idprojekt = T[0];
	RunAlgor("PROJEKTUPRAW", 1);
	poziom2_pro01 = false;
	// Positions used later: T0[0] id, T0[1] id_table, T0[2] id_kosztorys, T0[3] zrodlo, T0[4]
	// id_mg_magazyny.
	T0 = (object[]) ReadField("id", "id_table", "id_kosztorys", "zrodlo", "id_mg_magazyny");
	    }
    }

   public void A05()
    {
    GridSetColClass("zrodlo","ComboBox");

    // T1 keeps this row's id for the WHERE clause of A10's UPDATE.
    T1 = (object[]) ReadField("id");
	if (poziom1_pro01 == true)
	{
	    SqlSetCommand(" SELECT produkcja.create_lporz(:id_table::bigint, :_id::bigint,1::int,0::integer) ");
	    SqlAddParameterT<long>("id_table" , T0[1]);
	    SqlAddParameterT<long>("_id" , T0[0]);
	    SqlOpenQuery(0);
	    SC = (object[]) ReadSelect(0);
	}
	else
	{
	    SqlSetCommand(" SELECT produkcja.create_lporz(:id_table::bigint, :_id::bigint,0::int,0::integer) ");
	    SqlAddParameterT<long>("id_table" , T0[1]);
	    SqlAddParameterT<long>("_id" , T0[0]);
	    SqlOpenQuery(0);
	    SC = (object[]) ReadSelect(0);
	    // In this branch the row takes zrodlo and id_mg_magazyny from the row captured in A04.
	    SaveField("zrodlo", T0[3], "id_mg_magazyny", T0[4]);
	   
	}

	SaveField("sciezka_t", SC[0]);
	// A05 runs before A10 on the same row, so the level flag used there is carried over in
	// poziom2_pro01; poziom1_pro01 is cleared so the next insert defaults to the other branch
	// unless BPRO01D sets it again.
	poziom2_pro01 = poziom1_pro01;
	poziom1_pro01 = false;
    }
    
    public void A06()
    {
    T = (object[]) ReadFieldPanel("PRO00", "id");
	SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
	SqlAddParameterT<string>("_id" , T[0]);
	SqlOpenQuery(0);
	S = (object[]) ReadSelect(0);

	if (!S[0]) 
	    {
	        ShowM("Projekt zamknięty","Komunikat",0,2);
	        result = false;
	    } 
	    else
	    {
	idprojekt = T[0];
	RunAlgor("PROJEKTUPRAW", 0);
	    }
    }


    public void A09()
    {

    // A10 writes the path and parent only when r is true.
    r = IsNewRecord();
    }
    
    public void A10()
    {
       if((bool) r)
    {
        if (poziom2_pro01 == true)
	{
	    // string_to_array splits the path, so an SC[0] of '1.2.3' stores sciezka as {1,2,3};
	    // id_kosztorys becomes the captured row's own id, placing the new row under it.
	    SqlSetCommand(" UPDATE produkcja.kosztorys SET sciezka=string_to_array(:s,'.')::int[],sciezka_t=:s, id_kosztorys=:id1 WHERE id=:_id ");
	    SqlAddParameterT<string>("s" , SC[0]);
	    SqlAddParameterT<long>("_id" , T1[0]);
	    SqlAddParameterT<long>("id1" , T0[0]);
	    SqlAddParameterT<long>("id2" , T0[1]);
	    
	    SqlOpenDml();
	    GridRefresh("PRO01");
	 
	    poziom1_pro01 = false;

	}
	else
	{
	     // Here id_kosztorys is copied from T0[2], giving the new row the same id_kosztorys as the
	     // captured row.
	     SqlSetCommand("update produkcja.kosztorys set sciezka=string_to_array(:s,'.')::int[],sciezka_t=:s, id_kosztorys=:id1 WHERE id=:_id ");
	    SqlAddParameterT<string>("s" , SC[0]);
	    SqlAddParameterT<long>("_id" , T1[0]);
	    SqlAddParameterT<long>("id1" , T0[2]);
	    SqlAddParameterT<long>("id2" , T0[1]);
	    SqlOpenDml();
	    GridRefresh("PRO01");
	    
	}

    }
    
    

    TT1 = ReadFieldOld("aktyw");
    TT2 = (object[]) ReadField("aktyw");

   // Only a change between the stored and edited aktyw calls kosztorys_update_aktyw.
   if (!Equals(TT1[0], TT2[0]))
	{
	    TA = (object[]) ReadField("id", "id_table", "aktyw");
	    SqlSetCommand(" SELECT produkcja.kosztorys_update_aktyw(:_id::bigint, :_id_projekt::bigint, :_aktyw::boolean) ");
	    SqlAddParameterT<long>("_id" , TA[0]);
	    SqlAddParameterT<long>("_id_projekt" , TA[1]);
	    SqlAddParameterT<bool>("_aktyw" , TA[2]);

	    SqlOpenQuery(0);
	    KOM = (object[]) ReadSelect(0);

	    // KOM[0] is comma-separated: '12,15' gives two GridRefresh calls on PRO01, with 12 and 15;
	    // an empty result refreshes nothing.
	    if (!IsEmpty(KOM[0]))
	    {
		c = ",";
		TI = SplitToTabl(KOM[0],c);

	    foreach (var value in TI)
		{
		GridRefresh("PRO01", ToInt(value));
		}
	    }
	}

		// Amounts, progress and discount are recalculated on every call, whether or not the row is
		// new.
		TB = (object[]) ReadField("id", "id_table");
		SqlSetCommand(" SELECT produkcja.kosztorys_update_kwota(:_id::bigint, :_id_projekt::bigint) ");
		SqlAddParameterT<long>("_id" , TB[0]);
		SqlAddParameterT<long>("_id_projekt" , TB[1]);
		SqlOpenQuery(0);
		KOM = (object[]) ReadSelect(0);

		if (!IsEmpty(KOM[0]))
		{
		    c = ",";
		    TI = SplitToTabl(KOM[0],c);

		foreach (var value in TI)
		    {
		    GridRefresh("PRO01", ToInt(value));
		    }
		}

		TB = (object[]) ReadField("id");
		SqlSetCommand(" SELECT produkcja.kosztorys_to_zaawansowanie(:_id::bigint) ");
		SqlAddParameterT<long>("_id" , TB[0]);
		SqlOpenQuery(0);
		KOM = (object[]) ReadSelect(0);

		TR = (object[]) ReadField("id_table", "zrodlo");
		SqlSetCommand(" SELECT produkcja.kosztorys_rabat_update(:_id::bigint, :zrodlo::text)");
		SqlAddParameterT<long>("_id" , TR[0]);
		SqlAddParameterT<string>("zrodlo" , TR[1]);

		SqlOpenDml();
		GridRefresh("PRO01P");
    }
    
    public void A11()
    {
    T = (object[]) ReadFieldPanel("PRO00", "id");
	SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
	SqlAddParameterT<string>("_id" , T[0]);
	SqlOpenQuery(0);
	S = (object[]) ReadSelect(0);

	if (!S[0]) 
	    {
	        ShowM("Projekt zamknięty","Komunikat",0,2);
	        result = false;
	    } 
	    else
	    {
		idprojekt = T[0];
		RunAlgor("PROJEKTUPRAW", 0);

		//usuwanie zaawansowan
		TB = (object[]) ReadField("id", "id_table");
		// Runs only after the 'Z' check passes, removing projekt_zaawansowanie rows for this row's
		// id.
		SqlSetCommand(" DELETE FROM produkcja.projekt_zaawansowanie WHERE id_kosztorys=:_id");
		SqlAddParameterT<long>("_id" , TB[0]);
		SqlOpenDml();
	    }
    }

    public void A12()
    {
	    // TB is not read here; its id and id_table come from the last ReadField into TB in A10 or
	    // A11.
	    SqlSetCommand(" SELECT produkcja.kosztorys_update_kwota(:_id::bigint, :_id_projekt::bigint) ");
	    SqlAddParameterT<long>("_id" , TB[0]);
	    SqlAddParameterT<long>("_id_projekt" , TB[1]);
	    SqlOpenQuery(0);
	    KOM = (object[]) ReadSelect(0);



	    if (!IsEmpty(KOM[0]))
	    {
		c = ",";
		TI = SplitToTabl(KOM[0],c);

	    foreach (var value in TI)
		{
		GridRefresh("PRO01", ToInt(value));
		}
	    }

		TR = (object[]) ReadField("id_table", "zrodlo");
		SqlSetCommand(" SELECT produkcja.kosztorys_rabat_update(:_id::bigint, :zrodlo::text)");
		SqlAddParameterT<long>("_id" , TR[0]);
		SqlAddParameterT<string>("zrodlo" , TR[1]);



		SqlOpenDml();

		GridRefresh("PRO01P");
    }

    public void A13()//p COMBO
    {
	if (Combo == "CBPRO")
	{
	    GridRefresh("PRO00");
	}
    }

    public void A16()
    {
	// Each panel name runs its own algorithm with its own argument; any other name does nothing.
	if (SpecPanelName == "PRO01ZAM1")
	{
	    RunAlgor("PRO01ZAM1", 1);
	}
	if (SpecPanelName == "PRO01ZAM10")
	{
	    RunAlgor("PRO01ZAM10", 41);
	}
    }

    public void A33()
    {
	GridRefreshMyForm("PRO01P");
    }
    

}//Algor
}//QualaTro.Algor.M1.MelvaRia
