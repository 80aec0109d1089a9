/*
 * Prints a fixed-asset inventory sheet for one inventory group. A group query supplies the
 * committee members and counting dates, and a second query supplies the positions on the group's
 * sheets. A00 resets the counters and flags, runs steps 90 and 91 through RunAlgor, builds the
 * header and passes the row set "t" to SqlSorti. A01 prints one position row, prints the sheet
 * header on its first call and starts a new page after A02 or at a row count of 36. A02 prints the
 * signature block and arms that page break, so p1, nowa, tab and pierwsza are the state these
 * methods share.
 */
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
using System.Drawing;
///<summary>
///(  NAME,    OPER,    TYP, ORD)
///lporz,      Lp.,      S4,   1</br>
///nrinw,      NrInw,    S4,   2</br>
///nazwa,      Nazwa,    S4,   3</br>
///kods,       Dział,    S4,   4</br>
///kods,       Rodzaj,   S4,   5</br>
///kods,       KST,      S4,   6</br>
///nr_arkusza  Arkusz,20  S4,   7</br>
///d_ins,     InwDzien  D4,   8</br>
///opis,      uwagi,    S4,   9</br></br>
///(TABLE)</br>
///id_st_grupa</br>
///przewodniczacy</br>
///czlonek1</br>
///czlonek2</br>
///czlonek3</br></br>
///(RAPORT)</br>
///BTI02RAPALL</para>
///</summary>
namespace QualaTro.Report.S1.SoltaRen
{
    /// <summary>
    /// Report based on ReportBase; s2, t, TGr, tab, p1, nowa and the printing calls are not
    /// declared here and come from that base.
    /// </summary>
    public class    BTI02RAPALL :   ReportBase
    {
        /// <summary>
        /// True until A01 has run step 91 once; A00 sets it back to true for each run.
        /// </summary>
        private dynamic pierwsza;
        #region A9
        public void A90()
        {
            // Reads the group selected by the TI02.id_st_grupa parameter; select positions 0 to 7
            // are inventory date, count start, count end, chairman, three members and the
            // materially responsible person, the same indexes A91 reads from TGr.
            s2=@"
		SELECT to_char(grp.d_inwentaryzacji, 'dd.MM.yyyy r.') as d_inw,
                  		  to_char(grp.d_poczatek,'dd.MM.yyyy r.') as d_spisu_od,
		  to_char(grp.d_koniec,'dd.MM.yyyy r.') as d_spisu_do,
		  grp.przewodniczacy,
		  grp.czlonek1,
		  grp.czlonek2,
		  grp.czlonek3,
		  grp.os_materialna
		FROM st_grupa grp where grp.id = :TI02.id_st_grupa
	";
            SqlSetCommand(s2);
            SqlOpenQuery();
            // ReadSelect's result is cast to object[], so TGr holds one row of the group query and
            // a result of another type throws here.
            TGr=(object[])ReadSelect();
            // In PostgreSQL, concatenating a NULL gives NULL, so the coalesce takes the first
            // label whose parts exist: a sheet with no department but with a person gives 'OSOBA:
            // ' plus that person's code and description. srt pads the sheet id to 20 characters,
            // so id 123 becomes seventeen zeros followed by 123 and text order matches numeric
            // order, which groups positions by sheet and then by lporz.
            s2=@"
    select
    		d.lporz,
    		d.nrinw,
    		d.nazwa,
    		dz.kods,
    		r.kods,
    		k.kods,
    		a.nr_arkusza::varchar,
    		to_char(a.d_inwentaryzacji,'dd.mm.yyyy'::text),
    		coalesce(
    		'DZIAŁ: '||dzi.kods||' '||dzi.opis::varchar,
    		'OSOBA: '||o.kods||' '||o.opis::varchar,
    		'MIEJSCE UŻYTKOWANIA: '||m.kods||' '||m.opis::varchar,
    		'GRUPA KŚT '||g.st_kst,
    		'RODZAJ ST '||g.st_grupa
    		),
    		lpad(d.id_st_arkusz::text,20,'0')  as srt
    		from st_arkusz_poz d
    		left join v_st_arkusz a on a.id=d.id_st_arkusz
    		left join st_grupa g on g.id=a.id_st_grupa
    		left join st_stewi s on s.id=d.id_st_stewi
    		left join st_rodzs r on r.id=s.id_st_rodzs
    		left join st_kst k on k.id=s.id_st_kst
    		left join st_dzial dz on dz.id=a.id_st_dzial
    		left join st_dzial dzi on dzi.id=a.id_st_dzial
    		left join st_osoba o on o.id=a.id_st_osoba
    		left join st_miejsce m on m.id=a.id_st_miejsce
    		where a.id_st_grupa=:TI02.id_st_grupa
    		order by srt,d.lporz
    ";
            // The position query is left open rather than read here; in its select list position 9
            // is srt, the column A00 gives as the sort order.
            SqlSetCommand(s2);
            SqlOpenQuery();
        }
        public void A91()
        {
            raport_strona=true;
            raport_move=false;
            raport_nazwa="";
            raport_nazwa_rm1="";
            raport_nazwa_rm2="";
            raport_selekcja=false;
            raport_data=true;
            // The report flags above are set before NAGLOWEK0 runs, on every pass of this step.
            RunAlgor("NAGLOWEK0",0);
            // tab stays false until A01 runs, so the pass from A00 only sets the flags and runs
            // NAGLOWEK0; the block below reads the current row in t.
            if(tab)
            {
                LineMove(1,10);
                // Positions 6, 7 and 8 of the position query are the sheet number, the inventory
                // date and the coalesced department, person, location or group label.
                opis = "ARKUSZ INWENTARYZACYJNY ŚRODKI TRWAŁE NR "+t[6]+@" NA DZIEŃ"+" "+t[7];
                DruP("p05","","","",opis,"","","","","");
                DruP("p05","","","",t[8],"","","","","");
                LineMove(1,1);
                // Firms other than PEC get the inventory committee wording; PEC gets the counting
                // team wording.
                if(idfirm!="PEC") DruP("p04","","Skład komisji inwentaryzacyjnej","","","Imię i nazwisko osoby materialnie odpowiedzialnej","","","");
                else DruP("p04","","Skład Zespołu Spisowego","","","Imię i nazwisko osoby materialnie odpowiedzialnej","","","");
                // TGr[3] is the chairman and TGr[7] the materially responsible person, by position
                // in the group query.
                DruP("p04","","Przewodniczący",TGr[3],"","","","",TGr[7]);
                // For PEC the start and end of counting print as dotted blanks; other firms get
                // the dates formatted by the group query from TGr[1] and TGr[2].
                if(idfirm=="PEC")
                {
                    DruP("p04","","Członkowie\t",TGr[4],"","Spis rozpoczęto: ","","","...............");
                    DruP("p04","","\t\t\t",TGr[5],"","Spis zakończono: ","","","...............");
                }
                else
                {
                    DruP("p04","","Członkowie\t",TGr[4],"","Spis rozpoczęto: ","","",TGr[1]);
                    DruP("p04","","\t\t\t",TGr[5],"","Spis zakończono: ","","",TGr[2]);
                }
                // Third member from TGr[6], with no text on the right-hand side.
                DruP("p04","","\t\t\t",TGr[6],"","                 ","","","    ");
                // Column captions in style p01, in the same order as the values A01 prints in
                // style p03.
                DruP("p01","Lp.","Numer inw.","Nazwa","Dział","Rodzaj","KST","Spisano","Uwagi");
            }
        }
        public void A92()
        {
            // Signature block closing a sheet; its wording switches on PEC the same way as the
            // header in A91.
            LineMove(1,"p04");
            if(idfirm!="PEC") DruP("p04","","Podpis komisji inwentaryzacyjnej","","","","Podpis osoby materialnie odpowiedzialnej","","");
            else DruP("p04","","Podpis Zespołu Spisowego","","","","Podpis osoby materialnie odpowiedzialnej","","");
            DruP("p04","","Przewodniczący  .................................","","","","...............................................","","");
            DruP("p04","","Członkowie         .................................","","","","","");
            DruP("p04","",".                          .................................","","","","","");
        }
        #endregion
        #region A0
        public void A00()
        {
            // p1 counts rows printed since the last reset; p2 holds 36, the same count A01 tests
            // for its forced page break.
            p1=0;
            p2=36;
            tab=false;
            ColumnHide("p03","Dział",false);
            // With pierwsza true and nowa false, the first A01 call prints the sheet header and
            // does not open a new page.
            pierwsza=true;
            nowa=false;
            PartAdd();
            raport="BTI02RAPALL";
            RunAlgor("BTI02RAPALL",90);
            // selekcja is true only for this pass of step 91 and is cleared before Header uses
            // step 91.
            selekcja=true;
            RunAlgor("BTI02RAPALL",91);
            selekcja=false;
            Header("BTI02RAPALL",91);
            // Order column 9 is srt, the padded sheet id of the position query.
            TOrder=Tabl(new object[]{9});
            TKumul=Tabl(new object[]{20});
            SqlSorti("t",TOrder,TKumul);
        }
        public void A01()
        {
            // Marks that a current row exists, so step 91 below and in later calls prints the
            // sheet header.
            tab=true;
            p1=p1+1;
            if(pierwsza)
            {
                RunAlgor("BTI02RAPALL",91);
                pierwsza=false;
            }
            // nowa is set by A02 after a signature block, so the next row first opens a new page
            // and a new part.
            if(nowa)
            {
                NowaStrona();
                PartAdd();
                nowa=false;
            }
            // p1 is reset only by A00 and A02. Starting from 0, the 36th row brings p1 to 36 and
            // gets a new page before it is printed, so this test fires once between resets.
            if(p1==36)
            { 
                NowaStrona(); /* jesli wydruk wypadał równo, skaczemy na nową stonę */
            }
            // Values 0 to 5 of the row fill Lp., inventory number, name, department, type and KST;
            // Spisano and Uwagi are printed empty.
            DruP("p03",t[0],t[1],t[2],t[3],t[4],t[5],"","");
        }
        #endregion
        #region A02
        /// <summary>
        /// Prints the signatures through step 92, then sets nowa and zeroes p1 so the next A01
        /// opens a fresh page and counts its rows from 1.
        /// </summary>
        public void A02()
        {
            RunAlgor("BTI02RAPALL",92);
            nowa=true;
            p1=0;
        }
        #endregion
        /// <summary>
        /// Defines six row styles, p00 to p05, with eight column definitions each: p01 carries the
        /// captions, p03 the position rows, p04 the committee and signature lines and p05 the title
        /// lines.
        /// </summary>
        public override void Init()
        {
            #region Redefinition
            Rtf("p00","4X",Fonts.Arial8,Alignment.right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","15X",Fonts.Arial8,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","32X",Fonts.Arial8,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","8X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","5X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","4X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","7X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","25X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","4X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","15X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","32X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","8X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","5X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","4X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","7X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","25X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","4X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","15X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","32X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","8X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","5X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","4X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","7X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p02","25X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","4X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","14X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","31Z",Fonts.Arial9,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","8X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","5X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","4X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","7X",Fonts.Arial9,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","25X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p04","5X",Fonts.Arial10,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p04","13X",Fonts.Arial10,Alignment.right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p04","7X",Fonts.Arial10,Alignment.right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p04","13X",Fonts.Arial10,Alignment.right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p04","12X",Fonts.Arial10,Alignment.right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p04","4X",Fonts.Arial10,Alignment.right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p04","28Y",Fonts.Arial10,Alignment.right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p04","6X",Fonts.Arial10,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p05","5X",Fonts.Arial10,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p05","13X",Fonts.Arial10,Alignment.right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p05","7X",Fonts.Arial10Bold,Alignment.center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p05","13X",Fonts.Arial10Bold,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
    		Rtf("p05","12X",Fonts.Arial10,Alignment.right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p05","4X",Fonts.Arial10,Alignment.right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p05","28Y",Fonts.Arial10,Alignment.right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p05","6X",Fonts.Arial10,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            #endregion
            // Styles p00, p04 and p05 get false for the separator before the first column; p01 to
            // p03 are not set here.
            SeparatorBeforeFirstColumn("p00",false);
            SeparatorBeforeFirstColumn("p04",false);
            SeparatorBeforeFirstColumn("p05",false);
            #region Formats
            // Row format and top and bottom borders are set for p01 to p04 only; p00 and p05 get
            // none here.
            FormatRow("p01",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p01",0,8,0,3,KnownColor.Black);
            BottomBorder("p01",0,8,0,3,0,KnownColor.Black);
            FormatRow("p02",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p02",0,8,0,3,KnownColor.Black);
            BottomBorder("p02",0,8,0,3,0,KnownColor.Black);
            FormatRow("p03",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p03",0,8,0,3,KnownColor.Black);
            BottomBorder("p03",0,8,0,3,0,KnownColor.Black);
            FormatRow("p04",0,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
            TopBorder("p04",0,8,0,4,KnownColor.Black);
            BottomBorder("p04",0,8,0,4,0,KnownColor.Black);
            #endregion
        }
    }
}
