/*
 * Lays out the page header of an interest-note report from one note record. A91 loads the note and
 * its contractor by the id in t[1], draws the company block, page number and original/copy marks,
 * then runs algorithm 92. On the first page (licz_str equal to 1) it adds the recipient address,
 * the note number, an RTF text section keyed by the note's opis_alg and the table column captions.
 * Later pages get the same recipient and caption lines but no RTF section. It then increments
 * licz_str, so each call handles one page and calls must come in page order.
 */
using System.Linq;

using QualaTro.Algor;

namespace QualaTro.Report.F1.LorneTo
{
    public partial class BFR04DRU2 : ReportBase
    {
        public void A91()
        {
            // The left joins keep the note row even when it has no contact person or contractor,
            // leaving the contractor columns null. Coalesce falls back to poczta when miejsce is
            // null.
            s5 = @"
            	select
            		kontr.nazwa1,
            		kontr.nazwa2,
            		nazwa3 as nazwa3,
            		kontr.kod,
            		coalesce(miejsce,poczta) as miejsce,
            		kontr.ulica,
            		kontr.nr_kontr,
            		nota.numer,
            		nota.id,
            		nota.opis_alg
            	from ks_notaods nota
            	left join kontr_perso kont on nota.id_kontr_perso=kont.id
            	left join kontr kontr on kont.id_kontr=kontr.id
            	where nota.id=:id ;
            	";
            SqlSetCommand(s5);
            SqlAddParameter("id", t[1]);
            SqlOpenQuery(4);
            // Kontr holds one row in select order, so Kontr[0] is nazwa1 through Kontr[9]
            // opis_alg; the indexes below depend on that column order.
            Kontr = (object[])ReadSelect(4);
            sciezka = TPath[0] + "NOTAODSETKOWA.RTF";

            Draw(new object[]{"STR",TFirma[0],
                "Verdana",10,1,0,0,0,10,5,0});


            Draw(new object[]{"STR",TFirma[1],
                "Verdana",10,1,0,0,0,10,9,0});
            Draw(new object[]{"STR",TFirma[2],
                "Verdana",10,0,0,0,0,10,13,0});
            Draw(new object[]{"STR",TFirma[3] + " " + TFirma[4],
                "Verdana",10,0,0,0,0,10,17,0});
            Draw(new object[]{"STR",TFirma[5],
                "Verdana",10,0,0,0,0,10,21,0});
            Draw(new object[]{"STR",TFirma[8],
                "Verdana",10,0,0,0,0,200,5,0,1});
            Draw(new object[]{"STR",TFirma[9],
                "Verdana",10,0,0,0,0,200,9,0,1});


            Draw(new object[]{"NRS" ,"Strona + | Strona +/ *",
                "Verdana",12,0,0,0,0,167,12,0});

            Draw(new object[]{"ORG" ,"Oryginał|Kopia",
                "Verdana",10,1,0,0,255,170,20,0});


            RunAlgor(raport,92);
            // licz_str counts the pages drawn by earlier calls, so only the first call takes this
            // branch.
            if(licz_str == 1)
            {
                Draw(new object[]{"STR",Kontr[0],
                    "Verdana",13,0,0,0,0,106,30,0});
                Draw(new object[]{"STR",Kontr[1],
                    "Verdana",13,0,0,0,0,106,34,0});
                // With an empty second name line, h of 4 moves the postal-code/town and street
                // lines from 38 and 42 up to 34 and 38, so the address leaves no blank gap.
                if(IsEmpty(Kontr[1]))
                {
                    h=4;
                }else
                {
                    h=0;
                }
                Draw(new object[]{"STR",Kontr[3] + " " + Kontr[4],
                    "Verdana",13,0,0,0,0,106,38-h,0});
                Draw(new object[]{"STR",Kontr[5],
                    "Verdana",13,0,0,0,0,106,42-h,0});
                Draw(new object[]{"STR","Nr klienta" ,
                    "Verdana",11,0,0,0,128,20,30,0});
                Draw(new object[]{"STR",Kontr[6],
                    "Verdana",11,0,0,0,128,44,30,0});
                Draw(new object[]{"STR","Nota odsetkowa" ,
                    "Verdana",14,0,0,0,128,80,60,0});
                Draw(new object[]{"STR",Kontr[7],
                    "Verdana",14,0,0,0,128,122,60,0});
                LineMove(1,60);
                // The section name built here, RTF1 plus the note's opis_alg, must match the name
                // in the RTF Draw below. The two ## markers carry the same suffix.
                RtfToSpoolStream(sciezka,"RTF1" + ToString(Kontr[9]),"##NOTAODSETKOWA1" + ToString(Kontr[9]),
                                 "##NOTAODSETKOWA2" + ToString(Kontr[9]));
                Draw(new object[]{"RTF",10,0,180,0,"RTF1" + ToString(Kontr[9])," "," ",0,0});

                DruP(new string[] {"p01","","Numer","Data","Termin","Data","Kwota","Dni","Kwota"});
                DruP(new string[] {"p02","","faktury","faktury","pałatności","zapłaty","zapłaty","zwł","odsetek"});


            }else
            {
                // Unlike the first page, the two name lines here use Arial.
                Draw(new object[]{"STR",Kontr[0],
                    "Arial",13,0,0,0,0,106,30,0});
                Draw(new object[]{"STR",Kontr[1],
                    "Arial",13,0,0,0,0,106,34,0});
                if(IsEmpty(Kontr[1]))
                {
                    h=4;
                }else
                {
                    h=0;
                }
                Draw(new object[]{"STR",Kontr[3] + " " + Kontr[4],
                    "Verdana",13,0,0,0,0,106,38-h,0});
                Draw(new object[]{"STR",Kontr[5],
                    "Verdana",13,0,0,0,0,106,42-h,0});
                Draw(new object[]{"STR","Nr klienta" ,
                    "Verdana",11,0,0,0,128,20,30,0});
                Draw(new object[]{"STR",Kontr[6],
                    "Verdana",11,0,0,0,128,44,30,0});
                Draw(new object[]{"STR","Nota odsetkowa" ,
                    "Verdana",14,0,0,0,128,80,60,0});
                Draw(new object[]{"STR",Kontr[7],
                    "Verdana",14,0,0,0,128,122,60,0});
                // This branch moves by 70 rather than 60 and draws no RTF section, but repeats the
                // recipient block and column captions.
                LineMove(1,70);

                DruP(new string[] {"p01","","Numer","Data","Termin","Data","Kwota","Dni","Kwota"});
                DruP(new string[] {"p02","","faktury","faktury","pałatności","zapłaty","zapłaty","zwł","odsetek"});

            }
            // Incrementing after drawing sends every later call to the else branch.
            licz_str = licz_str + 1;

        }
    }
}
