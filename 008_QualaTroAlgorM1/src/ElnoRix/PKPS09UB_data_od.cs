/*
 * Turns the read start date, end date and amount into an instalment count, regular instalment,
 * prorated first instalment, start year and start month using one SQL query, then saves them.
 */
namespace QualaTro.Algor.M1.ElnoRix
{
    using System;

    public class PKPS09UB_data_od : AlgorBase
        {
        public void A03()
            {

            this.T = this.ReadField("data_od","data_do","kwota");

            // il counts months inclusively: start month 1 and end month 3 of one year gives 3.
            // rata0 scales rata by (31-d)/30, so day 16 gives half, day 1 gives a full instalment
            // and day 29 onward gives 1/30.
            this.s1 =
            		@"
            		select il,
            	 		(case when d=1 then round(kwota/il*1.00,2)
            				 when d>=29 then round((1.0/30.0)*kwota/il,2)
            				 else round((round(kwota/il*1.00,2)*((30-d+1)/30.0))::numeric,2) end)::numeric as rata0,
            		      round(kwota/il*1.0,2) as rata,
            			 extract(year from data_od)::int2,
            			 extract(month from data_od)::int2

            			from (
            				select   (12*(extract(year from  :d2::date)-extract(year from  :d1::date))+
            				( extract(month from  :d2::date)-extract(month from  :d1::date)+1))::integer as il,
            				 :kw::numeric as kwota ,:d1::date as data_od,extract(day from :d1::date) as d
            			) f
            		";
            this.SqlSetCommand(this.s1);
            this.SqlAddParameterT<System.DateTime>(@"d1",this.T[0]);
            this.SqlAddParameterT<System.DateTime>(@"d2",this.T[1]);
            this.SqlAddParameterT<decimal>(@"kw",this.T[2]);
            this.SqlOpenQuery(0, null);
            this.W = this.ReadSelect(0);
            // W follows the select column order.
            this.SaveField("ilosc_rat", this.W[0], "rata0", this.W[1], "rata", this.W[2],
                    "rok_start", this.W[3],"mc_start",this.W[4]);

            }
        }
    }
