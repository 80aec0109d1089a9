using System;
using System.Data.Sql;
using System.Windows.Forms;
using QualaTro.Algor.F1;


namespace QualaTro.Algor.F1
{
	namespace AvKsiegowosc
	{
    public partial class KR01DEK : AlgorBase
		{
			/// <summary>
			/// Posts the first panel found with a non-empty id, in this order: KR01, KR04RAP,
			/// KR05RAP, KR02, KR03. The order differs from the R1..R5 numbering, so at most one
			/// record is posted per call, even when several panels hold ids.
			/// </summary>
			public void A01()    // algo main
			// ------------------------- KR01DEK ------- main algorm "P"    -------------------- AlgorBase  --------------------------
			{
				SaveView(":NOTICE2", ""); // default
				d_ksi= NULL; // data operacji - default
				R1= ReadFieldPanel("KR01", "id", "status");  // long rok_obrotowy->id, int2 status
				R2= ReadFieldPanel("KR02", "id", "status");  // id kie³basy FAZOWej
				R3= ReadFieldPanel("KR03", "id", "status");   // id kie³basy sprzeda¿owej
				R4 = ReadFieldPanel("KR04RAP", "id", "status");  // rozliczenie kasow
				R5 = ReadFieldPanel("KR05RAP", "id", "status");  //rozliczenie bankowe 
				// Only this branch refreshes the grid conditionally, on the VelsavikUpdate flag; the
				// other branches always refresh before posting.
				if (!IsEmpty(R1[0])) // 1. 
				{ // wiersz R1 zapisany
					status= R1[1];
					object[] rstr= ReadView("VelsavikUpdate"); // sflaga do update, ale last-ViewDef_SQL is view VelsavikInsert !!! tu orginal NIE JEST ZAPISANY 
                    if (ToBool(rstr[0]))
                    {
                        GridRefresh("KR01DEK");
                        RefreshCounters();
                    }
					// Every posting routine receives the same -1 ::int2 second argument and d_ksi
					// as the date. d_ksi is set to NULL above, so a null date is passed.
					SqlSetCommand(" SELECT modulf1.zsz_ks_velsavik(:_id::int8,-1 ::int2,:_d ::date)");
					SqlAddParameterT<DateTime>("_d", d_ksi);
					SqlAddParameter("_id",R1[0]);
					SqlOpenDml();
				} // wiersz R1 zapisany
				else if (!IsEmpty(R4[0])) // 2.     kasowe
				{
					status= R4[1];
                    GridRefresh("KR01DEK");
					RefreshCounters();
                    SqlSetCommand(" SELECT modulf1.zsz_ks_kasa_poz(:_id::int8,-1 ::int2,:_d ::date)");
					SqlAddParameterT<long>("_id",R4[0]);
					SqlAddParameterT<DateTime>("_d", d_ksi);
					SqlOpenDml();
				}
				else if (!IsEmpty(R5[0]))  // 3.      bankowe
				{
					status = R5[1];
					// Only the bank branch hides this button.
					HideButton("BKR01DEKZAL", true);
					GridRefresh("KR01DEK");
					RefreshCounters();
					SqlSetCommand(" SELECT modulf1.zsz_ks_bank_poz(:_id::int8,-1 ::int2,:_d ::date)");
					SqlAddParameterT<long>("_id",R5[0]);
					SqlAddParameterT<DateTime>("_d", d_ksi);
					SqlOpenDml();
				}
				else if (!IsEmpty(R2[0])) // 4.  
				{ // wiersz R2 zapisany - not isEmpty-
					status= R2[1];
                    GridRefresh("KR01DEK");
					RefreshCounters();
                    SqlSetCommand(" SELECT modulf1.zsz_ks_faz(:_id::int8,-1 ::int2,:_d ::date)");
					SqlAddParameterT<long>("_id",R2[0]);
					SqlAddParameterT<DateTime>("_d", d_ksi);
					SqlOpenDml();
				} // wiersz R2 zapisany
				else if (!IsEmpty(R3[0]))  // 5.
				{ // wiersz R3 zapisany - not isEmpty-
					status= R3[1];
					GridRefresh("KR01DEK");
					RefreshCounters();
                    SqlSetCommand(" SELECT modulf1.zsz_mg_sprzedaz(:_id::int8,-1 ::int2,:_d ::date)");
					SqlAddParameterT<long>("_id",R3[0]);
					SqlAddParameterT<DateTime>("_d", d_ksi);
					SqlOpenDml();
				} // wiersz R3 zapisany
                // Runs after every call, even when no panel held an id and nothing was posted.
                RunAlgor("COMBOSUB", 11);
               
            }
        } // class
    } //
}
