using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
	public partial class BUDZETZAD02: ReportBase
    {
        public void A06()
        {
            if (b_analplan && n0 == 6) //если планы и 6 класс
            {
                a_keyT = t3[8]; kw_nar = t3[4]; A30();
            }
            if (b_analwyk && n0 == 6)  //если 6ой класс
            {
                a_keyT = t3[8]; kw_mc = t3[2]; A20();
            }
            DruY("p02", t3[13], t3[14], t3[4], t3[2], t3[6], t3[4] - t3[6]);
            // A zero t3[4] prints no percentage, which avoids dividing by zero.
            if (b_proczaaw)      //если%  выведен 
            {   if (t3[4] != 0m)    
                { proc = Round((t3[6] / t3[4]) * 100, 2);//вычислить % выпол 
                   DruP("p05", "", "", "", "", "", ToString(proc) + " %");//вывести на печать
                }
            }
            lp_3 = 0;
            // The first line copies t3 into the subtotal t2, so t2 needs no prior clearing; later
            // lines add to it.
            if (lp_2 == 0)
            { t2 = TablCopy(t3); } //скопировать запись
            else          
            { t2 = TablSum(t2, t3);}     //сложить t2 и t3
            lp_2 = lp_2 + 1;
        }
    }
}
