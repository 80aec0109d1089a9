/*
 * Loads the company header and then runs the employee listing query for this report. A90 reads the
 * company view into TFirma, then fills placeholders in an SQL template: "sortuj" becomes a sort
 * key chosen by sort, "1=1" becomes a contract end-date filter chosen by aktywne, and a non-empty
 * WarSelekt is joined to the conditions. It opens the query with datap bound, and leaves the
 * result for the caller to read.
 */
using System;
using System.Linq;
using System.Collections;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;
using QualaTro.Algor;
using tab = System.Int64;
using iint = System.Int32;
using word = System.UInt16;
using byt = System.UInt32;
using logi = System.Boolean;
using real = System.Double;
using Tdatim = System.DateTime; //datetime
using TCena = System.Double; //numeric(18,8)
using TMag_segm = System.Double; //numeric(20,3)
using TMag_cena = System.Double; //numeric(20,7)
using TSek_cena = System.Double; //numeric(20,3)
using TMag_ilosc = System.Double; //numeric(20,3)
using TMag_wartosc = System.Double; //numeric(18,2)
using longstr = System.String;
using TDll_style = System.Int32;
using TDll_krawedzie = System.Int32;
using TDll_satrybut = System.Int32;
using TRap_raprec = System.Collections.Hashtable;
using TRap_repop = System.Collections.Hashtable;
using TKs_bankitem = System.Collections.Hashtable;
using TKs_trdok = System.Collections.Hashtable;
using TCmp_nazwafirmy = System.String;
using TCmp_tab_stawek = System.Collections.Hashtable;

namespace QualaTro.Report.H1.HrPisma
{
    public partial class BRYGADODW : ReportBase
	{
    public void A90()
    {
    SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,miejsce,adres,numer,naznip,miejsc,regon FROM iksys.v_firma1 ");
    SqlOpenQuery();
    // The first row comes back as an object array; the second and third name parts are turned from
    // null to empty strings.
    TFirma = (object[])ReadSelect();
    TFirma[1] = Coalesce(TFirma[1], "");
    TFirma[2] = Coalesce(TFirma[2], "");
    // The address and engagement subqueries take max over arrays whose first element is a date as
    // text, so the row with the latest date wins. The signature column uses the year of :datap.
    s1 = @"SELECT
			per.nr_prac,
		     per.nazwisko,
			per.imie,
		     to_char(d_urodzenia,'dd.mm.yyyy'::text),
			st.nazwa,
		  	'Oddz./ '||coalesce(mp.oddzial,'')||', P-kt: '||coalesce(mp.punkt,'') as miejsce2,
			(select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='BRYGADODW')::varchar,(per.nr_prac)::varchar, null, (SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
			sortuj
    	FROM ka_umowy um
    	JOIN ka_perso per ON per.id=um.id_ka_perso
    	LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),poczta,miejscowosc,coalesce(ulica,''),nr_domu,coalesce(nr_lokalu,'')]) as adres
    			   	FROM ka_adresy
    				WHERE coalesce(rodzaj,'2')='2'
    				GROUP BY id_ka_perso
    		  		   ) ad ON ad.id_ka_perso = per.id
    	LEFT JOIN (SELECT id_ka_umowy, max(ARRAY[d_angazu::text,id_ka_stanowiska::text]) as angaz
    			   	FROM ka_angaze
    				GROUP BY id_ka_umowy
    		  		   ) ang ON ang.id_ka_umowy = um.id
    	LEFT JOIN ka_stanowiska st on st.id = angaz[2]::int8
         LEFT JOIN ka_miejsce_prac mp ON mp.id=um.id_ka_miejsce_prac
    	where per.prac is not null and 1=1
    	ORDER BY sort";
    // "E" sorts by employee number; empty, "N" and any other value sort by surname, then first
    // name, then contract id, each padded to a fixed width.
    if(IsEmpty(sort))
      s1=Replace(s1,"sortuj","rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
    else
    if(sort=="E")s1=Replace(s1,"sortuj","rpad(nr_prac::text,120)||lpad(um.id::text,10) as sort");
    else
    if(sort=="N")s1=Replace(s1,"sortuj","rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
    else
    s1=Replace(s1,"sortuj","rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
    // True keeps contracts with no end date; false keeps ended ones.
    if(aktywne)s1=Replace(s1,"1=1"," um.d_end is null");
    else
    if(!aktywne)s1=Replace(s1,"1=1"," um.d_end is not null");
    // The extra condition is placed before the other conditions, joined with AND.
    if(WarSelekt!="")s1=Replace(s1,"where","where "+WarSelekt+" AND ");
    SqlSetCommand(s1);
    // datap supplies the year for the signature column.
    SqlAddParameter("datap",datap);
    SqlOpenQuery();
    }
    }
}
