/*
 * A21 draws spaces at each TKont grid position, then replaces TKont from mag and ind; A22 appends
 * instead. Both set op, then call A50 before and A60 after.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgMp05
{
  public partial class MP05X : AlgorBase
  {
    public void A21()
      {
      x=0; y=0; i=0; n=0;
      foreach (dynamic a in TKont)
        {
        // Four rows per column, 20 apart; the fifth entry moves 160 right and back to y=20.
        n=n+1; y=y+20; i=i+1;if(i>4){x=x+160;y=20;i=1;};
        DrawString(" ","font2",color5,50+x,460+y);
        DrawString(" ","font2",color5,80+x,460+y); 
        };
      op=0;
      A50();
      TKont=Tabl("+"+mag+"/"+ind);
      A60();
      } 
    public void A22()
      {
      op=1;
      A50();
      TKont=TablAdd(TKont,"+"+mag+"/"+ind);
      A60();
      } 
    }
    
}
