/*
 * Builds two sets of report row templates, under lower-case p and upper-case P names, from the
 * comma-separated column formats, titles and widths held in fields. Each set gets row formatting,
 * borders and per-column fonts, and the two sets differ only in the first FormatRow argument.
 * GetReportV and the orientation from p21 run last.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPrzegl
{
    public partial class BHS22DRU : ReportBase
    {
            public void A89()
        {
          this.c=",";
          this.rtf1="|6####|";
          this.rtf0="|6####|";
          this.TNazAA=this.Tabl("Lp");
          // The column count comes from c_format, and c_tytul and c_lenpola are read at the same
          // indexes.
          this.maxkol=this.SplitCount(this.c_format,this.c);
          for(int t=0; t<this.maxkol;t++)
          {
             this.rtf1=this.rtf1+this.Split(this.c_format,this.c,t)+"|";
             this.TNazAA=this.TablAdd(this.TNazAA,this.Split(this.c_tytul,this.c,t));
             // ToInt reads each width entry, and the placeholder is padded with X to that length.
             this.rtf0=this.rtf0+this.PadRight("4YXX",this.ToInt(this.Split(this.c_lenpola,this.c,t)),"X")+"|";
          }
          this.rtf2=this.Replace(this.Replace(this.rtf0,"4","5"),"6","5");
          this.Rtf("p21",this.rtf2);
          this.Rtf("p00",this.rtf0);
          this.Rtf("p01",this.rtf1);
          this.Rtf("p22",this.rtf2);
          // Adds one for the leading segment's column, so three formats give four columns for the
          // border and font loops.
          this.maxkol=this.maxkol+1;
          this.FormatRow("p21",1,0,0,1,0);
          this.FormatRow("p22",2,0,0,1,0);
          this.TopBorder("p21",0,this.maxkol,1,1);
          this.BottomBorder("p21",0,this.maxkol,1,1);
          this.FormatRow("p01",1,0,0,2,2);
          this.TopBorder("p01",0,this.maxkol,1,4);
          this.BottomBorder("p01",0,this.maxkol,1,2);
          for(int t=0; t<this.maxkol; t++)
          {
             this.FontColumn("p21",t,"Tahoma",10,1);
             this.FontColumn("p01",t,"Tahoma",9,0);
             this.FontColumn("p00",t,"Tahoma",10,0);
          }
          this.Rtf("P21",this.rtf2);
          this.Rtf("P00",this.rtf0);
          this.Rtf("P01",this.rtf1);
          // Recomputes the same count as above.
          this.maxkol=this.SplitCount(this.c_format,this.c)+1;
          this.FormatRow("P21",0,0,0,1,0);
          this.TopBorder("P21",0,this.maxkol,1,1);
          this.BottomBorder("P21",0,this.maxkol,1,1);
          this.FormatRow("P01",0,0,0,2,2);
          this.TopBorder("P01",0,this.maxkol,1,4);
          this.BottomBorder("P01",0,this.maxkol,1,2);
          for(int t=0; t<this.maxkol; t++)
          {
             this.FontColumn("P21",t,"Tahoma",10,1);
             this.FontColumn("P01",t,"Tahoma",9,0);
             this.FontColumn("P00",t,"Tahoma",10,0);
          }
          this.GetReportV();
          this.orientacja=this.SetOrientation("p21");
        }
    }
}
