/*
 * Draws a summary panel for one record in a picture box named "PN04S". It reads four ids from the
 * current record, then runs three queries in turn: payout totals, contract insurance flags and
 * code, and open enforcement entries. Each query follows the same sequence: set the command, add
 * its parameter, open it, read one row, then check IsSelect. Values are drawn when a row comes
 * back; otherwise zeros or blanks go in the same positions.
 */
#pragma warning disable 1591

namespace QualaTro.Algor.P1.GalroNix
{
	public partial class PN04S : QualaTro.Algor.AlgorBase
	{
	public void A03()
	{
	base.RefreshCounters();
	// T keeps the requested field order: T[0] is the payout id, T[1] the contract id and T[2] the
	// person id.
	T = (object[])ReadField2("id","id_ka_umowa","id_ka_perso","id_pl_listy");
	font1 = Tabl("Courier New",10,0);
	font2 = Tabl("Courier New",10,1);
	color = "0;0;0";
	color1 = "0;0;50";
	color2 = "255;0;0";
	// The mask has three semicolon-separated sections, laid out for positive, negative and zero
	// values.
	maska = "####### ### ##0.00;-####### ### ##0.00;0.00";
	// coalesce makes every total 0 rather than null, so Format always gets a number; the third
	// column is p_ror1 plus p_ror2 added together, the fourth the payout's deductions potr1-potr10.
	s1 = @"
            	SELECT
            			coalesce(p_razem,0),
            			coalesce(p_kasa,0),
            			coalesce(p_ror1,0)+coalesce(p_ror2,0),
            			(SELECT coalesce(potr1,0)+coalesce(potr2,0)+coalesce(potr3,0)+coalesce(potr4,0)+coalesce(potr5,0)
            			        +coalesce(potr6,0)+coalesce(potr7,0)+coalesce(potr8,0)+coalesce(potr9,0)+coalesce(potr10,0) FROM pl_bpeditb WHERE id = :id_l)
            		FROM v_bparch_kat
            		WHERE id_pl_bpeditb = :id_l
            	   ";
	SqlSetCommand(s1);
	SqlAddParameterT<long>("id_l",T[0]);
	SqlOpenQuery();
	TSum = (object[])ReadSelect();
	if (IsSelect)
	{
	// Drawing order differs from column order: total at y 80, deductions (TSum[3]) at 100, the
	// p_ror sum (TSum[2]) at 120 and p_kasa (TSum[1]) at 140.
	DrawString(Format(TSum[0],maska),"font2",color,180, 80,1);
	DrawString(Format(TSum[3],maska),"font2",color,180,100,1);
	DrawString(Format(TSum[2],maska),"font2",color,180,120,1);
	DrawString(Format(TSum[1],maska),"font2",color,180,140,1);
	}
	else
	{
	DrawString(Format(0,maska),"font2",color,180, 80,1);
	DrawString(Format(0,maska),"font2",color,180,100,1);
	DrawString(Format(0,maska),"font2",color,180,120,1);
	DrawString(Format(0,maska),"font2",color,180,140,1);
	}
	s2= @" SELECT coalesce(emer_p,false), coalesce(emer_z,false), coalesce(rent_p,false),
            		coalesce(rent_z,false), coalesce(chor_p,false), coalesce(wypadz,false),
             		coalesce(zdrow,false),coalesce(fp,false), coalesce(fgsp,false),coalesce(ubezp_z,0),
            		coalesce(zp.kod,'Brak')
            		FROM ka_umowa
       				left join ka_zus_kod_poz zp on zp.id=ka_umowa.id_ka_zus_kod_poz
            		WHERE ka_umowa.id = :id_u
            	   ";
	SqlSetCommand(s2);
	SqlAddParameterT<long>("id_u",T[1]);
	// Slots 2 and 3 are used for the later queries, and each is read back with the same index
	// passed to ReadSelect.
	SqlOpenQuery(2);
	TId = (object[])ReadSelect(2);
	if (IsSelect)
	{
	// The SQL turns null into false, so both null and false show "N". Any other value shows "T".
	p1 = TId[0] == false ? "N" : "T";
	p2 = TId[1] == false ? "N" : "T";
	p3 = TId[2] == false ? "N" : "T";
	p4 = TId[3] == false ? "N" : "T";
	p5 = TId[4] == false ? "N" : "T";
	p6 = TId[5] == false ? "N" : "T";
	p7 = TId[6] == false ? "N" : "T";
	p8 = TId[7] == false ? "N" : "T";
	p9 = TId[8] == false ? "N" : "T";
	DrawString(p1,"font2",color2,420, 80,1);
	DrawString(p2,"font2",color2,420, 95,1);
	DrawString(p3,"font2",color2,570, 80,1);
	DrawString(p4,"font2",color2,570, 95,1);
	DrawString(p5,"font2",color2,720, 80,1);
	DrawString(p6,"font2",color2,720, 95,1);
	DrawString(p7,"font2",color2,870, 80,1);
	// p8 breaks the grid: it sits at x 795, between the 720 and 870 columns.
	DrawString(p8,"font2",color2,795, 95,1);
	DrawString(p9,"font2",color2,870, 95,1);
	// ubezp_z is coalesced to 0, so a missing amount takes this branch and blanks both the label
	// and the value.
	if (TId[9] != 0)
	{
	DrawString("Ubezpieczenie","font1",color2,880, 55,1);
	DrawString(ToString(TId[9]),"font2",color1,930, 55,1);
	}
	else
	{
	DrawString(" ","font1",color2,880, 55,1);
	DrawString(" ","font2",color1,930, 55,1);
	}
	// When no position code joins, the SQL supplies 'Brak'.
	DrawString(TId[10],"font1",color,350,115,1);
	}
	else
	{
	DrawString("  ","font2",color2,420, 80,1);
	DrawString("  ","font2",color2,420, 95,1);
	DrawString("  ","font2",color2,570, 80,1);
	DrawString("  ","font2",color2,570, 95,1);
	DrawString("  ","font2",color2,720, 80,1);
	DrawString("  ","font2",color2,720, 95,1);
	DrawString("  ","font2",color2,870, 80,1);
	DrawString("  ","font2",color2,795, 95,1);
	DrawString("  ","font2",color2,870, 95,1);
	DrawString("               ","font2",color1,930, 55,1);
	DrawString("               ","font1",color,350,115,1);
	}
	// KOMORNIK
	SqlSetCommand(" SELECT true FROM pl_komornik k WHERE k.id_ka_perso=:idd AND d_zakon is null ");
	SqlAddParameterT<long>("idd",T[2]);
	SqlOpenQuery(3);
	TKom = (object[])ReadSelect(3);
	if (IsSelect)
	{
	if (TKom[0])
	{
	DrawString("Zajęcie komorniczo-sądownicze","font1",color2,940,140,1);
	}
	}
	else
	{
	DrawString("                         ","font1",color2,940,140,1);
	}

	// Called after all draws, so the panel shows the finished layout.
	RefreshPictureBox("PN04S");
	}
	}
	}

#pragma warning restore 1591
