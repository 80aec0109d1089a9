/*
 * Reconfigures the grid columns sub1 to sub8 from the chosen rodz_p variant. It first hides all
 * eight columns and clears their values if rodz_p changed. It then queries the ks_wariant_kont
 * mappings for module Z. Each mapped row unhides one column, sets its caption and attaches a combo
 * list.
 */
namespace QualaTro.Algor.F1.CvZakup
{
    using System;
    using System.Windows.Forms;
    using Utils;

    /// <summary >Auto generated class to perform specified operation</summary>
    public class ZAR01SPEC_rodz_p : AlgorBase
    {
        /// <summary>Method A03 - automatically generated method to perform algorithm activities</summary>
	public void A03()
	{
	HideColumn("sub1", true);
	HideColumn("sub2", true);
	HideColumn("sub3", true);
	HideColumn("sub4", true);
	HideColumn("sub5", true);
	HideColumn("sub6", true);
	HideColumn("sub7", true);
	HideColumn("sub8", true);
	T = ReadField("ldekr", "rodz_p");
	TO = ReadFieldOld("ldekr", "rodz_p");
	T1 = ReadFieldMaster("id_ks_rejestry", "id", "rok_fak", "ksiegi");
	// Values are cleared only when rodz_p differs from its old value, so re-running with an
	// unchanged variant keeps the existing sub choices.
	if (T[1] != TO[1])
		SaveField("sub1", System.DBNull.Value, "sub2", System.DBNull.Value, "sub3", System.DBNull.Value, "sub4", System.DBNull.Value, "sub5", System.DBNull.Value, "sub6", System.DBNull.Value, "sub7", System.DBNull.Value, "sub8", System.DBNull.Value);
	// When rodz_p is empty, the query is skipped and every sub column stays hidden.
	if (!IsEmpty(T[1]))
	{
	// Each row yields mapping_name as the column, nazwa as its caption and selek as the combo
	// query. For analityki starting with "A:", selek is built from the row's field, field_opis,
	// _from and _where columns. Otherwise it lists sl_subanal codes for that analytic and year.
	s1 = @"
   					SELECT mapping_name,nazwa,
           					case when analityki~'^A:' then
            						'select '||field||' as v,'||field||' as k,'||coalesce(field_opis,'')||' as o from '||_from||' where '||_where
            						else
            						'select s.kods as v,s.kods as k,s.opis as o from sl_anal a left join sl_subanal s on
            						a.id=s.id_sl_anal where a.analityka='||quote_literal(analityki)||' and a.rok='||k.rok::int2
            						end as selek,a.*
   						FROM ks_wariant_kont k
   						left join sl_anal a on a.analityka=k.analityki and a.rok=:_rok and ksiegi=:_ksiegi
   						where wariant=trim(:war) and modul='Z' 
                        order by mapping_name
            				";
	SqlSetCommand(s1);
	SqlAddParameter("war", T[1]);
	SqlAddParameterT<short>("_rok", T1[2]);
	SqlAddParameterT<short>("_ksiegi", T1[3]);
	SqlOpenQuery(1);
	TL = ReadSelect(1);
	if (IsSelect)
	{
	HideColumn("sub1",true);
	HideColumn("sub2",true);
	HideColumn("sub3",true);
	HideColumn("sub4",true);
	HideColumn("sub5",true);
	HideColumn("sub6",true);
	HideColumn("sub7",true);
	HideColumn("sub8",true);
	CurRecordZero(1);
	dynamic row;
	while (SqlRead(1, out row))
	{
	TL = TablCopy(row);
	// A row without a mapping_name leaves its column hidden.
	if (!IsEmpty(row[0]))
	{
	HideColumn(row[0], false);
	TextColumn(row[0], row[1]);
	GridSetComboSelect(row[0], row[2]);
	}
	}//while
	}//select
	}//!isempty

}

    }//class
}//namespace
