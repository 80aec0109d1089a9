/*
 * A00 collects report settings from the toolbars, the form values and the selected SR01FAK rows,
 * then turns them into a table number, a bank letter and a storage id with one query. When a
 * currency symbol is set, it makes sure an exchange rate for the day before the date is stored. It
 * then calls kraty.create_sprzedaz and refreshes the grids according to the message the function
 * returns. A01 only calls CloseSpec.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BSR01FAK3W : AlgorBase
    {
    public void A00()
            {
                _rej=GetToolStripValue("SR01","SR01_id_mg_rejestry");
                find=GetToolStripValue("SR01FAK","SR01FAK_find");
                findwys=GetToolStripValue("SR01FAK","SR01FAK_findwys");
                string _tabela=GetValue("_tabela");
                _nb=GetValue("_nb");
                _spzap=GetValue("_spzap");
                _pal=GetValue("_pal");
                r=GetValue("_rok");
                m=GetValue("_mc");
                string _poz_kontr=GetValue("_poz_kontr");
                data1=GetValue("_data");
                data2=GetValue("_termp");
                T=ReadFieldPanel("SR01FAK", "id", "grupa", "symbw");
                st=GridSelRow("SR01FAK");
                // When no grid row is selected, the id from the field panel is used, so st holds
                // either the grid selection or a single id.
                if(IsEmpty(st)) st=ToString(T[0]);
                s1=@"
            		select
            			substring(:_tabela for 1)::int as tabela,
            			substring(:_nb for 1) as nb,
            			(select id from mg_spzap  where spzap||' '||opis=:_spzap) as spzap
            		";
                // Takes the first character of _tabela as an integer and of _nb as text, and finds
                // the mg_spzap id whose spzap and opis, joined by a space, equal _spzap; PAR[0],
                // PAR[1] and PAR[2] later fill wersja, nb and spzap.
                SqlSetCommand(s1);
                SqlAddParameter("_nb", _nb);
                SqlAddParameter<string>("_tabela", _tabela);
            	SqlAddParameter("_spzap", _spzap);
            	SqlOpenQuery(0);
            	PAR= ReadSelect(0);//Таблица = параметры отчета
            	if(!IsEmpty(st))
    {
            // The rate check runs only when the panel gives a currency symbol; otherwise the
            // function is called without importing rates.
            if(!IsEmpty(T[2]))
            {
               SqlSetCommand("select exists (select 1 from ks_waluta_kurs k left join ks_waluta w on w.id=k.id_ks_waluta where symbw=:symbw and data_kurs=:d::date-interval'1 day' and nr_tabeli=1 )");
    			// Проверяем, есть ли в базе курс на нашу дату - 1 день.
    			SqlAddParameter("d",data1);
    			SqlAddParameter("symbw",T[2]);
               SqlOpenQuery(0);
               TW=ReadSelect(0);
    		   // Если нет, читаем курсы с НБП.
               if(TW[0]==false) {
               	  // The day before data1 is computed in SQL and shown as the start of the import
               	  // range, which ends at data1.
               	  SqlSetCommand(" SELECT :data::date-interval'1 day'");
    			  SqlAddParameter("data",data1);
               	  SqlOpenQuery(0);
    			  TData=ReadSelect(0);
                  data=TData[0];
    	// Импортируем курсы
    		  datamax=ToDateTime(data1);
                  SetCursor(2, "Import kursów", "Importowanie tabeli kursów od dnia " + data + " do dnia " + datamax, 2);
                  ReadNBPRateTableMc("A",1);
                  // Resets the progress cursor set before the import.
                  SetCursor(0,"","",0);
    	    }
            }
    			SqlSetCommand("SELECT kraty.create_sprzedaz(:grupa::bigint, :st::text, :wersja::integer, :r::smallint, :m::smallint, :data::date,:nb::text,:data2::date,:spzap::bigint,:rej::bigint,:pal::text,:poz_kontr::text)");
    			SqlAddParameter("st", st);
    			SqlAddParameter("wersja", PAR[0]);
    			SqlAddParameter("grupa", T[1]);
    			SqlAddParameter("r", r);
    			SqlAddParameter("m", m);
    			SqlAddParameter("data", data1);
    			SqlAddParameter("nb", PAR[1]);
    			SqlAddParameter("data2", data2);
    			SqlAddParameter("spzap", PAR[2]);
    			SqlAddParameter("rej", _rej);
    			SqlAddParameter("pal", _pal);
    			SqlAddParameter("poz_kontr", _poz_kontr);
    			SqlOpenQuery(0);
    			KOM=ReadSelect(0);
    			CloseSpec();
    			// An empty message skips all refreshes and the message box, but the SR01 form
    			// refresh below still runs.
    			if (KOM[0]!="")
                {
    			// An active search re-runs its algorithm; otherwise a message starting with *
    			// refreshes the whole grid, and any other message refreshes only the rows in st.
    			if(!IsEmpty(find) && find!="SR01FAK_find")
    				RunAlgor("SR01FAK_find",5);
    			else if(!IsEmpty(findwys) && findwys!="SR01FAK_findwys")
    				RunAlgor("SR01FAK_findwys",5);
    			else if(StartsWith(KOM[0],"*"))
    				GridRefresh("SR01FAK");
    			else	
    			{
    				c=",";
    				// st is split on commas, so "12,15" refreshes rows 12 and 15.
    				TI= SplitToTabl(st,c);
    				foreach(var i in TI) GridRefresh("SR01FAK",ToInt(i)); // Обновляет полоску
    			}
                   ShowM(KOM[0],"Komunikat",0,2);
    		}
           GridRefreshMyForm("SR01");
    }
            }
    
    public void A01()
            {
                CloseSpec();
            }
    }
}
