/*
 * Sets up grid combo columns from the account-variant mappings of the current record's register.
 * A03 reads sub1 to sub4 from the current record, reads the register id, year and books from the
 * master's master, and looks up the register's variant. It then walks that variant's module 'S'
 * mappings on query slot 1. Each mapping whose lookup query mentions :sub1 becomes a text column
 * with a combo select.
 */
using System.Windows.Forms;
using System.Linq;

using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class xxSR01POZ_sub1 : AlgorBase
    {
        public void A03()
        {

        T = (object[])( ReadField("sub1","sub2","sub3","sub4"));
        T1 = (object[])( ReadFieldMasterMaster("id_mg_rejestry","id","rok","ksiegi"));
        SqlSetCommand(" SELECT wariant FROM mg_rejestry WHERE id=:id_r ");
SqlAddParameter("id_r",T1[0]);
SqlOpenQuery();
TWar = (object[])(ReadSelect());

        if (!IsEmpty(TWar[0]))
        {
// Column 2 (selek) is a lookup query. It reads from the analytic's own table when analityki starts
// with A:, otherwise from its sub-analytics for that year.
s1=@"
    					SELECT mapping_name,nazwa,
    					case when analityki~'^A:' then
    					'select '||a.field||' as v,'||a.field||' as k,a.opis as o from '||a._from||' a'
    					else
    					'select s.kods as v,s.kods as k,s.opis as o from sl_anal a left join sl_subanal s on
    					a.id=s.id_sl_anal where a.analityka='||quote_literal(analityki)||' and a.rok='||:_rok::int2
    					end as selek,a.*
    					FROM ks_wariant_kont k
    					left join sl_anal a on a.analityka=k.analityki and a.rok=:_rok and ksiegi=:_ksiegi
    					where wariant=trim(:war) AND modul='S' order by mapping_name
    				";
SqlSetCommand(s1);
SqlAddParameter("war",TWar[0]);
SqlAddParameter("_rok",T1[2]);
SqlAddParameter("_ksiegi",T1[3]);
SqlOpenQuery(1);
TL = (object[])(ReadSelect(1));
licz = 1; zam="";
if (IsSelect)
   {
        CurRecordZero(1);

        dynamic recordset1;
        while ( SqlRead(1,out recordset1))
        {
        TL=recordset1;
       if (!IsEmpty(recordset1[0]))
    {
       if (Contains(recordset1[2],":sub1"))
    { // jak zawiera :sub1
    string sub1 = "'" + System.Convert.ToString(T[0]).Replace("'","''") + "'";
    // The quoted form ':sub1' is replaced first so it is not wrapped in quotes twice, and any
    // apostrophes in sub1 are doubled.
    recordset1[2]=Replace(Replace(recordset1[2],"':sub1'",sub1),":sub1",sub1);
TextColumn(recordset1[0],recordset1[1]);
GridSetComboSelect(recordset1[0],recordset1[2]);
    }
    }
   }
   }
}

        }

    }
}
