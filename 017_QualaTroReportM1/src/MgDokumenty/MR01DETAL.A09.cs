/*
 * Prints the MR01DETAL report in as many copies as TKlient[27] gives. The current document id is
 * first saved as a view parameter, and the header is set once. Each pass then sorts and prints the
 * data. The first pass is labelled "ORYGINAŁ" and every later one "KOPIA".
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01DETAL : ReportBase
    {
        public void A09() // Odczyt danych
        {
            VELSAVIK_id=0; pol_str=false;
            if (panelNameMulti=="MR01Multi") // jesteśmy na panelu
                {SaveView (":VELSAVIK_id" , t_velsavik9[0]);} // id bieżącego dokumentu
            else
                if (IsVar("MR01.id")) SaveView (":VELSAVIK_id" , GetVar("MR01.id")); // jeśli wskazano dokument
            A90(); PartAdd(); AlgDruk=44; ColumnHide("p",4); orgkop="ORYGINAŁ";
            Header("MR01DETAL",91);
            // nstr marks the last pass, after which no separator or new page follows; with 3
            // copies, only passes 0 and 1 get one.
            i_kop=TKlient[27]; nstr=i_kop-1;
            for (var k=0; k<i_kop; k++)
                {
                i=k;
                if (b_start>0 && i==0) {NowaStrona(); PartAdd(true);}
                A81();
                TOrder=Tabl(7); TKumul=Tabl(0); SqlSorti("t",TOrder,TKumul);
                A83();
                if (i!=nstr)
                    {orgkop="KOPIA"; poz_y=GetPosY();
                    if (poz_y<147 && TKlient[38]=="O")
                        {Draw("STR","- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -","Arial",12,2,0,0,0,5,145,0);
                        // Moves down by 152 minus poz_y (for example 52 from 100), so the next
                        // copy starts below the dashed line.
                        LineMove(1,-poz_y+147+5);
                        pol_str=true;A91();}
                    else
                        {pol_str=false;raport_dy=0;NowaStrona();PartAdd();}
                    }   
                }
            FormatDot("p03|p04",3,-2);
            }
        }
}
