/*
 * Draws a leave balance panel for one employment contract and year. A53 reads the contract id and
 * the year, then sums leave rows in one query into basic and additional days, hours and minutes.
 * It moves negative minutes into hours and draws the figures with their headings. It then draws
 * four lines of text returned by kadry.urlop_plan_pec. A53 uses the colours and masks that A01
 * sets, so A01 must run first; A10, A12, A13 and A33 only redraw.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.P1.AvKadry
{
    public class HR06UP:AlgorBase
    {
        /// <summary>
        /// Sets the colour and mask fields that every later draw in A53 reads, then draws the panel
        /// once.
        /// </summary>
        public void A01() 
        {
			// inicjalizacja zmiennych
			font  = Tabl("Verdana",12,0); 
			font1 = Tabl("Courier New",10,0);
			font2 = Tabl("Verdana",10,0);
			color = "0;0;0" ;
			color1 = "128;48;16" ;
			color2 = "48;128;16";
			colorred = "250;0;0";
			maska = "####### ### ##0.;-####### ### ##0.;0." ;
			maska1 = "############0.;-############0.;0." ;
			
			A53();		
        }
		public void A53()
		{	
			// Totals start at zero, so the panel shows zeros when the query returns no row.
			_dni_kal1=0;
			_dni_rob1=0;
			_godziny1=0;
			_minuty1=0;			
			
			_dni_kal2=0;
			_dni_rob2=0;
			_godziny2=0;
			_minuty2=0;
			
			
			// T[0] is the contract id and is passed to both queries below.
			T=ReadFieldMaster2("id_ka_umowy"); 
			var rok_url=GetToolStripValue("HR06UP","HR06UP_rok");

			il=RecCount();			
			
			// Six zeros matching the six sums the query returns.
			TSuma=Tabl(0,0,0,0,0,0); 

			
			// Each leave row counts toward the basic columns when the limit code is '1', and toward
			// the additional columns when it is '2'. Rows of kind 'W' are subtracted, so the result
			// is the balance left to take. Rows with a blank or null limit code are left out.
			s1=@"
            			select   coalesce(sum(dnir),0),coalesce(sum(godzr+(minr::int2/60)),0),coalesce(sum(minr::int2%60),0),
            			coalesce(sum(dnirf),0),coalesce(sum(godzrf+(minrf::int2/60)),0),coalesce(sum(minrf::int2%60),0)
            			 from  (
            			select  coalesce(sum(dnir),0) as dnir,coalesce(sum(godzr+(minr::int2/60)),0) as godzr,coalesce(sum(minr::int2%60),0) as minr,
            			coalesce(sum(dnirf),0) as dnirf,coalesce(sum(godzrf+(minrf::int2/60)),0)  as godzrf,coalesce(sum(minrf::int2%60),0) as minrf
            		 from (
            		SELECT
            
            		 case when url.rodzaj<>'W' and coalesce(sl.limit_wspol,'1')='1' then url.dni_robocz
            		     when url.rodzaj='W' and coalesce(sl.limit_wspol,'1')='1' then -url.dni_robocz
            		     else 0 end  as dnir,
            		case when url.rodzaj<>'W' and coalesce(sl.limit_wspol,'1')='1' then url.godz_robocz
            		     when url.rodzaj='W' and coalesce(sl.limit_wspol,'1')='1' then -url.godz_robocz
            		     else 0 end  as godzr,
            		case when url.rodzaj<>'W' and coalesce(sl.limit_wspol,'1')='1' then url.min_robocz
            		     when url.rodzaj='W' and coalesce(sl.limit_wspol,'1')='1' then -url.min_robocz
            		else 0 end  as minr,
            
            		case when url.rodzaj<>'W' and coalesce(sl.limit_wspol,'1')='2' then url.dni_robocz
            		     when url.rodzaj='W' and coalesce(sl.limit_wspol,'1')='2' then -url.dni_robocz
            		     else 0 end  as dnirf,
            		case when url.rodzaj<>'W' and coalesce(sl.limit_wspol,'1')='2' then url.godz_robocz
            		     when url.rodzaj='W' and coalesce(sl.limit_wspol,'1')='2' then -url.godz_robocz
            		     else 0 end  as godzrf,
            		case when url.rodzaj<>'W' and coalesce(sl.limit_wspol,'1')='2' then url.min_robocz
            		     when url.rodzaj='W' and coalesce(sl.limit_wspol,'1')='2' then -url.min_robocz
            		else 0 end  as minrf

            			FROM ka_urlopy url
            		JOIN ka_kcslow sl ON sl.kuide = url.kuide
            		WHERE url.id_ka_umowy=:ddd::int8 AND url.rok_w=:rok_url::int2 AND trim(sl.limit_wspol)!=''
            			) a
            		)b
            		";
            		
			SqlSetCommand(s1);
			SqlAddParameterT<long>("ddd",T[0]);
			SqlAddParameterT<short>("rok_url",rok_url);
			SqlOpenQuery();
			TSuma=ReadSelect();
			// Columns 0–2 are the basic days, hours and minutes. Columns 3–5 are the additional
			// ones.
			if(IsSelect)
			{
				_dni_kal1=0;
				_dni_rob1=TSuma[0];
				_godziny1=TSuma[1];
				_minuty1=ToInt(TSuma[2]);
				
				_dni_kal2=0;
				_dni_rob2=TSuma[3];
				_godziny2=TSuma[4];
				_minuty2=ToInt(TSuma[5]);							
				
				
				// Minutes from the query lie between -59 and 59, so a negative value takes the
				// else branch and borrows an hour. For example, 5 h -20 min becomes 4 h 40 min,
				// and 0 h -20 min becomes -1 h 40 min.
				if(_minuty1<0)
					{
				   		if(_minuty1/60!=0)
				   			{
				   				_godziny1=_godziny1+_minuty1/60;
				   				_minuty1=_minuty1%60;
				   			}
				   		else
				   			{
				   				_godziny1=_godziny1-1;
				   				_minuty1=60+_minuty1%60;
				   			}
					}
					
				if(_minuty2<0)
					{
				   		if(_minuty2/60!=0)
				   			{
				   				_godziny2=_godziny2+_minuty2/60;
				   				_minuty2=_minuty2%60;
				   			}
				   		else
				   			{
				   				_godziny2=_godziny2-1;
				   				_minuty2=60+_minuty2%60;
				   			}
					}					

             }
						

			// Each basic figure is drawn in red when it is negative.
			col=_dni_rob1<0 ? colorred : color1;
			DrawString(Format(_dni_rob1,maska),"font2",col,725,40,1);
			col=_godziny1<0 ? colorred : color1;
			DrawString(Format(_godziny1,maska),"font2",col,805,40,1);
			col=_minuty1<0 ? colorred : color1;
			DrawString(Format(_minuty1,maska),"font2",col,885,40,1);
			
			// Additional figures always use the normal colour, whatever their sign.
			DrawString(Format(_dni_rob2,maska),"font2",color1,725,55,1);
			DrawString(Format(_godziny2,maska),"font2",color1,805,55,1);
			DrawString(Format(_minuty2,maska),"font2",color1,885,55,1);
									
			DrawString("Urlop do wykorzystania","font1",color,625,25,1);
			DrawString("Dni robocze","font1",color,730,25,1);
			DrawString("Godziny","font1",color,800,25,1);
			DrawString("Minuty","font1",color,880,25,1);

			// The basic label turns red if any of its three figures is negative.
			col=_dni_rob1<0 || (_godziny1<0 || _minuty1<0) ? colorred : color;
			DrawString("Podstawowy :","font1",col,625,40,1);
			DrawString("Dodatkowy  :","font1",color,635,55,1);
			
			// Elements 1–5 of the array returned by the function become T1[0]..T1[4].
			SqlSetCommand("select a[1],a[2],a[3],a[4],a[5]  from (select kadry.urlop_plan_pec(:_rok::text,:_id::bigint) as  a) x ");
			SqlAddParameterT<long>("_id",T[0]);
			SqlAddParameterT<short>("_rok",rok_url);
			SqlOpenQuery();
			
			T1=ReadSelect();
			color3=color;
			// A non-empty T1[0] is not drawn itself. It only switches the first two text lines to
			// red.
			if(T1[0]!="") color3=colorred;
	        DrawString(T1[1],"font1",color3,20,25,0);
     		DrawString(T1[2],"font1",color3,20,40,0);
			DrawString(T1[3],"font1",color ,20,55,0);
			DrawString(T1[4],"font1",color ,20,70,0);
		}
		
		/// <summary>
		/// Redraws the panel by calling A53, which reads the year and the contract again.
		/// </summary>
		public void A10()
        {
			A53();
        }

        public void A12()
        {
			A53();	
        }
 
        public void A13()
        {
			A53();	
        }
	    public void A33()
	    {
			A53();	        
        }
		
    }
}
