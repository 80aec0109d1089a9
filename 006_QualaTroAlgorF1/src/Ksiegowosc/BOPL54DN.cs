/*
 * Re-runs the settlement of one user fee record for a chosen year and month, after the user
 * confirms. A00 first picks the record id and year according to the active panel. It then calls
 * the database function wpx_oplaty_uzytkownik_rozlicz_ponownie and shows its returned message and
 * any NOTICE2 text. Finally it removes or reloads the rows of the grids tied to that panel. The
 * inherited fields r, m, T and pn carry values from one step to the next.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
   public class BOPL54DN : AlgorBase {
public void A00()
{
//NAME=Ksiegowosc.A53.rozliczenie_z_nadplat_na_podstawie_rozliczen_czesciowych
r=rokKal;m=mcKal;k=ksiegi;pn=PanelName();
if(pn=="OPL54Z1ZMIENNA")
{
T=ReadFieldMaster("id");r=ToInt(GetToolStripValue("OPL54Z1ZMIENNA","OPL54Z1ZMIENNA_rok_info"));
}
else
if(pn=="OPL54Z1")
{
T=ReadFieldMaster("id");r=ToInt(GetToolStripValue("OPL54Z1","OPL54Z1_rok_info"));
}
else
if(pn=="OPL54")
{
// On OPL54, T[1] holds the fee type rather than a year, and it is later bound as _typ.
T=ReadField("id_wpx_oplaty_uzytkownik","typ_oplaty");r=ToInt(GetToolStripValue("OPL54","OPL54_f_rok_info"));
}
else
if(pn=="OPL25R")
{
T=ReadFieldMaster("id");r=ToInt(GetToolStripValue("OPL25R","OPL25R_rok_info"));
}
else
if(pn=="OPL80R")
{
T=ReadFieldMaster("id");r=ToInt(GetToolStripValue("OPL80R","OPL80R_rok_info"));
}
else
if(pn=="OPL54ZZMIENNE")
{
T=ReadFieldMaster("id_wpx_oplaty_uzytkownik","rok");r=T[1]; //#ok hard
}
        else
            if ( pn == "OPL54Z" ) {
                T = ReadFieldMaster("id_wpx_oplaty_uzytkownik","rok");r=T[1]; //#ok hard
            }
        else
            if ( pn == "OPL51A" ) {
                // OPL51A does not set r, so the calendar year from the start is kept.
                T = ReadFieldMaster("id", "rok" );
            }
            else
                if ( pn == "OPL54ZAP" ) {
                    T=ReadField("id_wpx_oplaty_uzytkownik","rok"); //#ok hard
                    r=T[1]; //#ok hard
                }
            else
                if ( pn == "OPL51C" ) {
                    T=ReadField("id_wpx_oplaty_uzytkownik","rok"); //#ok hard
                    r=T[1]; //#ok hard
                }
            else
                {
                    T=ReadField("id_wpx_oplaty_uzytkownik"); //#ok hard
                    // Any panel not listed above falls back to the fixed year 2018.
                    r=2018;
                }
// Nothing runs when no id could be read.
if(!IsEmpty(T[0]))
{
y=ShowM("Czy rozliczyć opłaty dla wybranego użytkownika ?","Komunikat",4,1);
if(y==6)
{
SqlSetCommand("select public.wpx_oplaty_uzytkownik_rozlicz_ponownie(:r::smallint,:m::smallint,:_id::bigint)",0);
SqlAddParameter("r",r);
SqlAddParameter("m",m);
SqlAddParameterT<long>("_id",T[0]); //#ok hard
SqlOpenQuery();
KOM=ReadSelect();
if(KOM!=null&&KOM[0]!=""){ShowM(KOM[0],"Komunikat",0,0);}
else if(KOM==null){ShowM("Rozliczenie  nie zostało wykonane - spróbuj za chwilę ponownie","Komunikat",0,2);return;}
   
TNOTICE=ReadView("NOTICE2");
if(!IsEmpty(TNOTICE[0]))
{ShowM(TNOTICE[0],"Komunikat",0,2);SaveView(":NOTICE2","");}
pn=PanelName();
if(pn=="OPL54")
{
// Collects the ids of archive rows deleted today that match this id, type and year. They come back
// as one comma-joined string, for example "12,15", which is split into two ids that are removed
// from the OPL54 grid. With no match, an empty list is passed.
SqlSetCommand("select comma_concat(id::text) from "+

"   public.wpx_oplaty_uzytkownik_rozlicz_arch "+

" where operation='D' "+
"and id_wpx_oplaty_uzytkownik=:_id "+
"and startdate::date::text~now()::date::text "+
"and typ_oplaty=:_typ "+
"and rok_info=:_r ",0);
SqlAddParameterT<long>("_id",T[0]);

SqlAddParameterT<string>("_typ",T[1]);
SqlAddParameterT<short>("_r",r);
SqlOpenQuery();
IDY=ReadSelect(); ;if(!IsEmpty(IDY[0])){ nameT=SplitToTabl(IDY[0],",");}else{nameT=Tabl();};
GridDeleteRek("OPL54",nameT);
GridRefresh("OPL54");

}else
if(pn=="OPL51A")
{GridRefresh(pn);
GridRefreshMyForm("OPL54Z1");
GridRefreshMyForm("OPL80R");
GridRefreshMyForm("OPL25R");
GridRefreshMyForm("OPL54Z1ZMIENNA");
}
else
if(pn=="OPL54ZAP")
{GridRefresh(pn);
GridRefreshMyForm("OPL54");}
else if(pn=="OPL51C"){
// Puts the bank row id into the filter text, then reloads the register with the computed colour
// and storno columns.
T=ReadField("id_ks_bank_poz0");wh=" id_ks_bank_poz0=:MASTER.id_wpx_oplaty_rejestr_bank ";
wh=Replace(wh,":MASTER.id_wpx_oplaty_rejestr_bank",ToString(T[0]));
GridSelect("*,case when anuluj then 11 else null end as f_icolor,case when typ_insert~'A|B' and i_update>1 then 'Odsetki prop./Storno' when typ_insert~'A|B' then 'Storno' :: text when i_update > 1 and  typ_oplaty = 'O' then 'Odsetki prop.' :: text else null :: text end as f_storno, case when rok_arch is not null  then 9 else null end as f_icolor2 ","wpx_oplaty_rejestr_bank",wh,"","","","d_dowodu,id_ks_bank_poz0,id_bazowy,id");
GridRefreshMyForm("OPL54Z1");
GridRefreshMyForm("OPL80R");
GridRefreshMyForm("OPL25R");
GridRefreshMyForm("OPL54Z1ZMIENNA");
GridRefreshMyForm("OPL54");

}else{
// Any other panel reloads itself and also OPL51A.
GridRefresh(pn);GridRefreshMyForm("OPL51A");}
}}
}
}
}
