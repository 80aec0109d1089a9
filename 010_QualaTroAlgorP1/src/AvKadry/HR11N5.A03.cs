/*
 * Shows the planned leave totals for one contract and the year chosen in the toolbar, split into a
 * basic part and an additional part. The contract id from the current record and the year go into
 * one aggregate query. Its six sums fill eight day, hour and minute fields, and the calendar-day
 * fields stay at zero. Negative minutes are folded into hours, and then the values and their
 * labels are drawn at fixed positions, with negative basic values in red.
 */
using System.Linq;

namespace QualaTro.Algor.P1.AvKadry
{
    public partial class HR11N5 : AlgorBase
    {
        public void A03()
        {
            rr = GetToolStripValue("HR11N5", "HR11N5_rok");

            // These are reset before the query, so zeros are drawn when there is no record or no
            // result row.
            _dni_kal1 = 0;
            _dni_rob1 = 0;
            _godziny1 = 0;
            _minuty1 = 0;
            _dni_kal2 = 0;
            _dni_rob2 = 0;
            _godziny2 = 0;
            _minuty2 = 0;

            T = ReadField2("id_ka_umowy");
            il = RecCount();

            // The query only runs when RecCount reports at least one record, because T[0] supplies
            // the contract id parameter.
            if (il > 0) 
            {
                TSuma = Tabl(0, 0, 0, 0, 0, 0);
                // Rows whose limit_wspol is '1' count as basic leave and rows with '2' as
                // additional. Rows with a blank or null limit_wspol are left out. Hours and minutes are
                // summed as total minutes and then split with /60 and %60.
                s1 = @"
            	select
            			coalesce(sum(dnir),0),
            			coalesce(sum(minr/60),0) as godz,
            			coalesce(sum(minr%60),0)::int,
            			coalesce(sum(dnirf),0),
            			coalesce(sum(minrf/60),0),
            			coalesce(sum(minrf::int2%60),0)::int
            		 from  (
            			select coalesce(sum(dnir),0) as dnir,
            				   coalesce(sum(godzr*60+coalesce(minr,0)),0) as minr,
            				   coalesce(sum(dnirf),0) as dnirf,
            				   coalesce(sum(godzrf*60+coalesce(minrf,0)),0) as minrf
            		        from (
            		              SELECT case when coalesce(sl.limit_wspol,'1')='1' then url.dni_robocz  else 0 end  as dnir,
            			                 case when coalesce(sl.limit_wspol,'1')='1' then url.godz_robocz else 0 end  as godzr,
            			                 case when coalesce(sl.limit_wspol,'1')='1' then url.min_robocz  else 0 end  as minr,

            			                 case when coalesce(sl.limit_wspol,'1')='2' then url.dni_robocz  else 0 end  as dnirf,
            			                 case when coalesce(sl.limit_wspol,'1')='2' then url.godz_robocz else 0 end  as godzrf,
            			                 case when coalesce(sl.limit_wspol,'1')='2' then url.min_robocz  else 0 end  as minrf
                 	             FROM ka_urlopy_plan url
            		             JOIN ka_kcslow sl ON sl.kuide = url.kuide
            		             WHERE url.id_ka_umowy=:ddd::int8 AND url.rok=:rok_url::int2 AND trim(sl.limit_wspol)!=''
            			        ) a
            		    )b
            		";
                SqlSetCommand(s1);
                SqlAddParameterT<long>("ddd", T[0]);
                SqlAddParameterT<short>("rok_url", rr);
                SqlOpenQuery();
                // TSuma holds six values in query order: basic days, hours and minutes, then
                // additional days, hours and minutes.
                TSuma = ReadSelect();
                if (IsSelect) 
                {
                    _dni_kal1 = 0;
                    _dni_rob1 = TSuma[0];
                    _godziny1 = TSuma[1];
                    _minuty1 = TSuma[2];
                    // A negative minute total leaves negative minutes after the split. When the
                    // value divided by 60 is non-zero, those whole hours move into the hour count
                    // and the remainder stays negative. Otherwise one hour is borrowed, so with
                    // whole-number arithmetic -20 becomes one hour fewer and 40 minutes.
                    if (_minuty1 < 0) 
                    {
                        if ((_minuty1 / 60) != 0) 
                        {
                            _godziny1 = _godziny1 + (_minuty1 / 60);
                            _minuty1 = _minuty1 % 60;
                        }
                        else 
                        {
                            _godziny1 = _godziny1 - 1;
                            _minuty1 = 60 + (_minuty1 % 60);
                        }
                    }
                    _dni_kal2 = 0;
                    _dni_rob2 = TSuma[3];
                    _godziny2 = TSuma[4];
                    _minuty2 = TSuma[5];
                    // The additional minutes are folded into hours the same way as the basic ones.
                    if (_minuty2 < 0) 
                    {
                        if ((_minuty2 / 60) != 0) 
                        {
                            _godziny2 = _godziny2 + (_minuty2 / 60);
                            _minuty2 = _minuty2 % 60;
                        }
                        else 
                        {
                            _godziny2 = _godziny2 - 1;
                            _minuty2 = 60 + (_minuty2 % 60);
                        }
                    }
                }
            }
            // Each basic value is drawn in red when it is negative, while the additional row at y
            // 45 always uses color1.
            if ((_dni_rob1 < 0)) col = colorred; else col = color1;
            DrawString(Format(_dni_rob1, maska), "font2", col, 725, 30, 1);
            if ((_godziny1 < 0)) col = colorred; else col = color1;
            DrawString(Format(_godziny1, maska), "font2", col, 805, 30, 1);
            if ((_minuty1 < 0)) col = colorred; else col = color1;
            DrawString(Format(_minuty1, maska), "font2", col, 885, 30, 1);
            DrawString(Format(_dni_rob2, maska), "font2", color1, 725, 45, 1);
            DrawString(Format(_godziny2, maska), "font2", color1, 805, 45, 1);
            DrawString(Format(_minuty2, maska), "font2", color1, 885, 45, 1);
            // Headers sit at y 15, the basic row at 30 and the additional row at 45. Numbers at x
            // 725, 805 and 885 fall near the day, hour and minute headers.
            DrawString("Urlop do wykorzystania", "font1", color, 625, 15, 1);
            DrawString("Dni robocze", "font1", color, 730, 15, 1);
            DrawString("Godziny", "font1", color, 800, 15, 1);
            DrawString("Minuty", "font1", color, 880, 15, 1);
            // The basic row label turns red when any of its three values is negative, matching the
            // numbers drawn beside it.
            if ((_dni_rob1 < 0) || (_godziny1 < 0) || (_minuty1 < 0)) col = colorred; else col = color;
            DrawString("Podstawowy :", "font1", col, 625, 30, 1);
            DrawString("Dodatkowy  :", "font1", color, 635, 45, 1);
            DrawString("Urlop zaplanowany", "font1", color, 625, 15, 1);
        }
    }
}
