/*
 * Prints address envelopes, one per employment record, from an RTF template plus drawn address
 * lines. A00 asks the user for an envelope type, whose dictionary parameter gives the address
 * position, an optional envelope size and the orientation. It then fills the template's company
 * placeholders from the newest company row, picks an address query by master panel name and opens
 * it, and passes section 91 to Header. A91 draws the template and, when a width is set, grey edge
 * lines; A01 draws one address per page at x and y. A91 and A01 read x, y, dx, dy and lp, which
 * A00 sets, so A00 must run first.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrPrzegl
{
    public class KOPERTY : ReportBase
    {
        public  void A00()
        {
            pn = this.MasterPanelName();
            // The first value is the template file path, used when the template section is loaded
            // below.
            D = this.ReadField(new[] { "sciezka" });
            sciezka = D[0];
            RODZ = this.ReadFieldMaster(new[] { "rodzaj_um" });
            // The value column is the dictionary parameter with ",0" appended, so a four-value
            // parameter gets a fifth element "0", which selects orientation 2; for example
            // "20,40,0,0" becomes "20,40,0,0,0".
            sel_com = @"
		SELECT sp.opis as k, sp.parametr||',0' as v from  ka_slownik_poz sp
		left join ka_slownik s on s.id=sp.id_ka_slownik
		where s.kods='KOPERTY'
     	   ";
            // kop receives the chosen value string, or "Cancel" when the dialog is dismissed.
            kop = MyInputBox("ComboBox", "Wybierz rodzaj koperty:", @"", sel_com);
            if (kop == "Cancel" || IsEmpty(kop))
                return;
            // Only the newest configuration row (highest id) is read, and its twelve columns must
            // stay in the same order as the placeholder list built below, because values and
            // placeholders are paired by position.
            selFirma = @"
                   SELECT firma.nazwa_linia_1 as f_nazwa1,
                          coalesce(firma.nazwa_linia_2,'') as f_nazwa2,
                          coalesce(firma.nazwa_linia_3,'') as f_nazwa3,
                          firma.miejscowosc as f_miejscowosc,
                          firma.ulica as f_ulica,
                          firma.numer as f_numer,
                          firma.kodpo as f_kod,
                          firma.poczta as f_poczta,
                          firma.nip as f_nip,
                          firma.regon as f_regon,
                          firma.krs as f_krs,
                          firma.kapital as f_kapital
                    FROM iksys.nf_cnf firma order by id desc limit 1
                       ";
            SqlSetCommand(selFirma);
            SqlOpenQuery(0);
            TFirma = ReadSelect(0);
            // Apostrophes are stripped from the first two name lines only; the other company
            // values are used as read.
            TFirma[0]=Replace(TFirma[0], "'", "");
            TFirma[1]=Replace(TFirma[1], "'", "");
            
            // One placeholder per company column, in selFirma's column order; reordering either
            // list puts company values into the wrong fields.
            TFirmaZ = Tabl();
            TFirmaZ=TablAdd(TFirmaZ, "<<FIRMA pierwszy człon nazwy>>");
            TFirmaZ=TablAdd(TFirmaZ, "<<FIRMA drugi człon nazwy>>");
            TFirmaZ=TablAdd(TFirmaZ, "<<FIRMA trzeci człon nazwy>>");
            TFirmaZ=TablAdd(TFirmaZ, "<<FIRMA miejscowość>>");
            TFirmaZ=TablAdd(TFirmaZ, "<<FIRMA ulica>>");
            TFirmaZ=TablAdd(TFirmaZ, "<<FIRMA numer>>");
            TFirmaZ=TablAdd(TFirmaZ, "<<FIRMA kod pocztowy>>");
            TFirmaZ=TablAdd(TFirmaZ, "<<FIRMA nazwa poczty>>");
            TFirmaZ=TablAdd(TFirmaZ, "<<FIRMA numer nip>>");
            TFirmaZ=TablAdd(TFirmaZ, "<<FIRMA numer regon>>");
            TFirmaZ=TablAdd(TFirmaZ, "<<FIRMA numer krs>>");
            TFirmaZ=TablAdd(TFirmaZ, "<<FIRMA wartość kapitału>>");

            st = GridMasterSelRow();
            // Loads the template section from the file at sciezka under the name RTF91, which A91
            // draws.
            RtfToSpoolStream(sciezka, "RTF91", "##HEADER", "##");
            // The five general placeholders get empty strings in the value list below, so they
            // print blank; the company placeholders follow them, and the value list must keep the
            // same order.
            Param("RTF91_POLA", "<<sygnatura>>",
                                "<<org_kop>>",
                                "<<tytuł>>",
                                "<<data_dokumentu>>",
                                "<<data_wydruku>>");
            ParamTablAdd("RTF91_POLA", "TFirmaZ");
            sygnatura="";
            org_kop="";
            tytul="";
            data_dokumentu="";
            data_wydruku="";
            ParamAdd("RTF91", sygnatura, org_kop, tytul, data_dokumentu, data_wydruku);
            ParamTablAdd("RTF91", "TFirma");


            // Each joined subquery keeps one address per person and kind: the max over the arrays
            // compares the d_od text first, so the address with the greatest start-date text wins.
            // Kind 2 is the main address and kind 3 the one preferred by the outer coalesce. A
            // null rodzaj counts as both kinds. The postcode element is rebuilt from its digits,
            // so "00123" and "00-123" both become "00-123". This query reads ka_umowy and keeps
            // only persons with prac set.
            s1 = @"
            	select 	imie,
            		nazwisko,
            		coalesce(ulica_k,ulica) as ulica,
            		coalesce(poczta_k,poczta) as poczta,
            		coalesce(kraj_k, kraj) as kraj
            	from (
            		SELECT
                     		per.imie,
            	        	per.nazwisko,
            			case when (upper(ad.adres[3])=upper(ad.adres[4])) then '' else ad.adres[4]||' ' end||
            			case when ad.adres[5]='' then (case when (upper(ad.adres[3])=upper(ad.adres[4])) then ad.adres[4] else ' ' end) else ad.adres[5] end||
            			' '||ad.adres[6]||case when trim(coalesce(ad.adres[7],''))='' then '' else ' / '||coalesce(ad.adres[7],'') end
            			as ulica,
            		     ad.adres[2]||'  '||ad.adres[3] as poczta,
            			case when upper(trim(ad.adres[8]))~('^POLSKA|^POLAND') then '' else ad.adres[8] end as kraj,
            			case when (upper(ad_k.adres[3])=upper(ad_k.adres[4])) then '' else ad_k.adres[4]||' ' end||
            			case when ad_k.adres[5]='' then (case when (upper(ad_k.adres[3])=upper(ad_k.adres[4])) then ad_k.adres[4] else ' ' end) else ad_k.adres[5] end||
            			' '||ad_k.adres[6]||case when trim(coalesce(ad_k.adres[7],''))='' then '' else ' / '||coalesce(ad_k.adres[7],'') end
            			as ulica_k,
            		     ad_k.adres[2]||'  '||ad_k.adres[3] as poczta_k,
            			case when upper(trim(ad_k.adres[8]))~('^POLSKA|^POLAND') then '' else ad_k.adres[8] end as kraj_k
            		FROM ka_umowy um
            		JOIN ka_perso per ON per.id=um.id_ka_perso
            		LEFT JOIN
            			(SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),coalesce(poczta,''),
            				coalesce(miejscowosc,''),coalesce(ulica,''),coalesce(nr_domu,''),coalesce(nr_lokalu,''),coalesce(kraj,'')]) AS adres
            			 FROM ka_adresy
            			 WHERE coalesce(rodzaj,'2')='2'
            			 GROUP BY id_ka_perso ) ad ON ad.id_ka_perso = per.id
            		LEFT JOIN
            			(SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),coalesce(poczta,''),
            				coalesce(miejscowosc,''),coalesce(ulica,''),coalesce(nr_domu,''),coalesce(nr_lokalu,''),coalesce(kraj,'')]) AS adres
            			 FROM ka_adresy
            			 WHERE coalesce(rodzaj,'3')='3'
            			 GROUP BY id_ka_perso ) ad_k ON ad_k.id_ka_perso = per.id
            		where per.prac is not null and um.id=:HR11.id ) al
                       ";
            // Same address logic as s1, but it reads ka_umowa and has no prac filter. The street
            // line omits the town when poczta equals miejscowosc; with an empty street it prints
            // that town instead. Then come the house number and " / flat" when a flat is given,
            // for example "Lipowa 3 / 12". The postal line is the code, two spaces and the post
            // town. Countries starting with POLSKA or POLAND print empty.
            s2 = @"
            	select 	imie,
            		nazwisko,
            		coalesce(ulica_k,ulica) as ulica,
            		coalesce(poczta_k,poczta) as poczta,
            		coalesce(kraj_k, kraj) as kraj
            	from (
            		SELECT
                     		per.imie,
            	         	per.nazwisko,
            			case when (upper(ad.adres[3])=upper(ad.adres[4])) then '' else ad.adres[4]||' ' end||
            			case when ad.adres[5]='' then (case when (upper(ad.adres[3])=upper(ad.adres[4])) then ad.adres[4] else ' ' end) else ad.adres[5] end||
            			' '||ad.adres[6]||case when trim(coalesce(ad.adres[7],''))='' then '' else ' / '||coalesce(ad.adres[7],'') end
            			as ulica,
            		     ad.adres[2]||'  '||ad.adres[3] as poczta,
            			case when upper(trim(ad.adres[8]))~('^POLSKA|^POLAND') then '' else ad.adres[8] end as kraj,
            			case when (upper(ad_k.adres[3])=upper(ad_k.adres[4])) then '' else ad_k.adres[4]||' ' end||
            			case when ad_k.adres[5]='' then (case when (upper(ad_k.adres[3])=upper(ad_k.adres[4])) then ad_k.adres[4] else ' ' end) else ad_k.adres[5] end||
            			' '||ad_k.adres[6]||case when trim(coalesce(ad_k.adres[7],''))='' then '' else ' / '||coalesce(ad_k.adres[7],'') end
            			as ulica_k,
            		     ad_k.adres[2]||'  '||ad_k.adres[3] as poczta_k,
            			case when upper(trim(ad_k.adres[8]))~('^POLSKA|^POLAND') then '' else ad_k.adres[8] end as kraj_k
            		FROM ka_umowa um
            		JOIN ka_perso per ON per.id=um.id_ka_perso
            		LEFT JOIN
            			(SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),coalesce(poczta,''),
            				coalesce(miejscowosc,''),coalesce(ulica,''),coalesce(nr_domu,''),coalesce(nr_lokalu,''),coalesce(kraj,'')]) AS adres
            			 FROM ka_adresy
            			 WHERE coalesce(rodzaj,'2')='2'
            			 GROUP BY id_ka_perso ) ad ON ad.id_ka_perso = per.id
            		LEFT JOIN
            			(SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),coalesce(poczta,''),
            				coalesce(miejscowosc,''),coalesce(ulica,''),coalesce(nr_domu,''),coalesce(nr_lokalu,''),coalesce(kraj,'')]) AS adres
            			 FROM ka_adresy
            			 WHERE coalesce(rodzaj,'3')='3'
            			 GROUP BY id_ka_perso ) ad_k ON ad_k.id_ka_perso = per.id
            		where um.id=:HR14.id ) al
                       ";
                       
            // A query is opened only for these four panel names.
            if ((this.pn == "HR11") || (this.pn == "PR11A"))
            {
                   if (!this.IsEmpty(this.st))
                   {
                      // When master grid rows are selected, the single-id filter becomes an IN
                      // list built from st as text, for example st "5,7" gives "um.id in (5,7)".
                      s1 = Replace(s1, "um.id=:HR11.id", "um.id in ("+this.st+")");
                   }
                   // Renames the bound parameter to the current panel, so PR11A binds its own id;
                   // after the IN replacement nothing matches here.
                   s1 = Replace(s1, ":HR11.id", ":"+this.pn+".id");
                   SqlSetCommand(s1);
                   SqlOpenQuery(0);
            }
            else
            {
               if ((this.pn == "HR14") || (this.pn == "PR14A")){
                        if (!this.IsEmpty(this.st))
                        {
                            s2 = Replace(s2, "um.id=:HR14.id", "um.id in ("+this.st+")");
                        }
                        s2 = Replace(s2, ":HR14.id", ":"+this.pn+".id");
                        SqlSetCommand(s2); 
                        SqlOpenQuery(0);
               }
            }
                                 
            lp=0;
            x=0;
            y=0;
            dx=0;
            dy=0;
            c = ",";
            // This initial table is replaced by the split result on the next line.
            par = Tabl(0, 0, 0, 0, 0);
            par = SplitToTabl(kop,c);
            // For "20,40,110,220,0" this gives x=20, y=40, dx=110, dy=220, and the fifth element
            // "0" gives orientation 2.
            x = ToInt(par[0]);
            y = ToInt(par[1]);
            dx = ToInt(par[2]);
            dy = ToInt(par[3]);

           
            // Only the exact string "1" selects orientation 1; any other fifth element gives 2.
            if (par[4] == "1")
            {
                Orientacja(1);
            } else
                Orientacja(2);
            Header(raportShort, 91);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul); //Ustalanie kolejnosci grup
        }


       
        /// <summary>
        /// Draws the template at the page origin. When dx is positive, it also draws light grey
        /// lines (220,220,220) 5 units beyond the envelope size; for dx=110 and dy=220, a
        /// horizontal line at 225 from 0 to 115 and a vertical line at 115 from 0 to 225.
        /// </summary>
        public void A91()
        {
            if (dx>0)
            {
             Draw("LIN", 0, dy + 5, dx + 5, dy + 5, 220, 220, 220, 1);
             Draw("LIN", dx + 5, 0, dx + 5, dy + 5, 220, 220, 220, 1);
            }
            Draw("RTF",0,0,190,0,"RTF91",
                                 "RTF91_POLA",
                                 "RTF91");
        }

        /// <summary>
        /// t holds the current row in the address query's column order: first name, surname,
        /// street, postal line, country.
        /// </summary>
        public void A01()
        {
            // lp counts printed envelopes; a page break comes before every envelope but the first,
            // so each address gets its own page.
            if (this.lp > 0)
                NowaStronaF();
            lp = lp + 1;
            // The name, street and postal lines are placed at the envelope origin, 6 units apart.
            // The country (t[4]) goes on the fourth line.
            Draw("STR", t[0] + " " + t[1], "Arial", 11, 0, 0, 0, 0, x, y, 0);
            Draw("STR", t[2], "Arial", 11, 0, 0, 0, 0, x, y + 6, 0);
            Draw("STR", t[3], "Arial", 11, 0,
                                                 0, 0, 0, x, y + 12, 0); 
            Draw("STR", t[4], "Arial", 11, 0, 0, 0, 0, x, y + 18, 0);
        }
        /// <summary>
        /// Sets the margins, an orientation and a 100 percent scale on both axes; A00 sets the
        /// orientation again from the chosen envelope type.
        /// </summary>
        public override void Init()
        {
            MarginesInit(7, 5, 2, 2);
            Orientacja(false);
            Skala(100, 100);
        }
    }
}
