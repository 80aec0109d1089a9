/*
 * Reads the id of the selected master record and picks a contract-kind flag from the master
 * panel's name. It loads one header row for that record, then draws on a picture box a table of up
 * to twelve monthly rows returned by kadry.podstawy_v2, with column totals underneath. The flag
 * _zlepr chooses the header query and is also passed to the database function. The header row's
 * class letter decides whether four amount columns or one hours column are shown.
 */
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing.Printing;

namespace QualaTro.Algor.P1.AvKadry
{
	public partial class HR11N1P : AlgorBase
	{
		public void A01()
		{


		   this.T = ReadFieldMaster("id");
		   this.name =this.MasterPanelName();
		   // Any panel name other than HR11N1 or HR14C leaves _zlepr empty, so s0 stays selected
		   // and an empty string goes to the function.
		   _zlepr = "";
		   if(name=="HR11N1")
		   {
			   _zlepr = "P";
		   }
		   else if(name=="HR14C")
		   {
			   _zlepr = "Z";
		   }
		// The seventh column maps kutyp and typ_u to one letter: 'C' for C, c, Z or S; 'U' or 'P'
		// for U by typ_u; 'E'; otherwise 'N'.
		this.s0=@"
            	    select extract(year from d_od)::int2,
                           extract(month from d_od)::int2,
                           p.nazwisko,
                           p.imie,
                           p.pesel,
                           p.nr_prac,
            		       case when kutyp ~'C|c|Z|S' then 'C'
            	    		    when kutyp ~'U' and typ_u='W' then 'U'
            			        when kutyp ~'U' and typ_u='P' then 'P'
                  	            when kutyp ~'E' then 'E'
            	           else 'N' end
            		from ka_kurch k
            		left join  ka_kcslow kc on kc.kuide = k.kuide
            		join ka_umowy u on k.id_ka_umowy = u.id
            		join ka_perso p on u.id_ka_perso = p.id
            		where k.id = :_id::int8
            		";
		 // Same header shape from the other contract tables; the number column is nr_prac when
		 // u.zlepr is 'P', otherwise nr_zlec.
		 this.s1=@"
            	    select extract(year from k.d_od)::int2,
                           extract(month from k.d_od)::int2,
                           p.nazwisko,
                           p.imie,
                           p.pesel,
            		       case when u.zlepr='P' then p.nr_prac else p.nr_zlec end,
            		       case when kutyp ~'C|c|Z|S' then 'C'
            	    		    when kutyp ~'U' and typ_u='W' then 'U'
            			        when kutyp ~'U' and typ_u='P' then 'P'
                  	            when kutyp ~'E' then 'E'
            	           else 'N' end
            		from ka_kurchb k
            		left join  ka_kcslow kc on kc.kuide = k.kuide
            		join ka_umowa u on k.id_ka_umowa = u.id
            		join ka_perso p on u.id_ka_perso = p.id
            		where k.id = :_id::int8
            		";

		if(_zlepr=="Z"){s0=s1;}
		
		SqlSetCommand(s0);
		SqlAddParameter("_id",this.T[0]);
		SqlOpenQuery();
		// Only DANE[6], the class letter, is used later.
		DANE = ReadSelect();

		MyPictureBox();
		
		font = Tabl("Verdana",10,0);
		font1 = Tabl("Verdana",10,1);
		color = "0;0;0"; 

		DrawString("Miesiąc i rok I podstawy:","font",color,10,20);
		DrawString("Ilość miesięcy ujętych do podstawy:","font",color,10,40);
		
		fl = true;
		 sm1 = 0.00M;
		 sm2 = 0.00M;
		decimal  _s1;    _s1=0.00M;
		decimal  _s2;    _s2=0.00M;
		decimal  _s3;    _s3=0.00M;
		 
		// Blank strings are drawn at both header value spots, at every cell of 13 grid lines from
		// y=60 in steps of 15, and at the total line y=260.
		DrawString(" ","font",color,180,20);
		DrawString(" ","font",color,260,40);
		y=60;
		for(int i=0;i<13;i++)
		{
			DrawString(" ","font",color,100,y,1);
			DrawString(" ","font",color,180,y,1);
			DrawString(" ","font",color,270,y,1);
			DrawString(" ","font",color,360,y,1);
			DrawString(" ","font",color,450,y,1);
			y+=15;		
		}
		DrawString(" ","font",color,180,260,1);
		DrawString(" ","font",color,270,260,1);
		DrawString(" ","font",color,360,260,1);
		DrawString(" ","font",color,450,260,1);


	   s1=@"
	   	
		SELECT prrmm1,ilosc_mc,opis2,kw_zus,kw_bezzus,kw_zus_np,kw_bezzus_np,godz
	   	
	   	
		FROM kadry.podstawy_v2(:_id::bigint,:_zlepr::character varying) x(
		
				prrmm1 text,
				ilosc_mc  int,
				opis1 text,
				opis2  text,
				kw_zus  numeric,
				kw_bezzus  numeric,
				kw_zus_np numeric,
				kw_bezzus_np numeric,
				godz numeric,
				sum_kw_zus numeric,
				sum_kw_bezzus numeric,
		   		sum_kw_zus_np numeric,
				sum_kw_bezzus_np numeric,
				sum_godz numeric,
				nom_godz numeric,
				godz_praca numeric,
				godz_praca_z_urlopem numeric,
				proc_zus numeric
				)
  	";
	SqlSetCommand(s1);
	SqlAddParameterT<long>("_id",this.T[0]);
	SqlAddParameter("_zlepr",_zlepr);
	// Opened on reader slot 1, which SqlRead(1, ...) consumes below.
	SqlOpenQuery(1);	
		
	y=60;
	

	lp=0;
	dynamic row;
	while(SqlRead(1,out row))
	{
		lp+=1;
			// Rows past the twelfth are not drawn but are still added to the totals.
			if(lp<=12)
			{
				// Only the first row fills the header values and puts column titles at y=60, so
				// data starts at y=75; the twelfth row lands at y=240.
				if(fl)
				{
					DrawString(row[0],"font",color,180,20);
					DrawString(Format(row[1],"##"),"font",color,260,40);
					fl = false;

					DrawString("Rok-mc","font",color,100,y,1);
					DrawString("Brutto","font",color,180,y,1);
					// Class 'C' shows three more amount columns; any other class shows hours in
					// the third column.
					if(DANE[6]=="C")
					{
						DrawString("Brutto-ZUS","font",color,270,y,1);
						DrawString("Nieper.","font",color,360,y,1);
						DrawString("Nieper.-ZUS","font",color,450,y,1);
					}
					else
					{
						DrawString("Godz","font",color,270,y,1);
					}
					y+=15;
				}
				DrawString(row[2],"font1",color,100,y,1);
				DrawString(Format(row[3],"###### ### ### ##0.00"),"font",color,180,y,1);
				if(DANE[6]=="C")
				{
					DrawString(Format(row[4],"###### ### ### ##0.00"),"font",color,270,y,1);
					DrawString(Format(row[5],"###### ### ### ##0.00"),"font",color,360,y,1);
					DrawString(Format(row[6],"###### ### ### ##0.00"),"font",color,450,y,1);
				}
				else 
				{
					DrawString(Format(row[7],"###### ### ### ##0.00"),"font",color,270,y,1);
				}
				
				y+=15;

			}
			// All five sums grow for every row, whichever columns are drawn.
			sm1+=row[3];
			sm2+=row[4];
			_s1+=row[5];
			_s2+=row[6];
			_s3+=row[7];
	}
	
	
	// Rule at y=258 from x=80 to 440, just above the totals at y=260.
	DrawLine(color,1,80,258,440,258);
	DrawString(Format(sm1,"###### ### ### ##0.00"),"font",color,180,260,1);
	if(DANE[6]=="C")
	{
		DrawString(Format(sm2,"###### ### ### ##0.00"),"font",color,270,260,1);
		DrawString(Format(_s1,"###### ### ### ##0.00"),"font",color,360,260,1);
		DrawString(Format(_s2,"###### ### ### ##0.00"),"font",color,450,260,1);
	}
	else
		{
	DrawString(Format(_s3,"###### ### ### ##0.00"),"font",color,270,260,1);	
	}
	}
	}
}
