/*
 * Loads report data for one acceptance document: the counterparty name and address for a contact
 * person, then the acceptance specification rows. Both queries run through slot 0, so the
 * counterparty row is read before the second query is set.
 */
using System.Drawing.Imaging;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
  public partial class BOCR02DRUKW : QualaTro.Algor.ReportBase
  {
    public void A90()
    {
      // The town is added to the address only when it differs from the post office town, ignoring
      // case and outer spaces.
      kontr =@"
                        SELECT k.nazwa1||' '||coalesce(k.nazwa2,'')||coalesce(k.nazwa3,''),
                               coalesce(k.ulica||',','')||' '||case when trim(upper(k.miejsce)) is distinct from trim(upper(k.poczta)) then coalesce(k.miejsce||', ','') else '' end||coalesce(k.kod||' ','')||coalesce(k.poczta,'')
                         FROM kontr_perso k_p
                         JOIN kontr k ON k.id = k_p.id_kontr
                         WHERE k_p.id = :_id_kontr_perso 
                       ";
                       SqlSetCommand ( kontr );
      // TK[1] is the contact person id and TK[0] the acceptance id.
      SqlAddParameterT<long>("_id_kontr_perso", TK[1]);
      SqlOpenQuery (0);
      KONTR =(object[])ReadSelect (0);
      // With no matching row, KONTR falls back to seven empty strings.
      if (!IsSelect) KONTR =Tabl("", "", "", "", "", "", "");


      // Gross and tare come back empty, and both measurement times are the current time.
      s1 =@" SELECT ps.lporz,
                           --s.indek||'\n'||ps.nazwa,
                           ps.nazwa,
                           jm.jmiar,
                           null as brutto,
                           null as tara,
                           ps.odliczyc as opakowania,
                           ps.ilosc_kg as netto,
                           now() as pomiar_1,
                           now() as pomiar_2
                    FROM ocynk.oc_przyjecie_spec ps
                    JOIN mg_slin s ON s.id = ps.id_mg_slin
                    JOIN mg_jmiar jm ON jm.id = ps.id_mg_jmiar
                    WHERE ps.id_oc_przyjecie = :_id_oc_przyjecie
                    ORDER BY ps.lporz
             ";
                       SqlSetCommand ( s1 );
                       SqlAddParameterT<long>("_id_oc_przyjecie", TK[0]);
      // The specification rows are left open on slot 0 and are not read here.
      SqlOpenQuery (0);
    }
  }
}
