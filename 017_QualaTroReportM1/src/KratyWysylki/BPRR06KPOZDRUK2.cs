/*
 * Builds a shipment pallet specification printout from the selected spec rows. The selected ids go
 * into a query that sorts them by order year, register, order number, sub-order and package
 * number, and keeps the first row. The user then picks a language version and which header and
 * signature sections to show. The chosen language's field labels are loaded into "LANG" before the
 * report algorithm and header run, and "LANG" is dropped only after the final sort.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KPOZDRUK2 : ReportBase
    {
        public void A00()
        {
            // DEKLARACJA ZMIENNYCH:
            TKlient = Tabl("", "", "", "", "", "", "", "");
            lpp = 0;

            // POBRANIE DANYCH:
            TT = ReadFieldPanel(new string[] {"PRR06KPOZ","id" });
            st = GridSelRow("PRR06KPOZ");
            // If no grid row is selected, the first panel field value is used instead.
            if (IsEmpty(st))
                st = ToString(TT[0]); 
			
            // REPORT:
            si = @"select
            			ws.id
            		from kraty.kr_wysylki_spec ws
            		join kraty.kr_wysylki_palety wp on wp.id = ws.id_kr_wysylki_palety
            	  	join kraty.kr_paczki p on p.id = ws.id_kr_paczki
            		join kraty.kr_zlec z on z.id = p.id_kr_zlec
            		join kraty.kr_rejestry_zlec rz on rz.id = z.id_kr_rejestry_zlec
            		where ws.id = any(string_to_array(:_ids, ',')::bigint[])
            		order by z.rok_kal,rz.rejestr,z.nr_zlec,z.nr_podzlec,ws.paczkanr_new,p.paczkanr
            		limit 1";

            SqlSetCommand(si,7);
            // The ids go in as one comma-separated string, which the query turns into a bigint
            // array.
            SqlAddParameter("_ids", ToString(st));
            SqlOpenQuery(7,null);
            TID = ReadSelect(7);
            // Five defaults joined with "|@|", one per dialog control in the same order.
            def = ToString("PL+ANG") +"|@|"+ToString(1)+"|@|"+ToString(1)+"|@|"+ToString(1)+"|@|"+ToString(1);
            sel = "SELECT lang as v, lang||' '||coalesce(nazwa,'') as k FROM kraty.lang_znaczniki WHERE pismo = 'LW' ORDER BY k |@| |@| |@| |@|";
            KmC = MyInputBox("ComboBox|@|CheckBox|@|CheckBox|@|CheckBox|@|CheckBox","Wersja językowa|@|Nagłówek Kraty|@|Nagłówek zlecenie|@|Nagłówek informacje|@|Podpisy", def,sel);
            
            c = "|@|";
            if(KmC!="Cancel"){
            // The separator is swapped for a single character before splitting; the parts follow
            // the control order.
            KmC = Replace(KmC,c,"«") ;
            TKmC = SplitToTabl(KmC,"«");
            wersja = TKmC[0];
            nagl1 = TKmC[1];
            nagl2 = TKmC[2];
            nagl3 = TKmC[3];
            podpisy = TKmC[4];
            }else{
            // On Cancel, the same values as the dialog defaults are used, so the report still
            // runs.
            wersja = "PL+ANG";
            nagl1 = true;
            nagl2 = true;
            nagl3 = true;
            podpisy = true;
            }
            
            // This must run before RunAlgor, because the labels it loads into "LANG" are needed
            // there.
            SqlSetCommand(@" SELECT s.pole, s.opis FROM kraty.lang_znaczniki_spec s JOIN kraty.lang_znaczniki z ON z.id = s.id_lang_znaczniki WHERE z.lang = :_wersja and pismo = 'LW' ORDER BY lporz ",0);
            SqlAddParameter("_wersja", wersja);
            SqlOpenQuery(0,null);
            DTVSqlLoad("LANG",0);	            
            selekcja = true;
            RunAlgor(raportShort,90); // GŁÓWNY ALGORYTM RAPORTU
            
            // DEFINICJA NAGŁÓWKA
            Header(raportShort,91);

            lp = 0;
            lpp = 0;
            x = 0;
            y = 0;
            y1 = 0;
            y2 = 0;
            masa_p = 0;
            t2 = SqlZerujT(t2);
            TOrder = Tabl(9);
            TKumul = Tabl(17);
            SqlSorti("t",TOrder,TKumul); 
            
             DTVRemove("LANG");
        }
    }
}
