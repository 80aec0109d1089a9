/*
 * Draws a payout summary panel for the current record from three queries: the totals of the payout
 * list entry, the contract's social insurance flags and insurance code, and any seizure on the
 * person with no end date. The three ids read from the current record feed the query parameters.
 * Each query follows the same sequence: SqlSetCommand, SqlAddParameterT, SqlOpenQuery(n),
 * ReadSelect(n), then IsSelect chooses between drawing the values and drawing zeros or blanks at
 * the same coordinates. Static labels are drawn after the values, and RefreshPictureBox shows the
 * result.
 */
namespace QualaTro.Algor.P1.GalroNix
{
    public partial class PN05S : AlgorBase
	{

		public void A03()
		{
		/**************************************************************
		**  Formatka: PN05S - skrot wyplaty.                        **
		**  Funkcja: A03                                            **
		***************************************************************/
			RefreshCounters();

			// The indices of T follow the argument order: T[0] keys the totals query, T[1] the
			// contract query and T[2] the seizure query.
			T = ReadField2("id","id_ka_umowa","id_ka_perso","id_pl_listy");

			// Both fonts use the monospaced Courier New, so the space-padded labels below keep
			// equal widths. Later calls select them by the names "font1" and "font2".
			font1 = Tabl("Courier New",10,0);
			font2 = Tabl("Courier New",10,1);

			color  = "0;0;0";
			color1 = "0;0;50";
			color2 = "255;0;0";
			// Three semicolon-separated sections format positive, negative and zero amounts, so a
			// zero prints as "0.00".
			maska  = "####### ### ##0.00;-####### ### ##0.00;0.00";

			//------------------------------------------------
			// suma brutto umowa
			//------------------------------------------------
			s1=@"
            	SELECT
            			coalesce(p_razem,0),
            			coalesce(p_kasa,0),
            			coalesce(p_ror1,0)+coalesce(p_ror2,0),
            			(SELECT coalesce(potr1,0)+coalesce(potr2,0)+coalesce(potr3,0)+coalesce(potr4,0)+coalesce(potr5,0)
            			        +coalesce(potr6,0)+coalesce(potr7,0)+coalesce(potr8,0)+coalesce(potr9,0)+coalesce(potr10,0) FROM pl_bpeditb WHERE id = :id_l)
            		FROM v_bparch_kat
            		WHERE id_pl_bpeditb = :id_l
            	   ";

			// The fourth column adds ten deduction columns, each coalesced, so a null counts as
			// zero. The third column adds both ROR amounts: for example, p_ror1 = 100 with p_ror2
			// null gives 100.
			SqlSetCommand(s1);
			SqlAddParameterT<long>("id_l",T[0]);
			SqlOpenQuery(0);
				TSum = ReadSelect(0);

				if(IsSelect)
				{
					DrawString(Format(TSum[0],maska),"font2",color,180,80,1);
					DrawString(Format(TSum[3],maska),"font2",color,180,100,1);
					DrawString(Format(TSum[2],maska),"font2",color,180,120,1);
					// The last line under "Kasa:" shows the cash column TSum[1]; "Potrącenia:" at
					// y=100 shows the payout's deductions TSum[3].
					DrawString(Format(TSum[1],maska),"font2",color,180,140,1);
				}else{
					// With no row, zeros are drawn in the same slots so the panel still shows four
					// formatted amounts.
					DrawString(Format(0,maska),"font2",color,180,80,1);
					DrawString(Format(0,maska),"font2",color,180,100,1);
					DrawString(Format(0,maska),"font2",color,180,120,1);
					DrawString(Format(0,maska),"font2",color,180,140,1);
				}

			// Nulls fall back to false, 0 or 'Brak'. The left join keeps the contract row even
			// when it has no insurance code.
			s2=@" SELECT coalesce(emer_p,false), coalesce(emer_z,false), coalesce(rent_p,false),
            		coalesce(rent_z,false), coalesce(chor_p,false), coalesce(wypadz,false),
             		coalesce(zdrow,false),coalesce(fp,false), coalesce(fgsp,false),coalesce(ubezp_z,0),
            		coalesce(zp.kod,'Brak')
            		FROM ka_umowa
            				left join ka_zus_kod_poz zp on zp.id=ka_umowa.id_ka_zus_kod_poz
            		WHERE ka_umowa.id = :id_u
            	   ";

			SqlSetCommand(s2);
			SqlAddParameterT<long>("id_u",T[1]);
			SqlOpenQuery(2);
				TId = ReadSelect(2);

				if(IsSelect)
				{
					p1 = (TId[0] == false) ? "N" : "T";
					p2 = (TId[1] == false) ? "N" : "T";
					p3 = (TId[2] == false) ? "N" : "T";
					p4 = (TId[3] == false) ? "N" : "T";
					p5 = (TId[4] == false) ? "N" : "T";
					p6 = (TId[5] == false) ? "N" : "T";
					p7 = (TId[6] == false) ? "N" : "T";
					p8 = (TId[7] == false) ? "N" : "T";
					p9 = (TId[8] == false) ? "N" : "T";

					// The row at y=80 lines up with "Pracownik:" and the row at y=95 with
					// "Firma:". Sickness and health appear only on the first row, while accident,
					// FP and FGŚP appear only on the second.
					DrawString(p1,"font2",color2,420,80,1);
					DrawString(p2,"font2",color2,420,95,1);
					DrawString(p3,"font2",color2,570,80,1);
					DrawString(p4,"font2",color2,570,95,1);
					DrawString(p5,"font2",color2,720,80,1);
					DrawString(p6,"font2",color2,720,95,1);
					DrawString(p7,"font2",color2,870,80,1);
					DrawString(p8,"font2",color2,795,95,1);
					DrawString(p9,"font2",color2,870,95,1);

					// A zero insurance value draws spaces over the label and value positions
					// instead of leaving them empty.
					if(TId[9] != 0)
					{
						DrawString("Ubezpieczenie:","font1",color2,880,55,1);
						DrawString(ToString(TId[9]),"font2", color1, 930, 55,1);
					}else{
						DrawString(" "           ,"font1",color2,880,55,1);
						DrawString(" "           ,"font2",color1, 930, 55,1);
					}

					// The code, or 'Brak', is drawn beside the "Kod ubezp.:" label at the same y.
					DrawString(TId[10],"font1",color,350,115,1);
				}else{
					DrawString("","font2",color2,420,80,1);
					DrawString("","font2",color2,420,95,1);
					DrawString("","font2",color2,570,80,1);
					DrawString("","font2",color2,570,95,1);
					DrawString("","font2",color2,720,80,1);
					DrawString("","font2",color2,720,95,1);
					DrawString("","font2",color2,870,80,1);
					DrawString("","font2",color2,795,95,1);
					DrawString("","font2",color2,870,95,1);

					DrawString("           ","font2",color1,930,55,1);
					DrawString("           ","font1",color ,350,115,1);
				}

			// Only seizures with a null d_zakon match, and each match returns true.
			SqlSetCommand(@" SELECT true FROM pl_komornik k WHERE k.id_ka_perso=:idd AND d_zakon is null "
			);
			SqlAddParameterT<long>("idd",T[2]);
			SqlOpenQuery(3);
				TKom = ReadSelect(3);

				if(IsSelect)
				{
					if(TKom[0])
						DrawString("Zajęcie komorniczo-sądownicze","font1",color2,940,140,1);
				}
				else
					DrawString("                         ","font1",color2,940,140,1);

			// The line at y=75 separates the header from the rows drawn below it.
			DrawString("Brutto:    " ,"font1",color ,10,80);
			DrawString("Potrącenia:" ,"font1",color ,10,100);
			DrawString("ROR:       " ,"font1",color ,10,120);
			DrawString("Kasa:      " ,"font1",color ,10,140);
			DrawLine(color,1,10,75,940,75);

			DrawString("Pracownik:" ,"font2",color1 ,300,80,1);
			DrawString("Firma:"     ,"font2",color1 ,300,95,1);

			DrawString("Emerytalne:","font1",color ,400,80,1);
			DrawString("Emerytalne:","font1",color ,400,95,1);
			DrawString("Rentowe:"  ,"font1",color ,550,80,1);
			DrawString("Rentowe:"  ,"font1",color ,550,95,1);
			DrawString("Chorobowe:","font1",color ,700,80,1);
			DrawString("Wypadkowe:","font1",color ,700,95,1);
			DrawString("Zdrowotne:","font1",color ,850,80,1);
			DrawString("FP:"       ,"font1",color ,775,95,1);
			DrawString("FGŚP:"     ,"font1",color ,855,95,1);

			DrawString("Kod ubezp.:","font2",color1 , 300,115,1);

			RefreshPictureBox("PN05S");	
		}

	}
}
