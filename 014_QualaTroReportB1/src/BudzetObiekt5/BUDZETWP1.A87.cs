/*
 * Loads report layout settings from a single database function call and turns them into the state
 * the rest of the report relies on: column lists for grouping, ordering and sums, header texts,
 * and row templates. The first result row is read by position, and its pipe-separated lists are
 * rewritten as comma-separated ones. When only sums are shown, unused header labels are trimmed.
 * The row templates then get their formats, borders and fonts before GetReportV is called twice.
 * It reads i_sort1 to i_sort5, wersja, onlysum and b_plan, so those must be set before the call.
 */
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5
{
    public partial class BUDZETWP1 : ReportBase
    {
        public void A87()
    {
            string sql;
            
            // The function takes the version and five sort keys, each cast to integer, and returns
            // one row whose columns 0 to 12 are read below by index.
            sql= " select public.wpx_budzet_wp01_par(:_wersja::integer,:i_sort1::integer,:i_sort2::integer,:i_sort3::integer,:i_sort4::integer,:i_sort5::integer) ";
            
            SqlSetCommand(sql,0);
            SqlAddParameter("i_sort1",i_sort1);
            SqlAddParameter("i_sort2",i_sort2);
            SqlAddParameter("i_sort3",i_sort3);
            SqlAddParameter("i_sort4",i_sort4);
            SqlAddParameter("i_sort5",i_sort5);
            SqlAddParameter("_wersja",wersja);
            
            SqlOpenQuery(1);
            dynamic wiersz=ReadSelect(1)[0];
            sub_kum=wiersz[0];

            // sub_kum goes through ReplaceA before pipes become commas, so "a|b" ends as "a,b";
            // the Contains checks below test this converted text.
            sub_kum=ReplaceA(sub_kum);
            sub_kum=Replace(sub_kum,"|",",");
            cord=wiersz[1];
            cord=Replace(cord,"|",",");
            sord=wiersz[2];
            sord=Replace(sord,"|",",");
            ckum=wiersz[3];
            ckum=Replace(ckum,"|",",");
            dkum=wiersz[4];
            dkum=Replace(dkum,"|",",");
            ksub=wiersz[5];
            // ksub keeps its raw value and only gsub gets the converted form, where a double pipe
            // becomes a comma, so "x||y" becomes "x,y".
            gsub=Replace(ksub,"||",",");
            suby=wiersz[6];
            suby=ReplaceA(suby);
            suby=Replace(suby,"|",",");
            rtf1=wiersz[7];
            rtf2=wiersz[8];
            rtf3=wiersz[9];
            nag1=wiersz[10];
            nag2=wiersz[11];
            nag3=wiersz[12];
            // When only sums are printed, the label of each dimension whose column name is absent
            // from sub_kum is removed from nag1.
            if (onlysum)
                {
                    if (!Contains(sub_kum,"finan")){nag1=Replace(nag1,"Fin.","");}
                    if (!Contains(sub_kum,"parag")){nag1=Replace(nag1,"Par.§","");}
                    if (!Contains(sub_kum,"proj")){nag1=Replace(nag1,"Proj.","");}
                    if (!Contains(sub_kum,"zadanie")){nag1=Replace(nag1,"Zadanie","");}
                    
                    if (!Contains(sub_kum,"kosz3")){nag1=Replace(nag1,"K-3","");}
                    if (!Contains(sub_kum,"kosz5")){nag1=Replace(nag1,"K-5","");}
                    
                    if (!Contains(sub_kum,"oddz")){nag1=Replace(nag1,"O","");}
                    if (!Contains(sub_kum,"zlew")){nag1=Replace(nag1,"Zl","");}
                    if (!Contains(sub_kum,"nwod")){nag1=Replace(nag1,"NW","");}
                    if (!Contains(sub_kum,"temat")){nag1=Replace(nag1,"Temat","");}
                }
            // Tsuby holds every column in suby, while Tsuby2 holds them without the listed ones.
            // Each pattern includes its leading comma, so it only matches a column that is not
            // first in the list.
            Tsuby=SplitToTabl(suby);
            suby2=suby;
            suby2=Replace(suby2,",n_kw_p","");
            suby2=Replace(suby2,",m_kw_w","");
            suby2=Replace(suby2,",n_kw_w","");
            suby2=Replace(suby2,",n_kw_s","");
            suby2=Replace(suby2,",null as c_null","");
            Tsuby2=SplitToTabl(suby2);

            if (b_plan) 
            {
                // With b_plan set, the Q placeholder in rtf1 is widened to a long run of X
                // characters.
                rtf1=Replace(rtf1,"Q","XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
            }
            
            TNag1=SplitToTabl(nag1,"|");
            TNag2=SplitToTabl(nag2,"|");
            TNag3=SplitToTabl(nag3,"|");
            // maxkol counts the pipe-separated fields of nag1 after any trimming above, and sets
            // how many columns the border and font steps cover.
            maxkol=SplitCount(nag1,"|");
            // Templates p21 to p23 and p00 share rtf1, while p01 to p04 and p10 share rtf2. p00
            // gets fonts below but no FormatRow or borders.
            Rtf("p21",rtf1);
            Rtf("p22",rtf1);
            Rtf("p23",rtf1);
            Rtf("p00",rtf1);
            Rtf("p01",rtf2);
            Rtf("p02",rtf2);
            Rtf("p03",rtf2);
            Rtf("p04",rtf2);
            Rtf("p10",rtf2);
            
            FormatRow("p21",2,0,0,2,2);
            FormatRow("p22",0,0,0,0,0);
            FormatRow("p23",1,0,0,2,2);
            FormatRow("p01",1,0,0,1,2);
            FormatRow("p02",1,0,0,2,2);
            FormatRow("p03",1,0,0,3,3);
            FormatRow("p04",1,0,0,4,4);
            FormatRow("p10",0,0,0,0,0);
        
            TopBorder("p21",0,maxkol,1,1);
            BottomBorder("p21",0,maxkol,1,2);

            TopBorder("p22",0,maxkol,1,1);
            BottomBorder("p22",0,maxkol,1,2);

            TopBorder("p23",0,maxkol,1,1);
            BottomBorder("p23",0,maxkol,1,2);

            TopBorder("p01",0,maxkol,1,1);
            BottomBorder("p01",0,maxkol,1,2);

            // For p02 to p04, the third border argument is 2 and the fourth matches the level
            // those rows were given in FormatRow.
            TopBorder("p02",0,maxkol,2,2);
            BottomBorder("p02",0,maxkol,2,2);

            TopBorder("p03",0,maxkol,2,3);
            BottomBorder("p03",0,maxkol,2,3);

            TopBorder("p04",0,maxkol,2,4);
            BottomBorder("p04",0,maxkol,2,4);

            TopBorder("p10",0,maxkol,1,1);
            BottomBorder("p10",0,maxkol,1,1);

            // Each column gets Arial 8 in every template except p10, which uses size 7. p02 to p04
            // pass 1 as the last argument where the rest pass 0.
            for (int i=0 ; i<maxkol ; i++)
            {
                FontColumn("p21",i,"Arial",8,0);
                FontColumn("p22",i,"Arial",8,0);
                FontColumn("p23",i,"Arial",8,0);
                FontColumn("p00",i,"Arial",8,0);
                FontColumn("p01",i,"Arial",8,0);
                FontColumn("p02",i,"Arial",8,1);
                FontColumn("p03",i,"Arial",8,1);
                FontColumn("p04",i,"Arial",8,1);
                FontColumn("p10",i,"Arial",7,0);
            }

            // GetReportV runs once before and once after the left alignment of g9 in p13 and f10
            // in p12.
            GetReportV();
            
            ColumnLeft("g9","p13");
            ColumnLeft("f10","p12");
            
            GetReportV();

    }

        


        
    }
    
    
}
