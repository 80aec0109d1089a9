/*
 * Loads the plan-mode data. Plan document positions for months up to mca are joined to their plan
 * items and stored under "P", the company header row goes into TFirma, and the per-item query is
 * left open in slot 0. The column lists suby, ksub and sord are set by A87, so A87 has to run
 * before this. TNagP, set here, is the header A91 prints in plan mode.
 */
using System;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.B1.BudzetObiekt5
{
	using D0=System.Int16;
	using D1=System.Int32;

  /******      Dane        ******/

	public partial class BUDZETWP1:ReportBase/*rap*/
	{
		public void A90()
		{
		TNagP=Tabl("","","Mc","Sd","Nd","Lp","Data","Nr dowodu","","");
		// The ten entries line up with the ten columns ahead of sub1..sub8 in the query below. The
		// two -1 entries fall on id_planzsz and id, which TNagP also leaves unlabelled.
		tp1=Tabl(-1,-1,4,5,6,7,8,9,10,11);

		  // Sub levels are compared through coalesce on both sides, so a null level and an empty
		  // level match. The month is limited twice: documents by d.mc between 1 and mca, and
		  // positions by p.mc up to mca.
		  this.s1 =
       "\n" +
       "                   select id_planzsz, id, mc_kal, sd, ndowo, lporz, data, nr_dowodu, opis, kw_plan0,\n" +
       "                          sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8\n" +
       "                   from (\n" +
       "                          select p.id as id_planzsz, dp.id,\n" +
       "                                 dp.mc_kal, sd.sd, dp.ndowo, dp.lporz, to_char(dp.d_dowodu,'yyyy-MM-dd') as data,\n" +
       "                                 dp.nr_dowodu, dp.opis, dp.kw_plan0, dp.mc,\n" +
       "                                 p.sub1,p.sub2,p.sub3,p.sub4,p.sub5,p.sub6,p.sub7,p.sub8,\n" +
       "                                 p.rok, p.ksiegi, p.wersja\n" +
       "                          from ks_planzsz       p\n" +
       "                          join ks_plandow       d  on (d.rok,d.ksiegi,d.wersja)=(p.rok,p.ksiegi,p.wersja)     and  d.mc between 1 and :mca\n" +
       "                          join ks_plandow_poz   dp on dp.id_ks_plandow=d.id  and\n" +
       "                                                      (coalesce(dp.sub1,''),coalesce(dp.sub2,''),coalesce(dp.sub3,''),coalesce(dp.sub4,''),coalesce(dp.sub5,''),coalesce(dp.sub6,''),coalesce(dp.sub7,''),coalesce(dp.sub8,'')) =\n" +
       "                                                      (coalesce( p.sub1,''),coalesce( p.sub2,''),coalesce( p.sub3,''),coalesce( p.sub4,''),coalesce( p.sub5,''),coalesce( p.sub6,''),coalesce( p.sub7,''),coalesce( p.sub8,''))\n" +
       "                          join sl_sd sd on sd.id=dp.id_sl_sd\n" +
       "                         ) p\n" +
       "                   WHERE ( p.rok, p.ksiegi, p.wersja ) = ( :roka ,:ksiegia , :wersja ) and p.mc<=:mca\n" +
       "                   ORDER BY p.id_planzsz,p.data,p.ndowo\n" +
       "                   ";

		  // The outer filter is the only WHERE in capitals here, so WarSelekt is ANDed in front of
		  // the year, ledger and version condition.
		  this.s1 = Replace(this.s1, "WHERE", "WHERE " + base.WarSelekt + " AND ");

       SqlSetCommand(this.s1);
       SqlAddParameter("roka", this.roka);
       SqlAddParameter("ksiegia", this.ksiegia);
       SqlAddParameter("mca", this.mca);
       SqlAddParameterT<Int16>("wersja", base.wersja);
       SqlOpenQuery(1);
       DTVSqlLoad(1, "P", 0, 1);

       SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
       SqlOpenQuery(0);
       TFirma = ReadSelect(0);

       SqlSetCommand("select modulf1.nazwa_konta_temp_drop2()", 0);
       SqlOpenDml();

       // With ksub "sub1||sub2" this gives "sub1,sub2", the same value A87 stores in gsub.
       this.ksubP = Replace(ksub, "||", ",");

		  // suby, ksub and sord are spliced in as SQL text, and ksubP as a quoted literal. The
		  // selection reaches the function as the :where parameter and is not inserted into this
		  // text.
		  this.s1 = 
       " select *,modulf1.nazwa_konta_wp( ksub::character varying, :roka::smallint, :ksiegia::smallint, '" + this.ksubP + "'::character varying)  from ( " +
       //-----------------zasadniczy select dla wp-------------------------
			 " select "+suby+" ,id_ks_planzsz,"+ksub+" as ksub"+
			 " from budzet.wpx_planzsz_stany(:roka::smallint, :ksiegia::smallint, :mca::smallint, :wersja::smallint, :where::character varying) "+
       " ) x order by "+sord+" ";

       SqlSetCommand(this.s1);
       SqlAddParameter("roka", this.roka);
       SqlAddParameter("ksiegia", this.ksiegia);
       SqlAddParameter("mca", this.mca);
       SqlAddParameterT<Int16>("wersja", base.wersja);
       SqlAddParameterT<string>("where", base.WarSelekt);
       SqlOpenQuery(0);
		}
	}
}
