/*
 * Prints staff cards from the kraty.kr_pracownicy rows picked in grid PRS02, or from the current
 * record if none are picked. A00 sets the starting state and calls A90, which runs the queries.
 * A01 then draws one 70x100 card per row of t, with the logo, the two name parts and a barcode of
 * login and haslo.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    public class PRS02DRU : ReportBase
    {
        #region --- Parameters ---
        #endregion
        #region --- Variables  ---
        #endregion
        #region --- Functions  ---
        public void A90()
        {
            SqlSetCommand(@" SELECT nazwa_linia_1,nazwa_linia_2,kodpo||'-'||poczta||', '||ulica||' '||numer, telefon, miejscowosc from iksys.nf_cnf order by id desc limit 1  ");
            SqlOpenQuery(0);
            // TFirma keeps the newest nf_cnf row, since the query orders by id descending and
            // takes one row.
            TFirma = ReadSelect(0);
            s1 = @"SELECT split_part(nazwisko_imie,' ',1),
            			  split_part(nazwisko_imie,' ',2),
            			  login,
            			  haslo
            	  FROM kraty.kr_pracownicy l
            	  WHERE l.id in ("+ToString(st)+@")
            	  ORDER BY nr_ewidencyjny";
            SqlSetCommand(s1);

            SqlOpenQuery(0);
        }
        public void A00()
        {
            TPath = GetPath(0);
            EmfToSpoolStream(TPath + "kraty_logo.jpg", "LogoEMF");
            // st holds the selected row ids, which A90 puts into its IN list, so it must be set
            // before A90 runs.
            st = GridSelRow("PRS02");
            if (IsEmpty(st))
            {
                T = ReadField(new string[]{"id"});
                st = ToString(T[0]);
            }
            i = 0;

            x = 20;
            y = 20;
            raport = "BPRS02DRU";

            A90();

            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti(@"t",TOrder,TKumul);
        }
        public void A01()
        {
            // Odd i puts the card at x=20 and even i at x=120. After each even card y grows by
            // 150, and after every fourth the page breaks. So i=1..4 give (20,20), (120,20),
            // (20,170), (120,170).
            i = i + 1;
            if (Mod(i, 2) == 0)
            {
                x = x + 100;
            }
            else
            {
                x = 20;
            }
            x1 = x;
            y1 = y;
            Draw("REC",x1,y1,70,100,0,0,0,1);
            x1 = x1 + 5;
            y1 = y1 + 5;
            Draw("EMF",x1,y1,30,18,"LogoEMF");
            y1 = y1 + 35;
            // Centres the text on the 70-wide card: it starts half the text width left of x+35.
            x1 = x + (35d - ToInt(LengthText(t[1],"Verdana", 11, 1) / 2d));
            Draw("STR",t[1],"Verdana",11,1,0,0,0,x1,y1,0);
            y1 = y1+10;

            x1 = x + (35d - ToInt(LengthText(t[0],"Verdana", 11, 1) / 2d));
            Draw("STR",t[0],"Verdana",11,1,0,0,0,x1,y1,0);
            y1 = y1+25;

            // The barcode value joins t[2] and t[3] with '$'.
            Draw("BAR","0039",t[2]+"$"+t[3],x+10,y1+5,50,16);
            // Paints a white strip over the lower part of the barcode area.
            Draw("BOX",x+10,y1+18,50,3,255,255,255);

            x1 = x + (35d - ToInt(LengthText(t[2]+"   "+t[3],"Verdana", 11, 1) / 2d));
            if (Mod(i, 2) == 0)
            {
                y = y + 150;
            }
            if (Mod(i, 4) == 0)
            {
                NowaStrona();
                x = 20;
                y = 20;
            }
        }
        #endregion
        #region --- Events  ---
        public override void Init()
        {
        }
        #endregion
    }
}
