/*
 * Looks up one st_stewi row by the id in field id_st_stewi and draws its values beside captions.
 * A00 sets open_panel_tr01 before drawing, and A13 refreshes grid TP02 for combo CBRODZST only
 * while that flag is clear, then always clears it.
 */
namespace QualaTro.Algor.S1.AvSrodki
{
	using System.Data.SqlClient;
	using System.Windows.Forms;
    using System.Net.Mail;
    using System.Drawing.Printing;
	using QualaTro.Algor;
	public class TP02 : AlgorBase
	{
        public void A00()
        {
            // Makes the next A13 call skip its grid refresh.
            open_panel_tr01 = true; ;
            A03();
        }

        public void A03()
        {
            R = ReadField("id_st_stewi");
            // An empty id means nothing is queried or drawn.
            if (!IsEmpty(R[0]))
            {
                // Left joins with coalesce yield four strings even when the kind or code links are
                // missing.
                s1 = @" select coalesce(nrinw,''),
                               coalesce(s.nazwa,''),
                               coalesce(r.kods,''),
                               coalesce(k.kods,'') 
                        from st_stewi s
            		    left join st_rodzs r on r.id=s.id_st_rodzs
            		    left join st_kst k on k.id=s.id_st_kst 
                        where s.id=:_id"; ;
                this.SqlSetCommand(s1);
                this.SqlAddParameter("_id", this.R[0]);
                SqlOpenQuery();
                VELSAVIK=ReadSelect();
                font = Tabl("Verdana", 12, 0);
                font1 = Tabl("Courier New", 11, 0);
                font2 = Tabl("Verdana", 10, 0);
                font3 = Tabl("Verdana", 10, 1);
                color = "0;0;0";
                color1 = "0;0;139";
                color2 = "120;28;16";
                colorgr = "0;128;0";
                colored = "240;0;0";   
                // Captions sit at x 380 and values at x 500, in rows 20 apart from y 40 to 100.
                DrawString("Nr inw.:","font1",color1, 380,40);
                DrawString("Nazwa:","font1",color1,380,60);  
                DrawString("Rodzaj:","font1",color1,380,80);  
                DrawString("KŚT:","font1",color1,380,100);     
                DrawString(VELSAVIK[0],"font1",color,500,40);    
                DrawString(VELSAVIK[1],"font1",color,500,60);    
                DrawString(VELSAVIK[2],"font1",color,500,80);    
                DrawString(VELSAVIK[3],"font1",color,500,100);
            }
        }

        public void A13()
        {
            if (open_panel_tr01==false && Combo=="CBRODZST")
            {
                GridRefresh("TP02");
            }
            // Clearing it here means only the first A13 call after A00 is suppressed.
            open_panel_tr01 = false;
        } 

	}
}
