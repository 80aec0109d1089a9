/*
 * Builds the employment-history panel "HR01D1A" for the person whose id is read from panel HR01.
 * It does this by querying kadry.przebieg_pracy_zawodowej and drawing each returned row as a line
 * of numbers. When IdFirm() returns "USZ", it also looks up the person's latest contract and draws
 * a seniority text for it. Otherwise it draws today's date as the calculation date. All SQL calls
 * share one command and parameter state, so each query sets its command before adding parameters.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Algor.P1.AvKadry
{
	public partial class HR01D1A : QualaTro.Algor.AlgorBase
	{
		public void A33()
		{
			x=20;
			
			idf=IdFirm();
			font=Tabl("Verdana",12,0);
			font1=Tabl("Verdana",10,0);
			font2=Tabl("Verdana",10,0);
			color="0;0;0";
			color1="128;48;16";
			color2="48;128;16";
			
			// With x=20, y is 155, so the first row sits at 35+155=190.
			y=135+x;
			Z=ReadFieldPanel("HR01","id");
			maska="####### ### ##0.;-####### ### ##0.;0.";
			s1=@"  select * from
            		 kadry.przebieg_pracy_zawodowej(:_id:: bigint,null::date)
            		 x (nazwa text,p_lata int,p_mc int,p_dni int,
            			b_lata int,b_mc int,b_dni int,
            			r_lata int,r_mc int,r_dni int,
            			data_nabycia date,wyksztalcenie integer,wyksztalcenie_opis text
            		)
            		";
			SqlSetCommand(s1);
			
			SqlAddParameterT<long>("_id",Z[0]);
			
			
			SqlOpenQuery(7);
			// z is the vertical offset of the current row and grows by 15 per row, giving rows at
			// 190, 205, 220 and so on.
			z=0;
			dynamic T;
			while(SqlRead(7,out T))
			{
				
				// z is 15 on the second row and 45 on the fourth, so those two rows are drawn in
				// black and the rest in brown.
				if(z==15 || z==45)
				{
					color1="0;0;0";
					font2=Tabl("Verdana",10,1);
				}
				else
				{
					color1="128;48;16";
					font2=Tabl("Verdana",10,1);
				}
				// Columns 1–9 (years, months and days of the three groups in the query's column
				// list) go to fixed x positions; column 0, the name, is not drawn.
				DrawStringPanel("HR01D1A",Format(T[1],maska),"font2",color1,220,35+y+z,1,0);
				DrawStringPanel("HR01D1A",Format(T[2],maska),"font2",color1,300,35+y+z,1,0);
				DrawStringPanel("HR01D1A",Format(T[3],maska),"font2",color1,350,35+y+z,1,0);
				DrawStringPanel("HR01D1A",Format(T[4],maska),"font2",color1,440,35+y+z,1,0);
				DrawStringPanel("HR01D1A",Format(T[5],maska),"font2",color1,520,35+y+z,1,0);
				DrawStringPanel("HR01D1A",Format(T[6],maska),"font2",color1,570,35+y+z,1,0);
				DrawStringPanel("HR01D1A",Format(T[7],maska),"font2",color1,690,35+y+z,1,0);
				DrawStringPanel("HR01D1A",Format(T[8],maska),"font2",color1,770,35+y+z,1,0);
				DrawStringPanel("HR01D1A",Format(T[9],maska),"font2",color1,820,35+y+z,1,0);
				z=z+15;
			}
			
			if(idf=="USZ")
			{
				string rodzaj="Brak umowy";
				// Picks the person's most recent contract by start date.
				SqlSetCommand(" SELECT id FROM ka_umowy WHERE id_ka_perso=:ddd ORDER BY d_start DESC LIMIT 1");
				SqlAddParameterT<long>("ddd",Z[0]);
				SqlOpenQuery(2);
				TU=ReadSelect(2);
				
				// With no contract found, the label keeps the text "Brak umowy".
				if(IsSelect)
				{
					s1=@"select 'Data nabycia '||round(t[4]::numeric,0)||' lat stażu: '||to_char(t[3]::date,'DD.mm.YYYY')
            				from (
            					select place.staz_lata_usz(:_idp::bigint, 5::smallint, :rokKal::smallint, :mcKal::smallint, :_idu::bigint) as t) d
            				";
					SqlSetCommand(s1);
					SqlAddParameterT<long>("_idp",Z[0]);
					SqlAddParameterT<long>("_idu",TU[0]);
					
					SqlOpenQuery(0);
					TS=ReadSelect(0);
					rodzaj=TS[0];
				}
				
				DrawStringPanel("HR01D1A",rodzaj,"font2",color1,430,140,0,0);
			}
			else
			{
				dat=Now();
				dd=Format(dat,"yyyy-MM-dd");

				DrawStringPanel("HR01D1A","Zatrudnienie wyliczone na dzień " + dd,"font2",color1,430,140,0,0);
			}
			
			// Redraws the panel once every string has been placed.
			RefreshPcBox("HR01D1A");
		}
	}
}
