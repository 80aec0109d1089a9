/*
 * Generates a final sales invoice for the selected records once the user confirms the prompt. It
 * reads the table version, NB, SPZAP, year and month combos, two dates and the current record's
 * fields. When the record has a currency symbol, it first imports NBP rate table A starting one
 * day before data1. It then calls the database function kraty.create_sprzedaz, shows any message
 * it returns, and refreshes the affected grids.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje
{
  public class BSR01FAK1:AlgorBase
   {
    public void A00()
      {
       find             = GetToolStripValue("SR01FAK","SR01FAK_find");
       findwys          = GetToolStripValue("SR01FAK","SR01FAK_findwys");

		wersja = ReadCombo("CBTABELA");
		_nb    = ReadCombo("CBNB");
		_spzap = ReadCombo("CBSPZAP");
		T 		= ReadField("id","grupa","symbw");
		// st holds the selected grid row key or keys; with nothing selected it falls back to the
		// current record's id from T[0], so one record is still targeted.
		st = GridSelRow();
		if(IsEmpty(st))
         {
		  st =  ToString(T[0]);
          }

		r = ReadCombo("CBROK1");
		m = ReadCombo("CBMC1");
	    data1 = GetToolStripValue("SR01FAK","myDataSR01FAK");
	    data2 = GetToolStripValue("SR01FAK","myDataSR01FAK1");


       if(!IsEmpty(st))
         {

		  k = ShowM("Czy wygenerować fakturę końcową ?","Kraty",4,1);
		  // Only a dialog result of 6 goes on to generation.
		  if(k==6)
            {
				// Rates are imported only for records with a currency symbol in T[2].
				if(!IsEmpty(T[2]))
					{
					SqlSetCommand("select exists (select 1 from ks_waluta_kurs k left join ks_waluta w on w.id=k.id_ks_waluta where symbw=:symbw and data_kurs=:d::date-interval'1 day' and nr_tabeli=1 )");
				    SqlAddParameter("d",data1);
				    SqlAddParameter("symbw",T[2]);
					SqlOpenQuery();TW = ReadSelect();
					// PostgreSQL computes the day before data1, which is shown as the import start
					// date in the progress message.
					SqlSetCommand(" SELECT :data::date-interval'1 day'");
					SqlAddParameter("data",data1);
					SqlOpenQuery();TData = ReadSelect();
					data = TData[0];
					datamax = ToDateTime(data1);
					SetCursor(2,"Import kursów","Importowanie tabeli kursów od dnia "+data+" do dnia "+datamax,2);

					ReadNBPRateTableMc("A",1);
					SetCursor(0);
					}
			SqlSetCommand("select count(*) from kraty.wysylki_faktury_kontr where (rok_sprz,mc_sprz)=(:rok,:mc) and grupa=:grupa ");
			   SqlAddParameter("grupa",T[1]);
			   SqlAddParameter("rok",r);
			   SqlAddParameter("mc",m);
		       SqlOpenQuery();ReadSelect();
			   // The parameters are cast inside the SQL; st is passed as text so it can carry a
			   // comma-separated list of ids.
			   SqlSetCommand("select  kraty.create_sprzedaz (:grupa::bigint, :st::text, :wersja::integer, :r::smallint, :m::smallint, :data::date,:nb::text,:data2::date,:spzap::bigint)");
			   SqlAddParameter("st",st);
			   SqlAddParameter("wersja",wersja);
			   SqlAddParameter("grupa",T[1]);
			   SqlAddParameter("r",r);
			   SqlAddParameter("m",m);
			   SqlAddParameter("nb",_nb);
			   SqlAddParameter("data",data1);
			   SqlAddParameter("spzap",_spzap);
			   SqlAddParameter("data2",data2);
		       SqlOpenQuery();KOM = ReadSelect();

			// An empty message from the function skips the message box and the SR01FAK refresh
			// below.
			if(KOM[0]!="")
			  {

			  ShowM(KOM[0],"Komunikat",0,2);

				if(IsEmpty(find))
					{

						if(IsEmpty(findwys))
						  {
		                    // A message starting with "*" refreshes the whole SR01FAK grid;
		                    // otherwise st is split on commas, so "12,15" refreshes only rows 12
		                    // and 15.
		                    if(StartsWith(KOM[0],"*"))
		                     {
		                       GridRefresh("SR01FAK");
		                     }
		                    else
		                     {
		                      c        = ",";
		                      TI = SplitToTabl(st,c);

		                         foreach(var item in TI)
		                           {

		                            GridRefresh("SR01FAK",ToInt(item));

		                           }
		                      }
		                    }
		                else
		                   {
		                      	// When a search filter is active, the matching search algorithm is
		                      	// rerun instead of refreshing rows.
		                      	RunAlgor("SR01FAK_findwys",5);
		                    }
			             }
		           else
		             {
		                RunAlgor("SR01FAK_find",5);
		             }
	             }
		c        = ",";

		// Runs after every confirmed generation, whether or not a message came back.
		GridRefreshMyForm("SR01");
			   }
			}
	    }
  }
}
