/*
 * Builds a stock-listing query for a warehouse grid from three toolbar filter fields: an index
 * prefix, a name pattern and a location pattern. A03 and A05 gate A15 on the firm id. A15 reads
 * the master record's warehouse id, then cleans and escapes each filter. It combines the non-empty
 * filters into a where clause, passes that clause to the database function mg.kpr_kropki and loads
 * the result into the grid. EscapeSqlText is the last step before the filter text is placed inside
 * both single-quoted and dollar-quoted SQL.
 */
using System;
using System.Linq;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using System.Dynamic;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class SKPRKROPKI_ind : AlgorBase
    {
        /// <summary>
        /// Runs the filter only for firm "WELBELOR". A05 covers every other firm, so exactly one of the
        /// two applies.
        /// </summary>
        public void A03()
        {
                    if (idfirm != "WELBELOR")
                    { return; }
                    
    A15();
        }
        
        public void A05()
        {
                    if (idfirm == "WELBELOR")
                    { return; }
                    
    A15();
        }
        
        
        public void A15()
        {
                    // TMg[0] becomes the bigint warehouse argument of mg.kpr_kropki further down.
                    TMg = ReadFieldMasterMaster("id_mg_magazyny");
                    
                    indeks = this.GetToolStripValue("SKPRKROPKI","SKPRKROPKI_ind");
                    
                    
                    
                    nazwa = this.GetToolStripValue("SKPRKROPKI","SKPRKROPKI_naz");
                    
                    
                    lokalizacja = this.GetToolStripValue("SKPRKROPKI","SKPRKROPKI_lok");
                    
                    
                    // A value starting with "+" is treated as no filter, so it drops out of the
                    // where clause exactly like an empty field.
                    if (StartsWith(indeks, "+"))
                    {
                        indeks = "";
                    }
                    
           
                    if (StartsWith(nazwa, "+"))
                    {
                        nazwa = "";
                    }
                    
            
                    if (StartsWith(lokalizacja, "+"))
                    {
                        lokalizacja = "";
                    }
                    
        
                    indeks = ReplaceAsci(indeks, 92, 0);
                    
                    
                    nazwa = ReplaceAsci(nazwa, 92, 0);
                    
                    
                    lokalizacja = ReplaceAsci(lokalizacja, 92, 0);
                    
                    // Escaping runs last, on the exact text that is spliced into the regex
                    // literals below.
                    indeks = EscapeSqlText(indeks);
                    
                    nazwa = EscapeSqlText(nazwa);
                    
                    lokalizacja = EscapeSqlText(lokalizacja);
                    
                    wh = "";
                    
            
                    // Each non-empty field adds one condition, and conditions are joined by and.
                    // indeks is a case-insensitive prefix regex on slin.indek, nazwa is a
                    // case-insensitive regex on poz.nazwa2, and lokalizacja is a regex against the
                    // location label. The nested branches cover all eight combinations of empty
                    // and non-empty fields.
                    if (Length(indeks) > 0) {
                        
                            if ((Length(nazwa) > 0) && (Length(lokalizacja) > 0))  {
                                
                                // When miejsce is non-empty, the location label is miejsce
                                // followed by ' - ' and opis, and a null opis drops that suffix.
                                // Otherwise the label is regal-sektor-polka with nulls as empty
                                // text, e.g. regal A, sektor 2 and a null polka give 'A-2-'.
                                wh = " slin.indek ~* '^"+indeks+"' and poz.nazwa2 ~* '"+nazwa+"' and slin.id_mg_lokalizacja in (select id from mg_lokalizacja where (case when coalesce(miejsce,'')<>'' then (miejsce ||coalesce(' - '||opis,''))\telse coalesce(regal,'')||'-'||coalesce(sektor,'')||'-'||coalesce(polka,'')  end)~*'"+lokalizacja+"')";
                                
                            } else {
                                
                                    if (Length(nazwa) > 0) {
                                        
                                wh = " slin.indek ~* '^"+indeks+"' and poz.nazwa2 ~* '"+nazwa+"'";
                                        
                                    } else {
                                        
                                            if (Length(lokalizacja) > 0) {
                                                
                                wh = "slin.indek ~* '^"+indeks+"' and slin.id_mg_lokalizacja in (select id from mg_lokalizacja where (case when coalesce(miejsce,'')<>'' then (miejsce ||coalesce(' - '||opis,''))\telse coalesce(regal,'')||'-'||coalesce(sektor,'')||'-'||coalesce(polka,'')  end)~*'"+lokalizacja+"')";
                                                
                                            } else {
                                                
                                wh = "slin.indek ~* '^"+indeks+"'";
                                                
                                            }
                                        
                                    }
                                
                            }
                        
                    } else {
                        
                            if ((Length(nazwa) > 0)) {
                                
                                    if ((Length(lokalizacja) > 0)) {
                                        
                                wh = "poz.nazwa2 ~* '"+nazwa+"' and slin.id_mg_lokalizacja in (select id from mg_lokalizacja where (case when coalesce(miejsce,'')<>'' then (miejsce ||coalesce(' - '||opis,''))\telse coalesce(regal,'')||'-'||coalesce(sektor,'')||'-'||coalesce(polka,'')  end)~*'"+lokalizacja+"')";
                                        
                                    } else {
                                        
                                wh = "poz.nazwa2 ~* '"+nazwa+"'";
                                        
                                    }
                                
                            } else {
                                
                                    if (Length(lokalizacja) > 0) {
                                        
                                wh = " slin.id_mg_lokalizacja in (select id from mg_lokalizacja where (case when coalesce(miejsce,'')<>'' then (miejsce ||coalesce(' - '||opis,''))\telse coalesce(regal,'')||'-'||coalesce(sektor,'')||'-'||coalesce(polka,'')  end)~*'"+lokalizacja+"')";
                                    } else {
                                        
                                        // With no filters the clause is the constant true, so the
                                        // function still receives a valid condition that excludes
                                        // nothing.
                                        wh = "true";
                                        
                                    }}}
                        
              // wh is wrapped in $$ dollar quotes so its single-quoted literals pass through as
              // one text argument. rok, mc, TMg[0] and ksiegi are cast to smallint or bigint, and
              // the column list after x declares the record shape the set-returning function
              // yields.
              fr = " mg.kpr_kropki("+ToString(rok, null)+"::smallint,"+ToString(mc, null)+"::smallint,"+ToString(TMg[0])+"::bigint,"+ToString(ksiegi)+@" :: smallint,$$"+wh+@"$$) x (id BIGINT, magazyn CHARACTER VARYING, nazwa TEXT, jmiar CHARACTER VARYING, st_vat CHARACTER VARYING, stan NUMERIC, cena0 NUMERIC, nr_seryjny CHARACTER VARYING, d_waznosci DATE, ilosc NUMERIC, id_mg_magazyny BIGINT, id_mg_slin BIGINT, cena3 NUMERIC, id_kontr_perso BIGINT, id_mg_jmiar BIGINT, nazwa2 CHARACTER VARYING, id_mg_grupy BIGINT, data DATE, typdo CHARACTER VARYING, numer INTEGER, indek CHARACTER VARYING, id_mg_lokalizacja bigint,indek_eto character varying) ";
                              
                              // f_procent is stan as a percentage of ilosc, rounded to two places,
                              // e.g. stan 3 and ilosc 8 give 37.50. A zero ilosc yields 0 instead
                              // of a division error.
                              sel = @"id, magazyn, indek, nazwa, jmiar, st_vat, stan, cena0, nr_seryjny, d_waznosci, ilosc, id_mg_magazyny, id_mg_slin, cena3, id_kontr_perso, id_mg_jmiar, nazwa2, id_mg_grupy, data, typdo, numer,case when ilosc<>0 then round(stan*100::numeric/ilosc,2) else  0 end as f_procent,id_mg_lokalizacja,indek_eto ";
                              
		// Rows are ordered by magazyn, then indek, then id, and the cursor then moves to the first
		// one.
		GridSelect(sel,fr,"","","","","magazyn, indek, id");		
		
		GridFirstRec();
        }
        
        /// <summary>
        /// Returns null unchanged. Otherwise it doubles each single quote, e.g. O'Neil becomes
        /// O''Neil, and keeps collapsing $$ to $ until none remains, e.g. a$$$b becomes a$$b and
        /// then a$b. This leaves no $$ in the text to end the dollar-quoted argument early.
        /// </summary>
        private static object EscapeSqlText(object value)
        {
            if (value == null)
            {
                return value;
            }
            string text = value.ToString().Replace("'", "''");
            while (text.Contains("$$"))
            {
                text = text.Replace("$$", "$");
            }
            return text;
        }
        
    }
    
}
