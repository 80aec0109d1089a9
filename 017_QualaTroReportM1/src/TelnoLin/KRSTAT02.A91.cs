/*
 * Prints the report's heading block: a timestamp, a shared header routine and a rule line, then a
 * title naming one month or a month range, and two column-heading rows. The period labels for the
 * first row come from a database query, with fixed labels used when it returns nothing. It reads
 * month and year fields set elsewhere in the class.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using System.Drawing.Printing;
using System.Dynamic;
using System.Reflection.Emit;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class KRSTAT02 : QualaTro.Algor.ReportBase
    {
        public void  A91()
        {
//
// ------------ NAGLOWEK  ------------
//
            Draw("STR"
              ,DataNowS("dd.MM.yyyy r., HH:mm:ss"),"Verdana",10,0,0,0,0
              ,280,17,0,1);
            RunAlgor("NAGLOWEKKRA",1);
            Draw("LIN",7,30,287,30,0,0,0,1);
//
// - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
//
            if (mcKala == mcKalb)
            {
               // The month is left-padded to two digits, so 3 becomes "03" in the title.
               mc_a = PadLeft(ToString(mcKala), 2, "0");
               tytul = "Raport produkcji za " + rokKala + "-" + mc_a;
            }
            else
            {
               mc_a = PadLeft(ToString(mcKala), 2, "0");
               mc_b = PadLeft(ToString(mcKalb), 2, "0");
               tytul = "Raport produkcji od " + rokKala + "-" + mc_a 
                + " do " + rokKalb + "-" + mc_b;
            }

            LineMove(1,27);   DruP("p01",tytul); LineMove(1,17);

            // The query returns four labels: the selected period and the year to date, first for
            // the year in rokKala and then for the year before. Months are shown as Roman
            // numerals, and the range form is used only when the two months differ.
            s4 = @"		SELECT
            		case when :_mc_ar=:_mc_br then
            			'MC '||to_char(:_mc_ar,'FMRN')||' '||:_rok_a||' r.'
            			else
            			'MC '||to_char(:_mc_ar,'FMRN')||'-'||to_char(:_mc_br,'FMRN')||' '||:_rok_a||' r.' end,
            		'Narastająco '||:_rok_a||' r.',
            		case when :_mc_ar=:_mc_br then
            			'MC '||to_char(:_mc_ar,'FMRN')||' '||:_rok_a-1||' r.'
            			else
            			'MC '||to_char(:_mc_ar,'FMRN')||'-'||to_char(:_mc_br,'FMRN')||' '||:_rok_a-1||' r.' end,
            		'Narastająco '||:_rok_a-1||' r.'
                   ";
            SqlSetCommand(s4);
            SqlAddParameter(":_mc_ar", mcKala);
            SqlAddParameter(":_rok_a", rokKala);
            SqlAddParameter(":_mc_br", mcKalb);
            SqlOpenQuery(0);
            TR = ReadSelect(0);

            // When the query returns no row, these generic labels keep TR at four entries, so the
            // indexing below still works.
            if (!IsSelect) TR = Tabl("MC","Narastająco","MC","Narastająco");
            DruP("d01","        "
             ,"  ",TR[0],"    "
             ,"  ",TR[1],"    "
             ,"  ",TR[2],"    "
             ,"  ",TR[3]
             ,"    ","  ","Odchylenie mc %"
             ,"  ","  ","Odchylenie rok %"
             ,"  "
             );

            DruP("d02",
            "        ","m2","kg","szt.",
            "m2","kg","szt.",
            "m2","kg","szt.",
            "m2","kg","szt.",
            "m2","               ","kg","m2",
            "                ","kg");
        }
    }
}
