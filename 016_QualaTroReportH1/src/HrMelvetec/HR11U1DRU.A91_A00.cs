/*
 * Prints the heading of an employment contract report. A00 sets defaults for the stamp choice and
 * il_mc, names the report, calls A90 and Header with 91, then sorts using empty tables. A91 asks
 * whether to print the company name or a stamp, then draws the header and a centred title.
 */
using System.Drawing.Imaging;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrMelvetec
{
    /// <summary>
    /// HR11U1DRU
    /// </summary>	  
    public partial class HR11U1DRU : ReportBase
    {
        /// <summary>
        /// A91
        /// </summary>
        public void A91()
        {
            pieczec = "N";
            // The user's answer replaces the default "N"; "Cancel" or an empty answer stops before
            // anything is drawn.
            pieczec = MyInputBox("TextBox", "Drukować nazwę firmy (N) czy pieczęć (P)?", pieczec, "");
            if (pieczec=="Cancel" || IsEmpty(pieczec))
            {
                return;
            }
            raport_data = false;
            raport_regon = true;


            // Any answer other than "N" selects variant 1 of the header algorithm.
            if (pieczec=="N")
            {
                RunAlgor("NAGLOWEKKADR", 0);
            }
            else
            {
                RunAlgor("NAGLOWEKKADR", 1);
            }


            opis = "Umowa o pracę";
            // Centres the title on 105 by subtracting half its measured width; a width of 60 gives
            // x = 75.
            x = 105d - ToInt(LengthText(opis, "Verdana", 13, 1) / 2d);
            Draw("STR", opis, "Verdana", 13, 1, 0, 0, 0, x, 45, 0);
                
            
        
        }

        /// <summary>
        /// A00
        /// </summary>
        public void A00()
        {
            pieczec = IsVarNoEmpty("pieczec") ? pieczec : false;
            if (!IsVarNoEmpty("il_mc"))
            {
                // Only when il_mc has no value does the firm decide it: "ZUP" gets 4, any other
                // firm gets 3.
                if (idfirm=="ZUP")
                {
                    il_mc = 4;
                }
                else
                {
                    il_mc = 3;
                }
            }
            else
            {
                il_mc = IsVarNoEmpty("il_mc") ? il_mc : "";
            }
            raport = "HR11U1DRU";
            A90();
            Header(raport, 91);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
                
            
            
        }
    }
    
}
