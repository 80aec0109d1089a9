/*
 * Fills date fields on a purchase register entry from database rules. A03 runs only for a new
 * record with a register id set. For each of four date fields it calls iksys.faz_daty with a
 * different mode letter, and it saves the result only when the field still holds today's date. It
 * then fills the calendar year and month from term_p for registers whose i8dks is 3. A06 picks one
 * of two dates as result_date, using the register's data_licz setting.
 */
using System;
using System.Linq;
using QualaTro.Algor;


namespace QualaTro.Algor.F1.CvZakup
{
	public class ZR01_term_p : AlgorBase
	{

public void A03()
{
r = IsNewRecord();
DN = ReadField("id_ks_rejestry","d_wplywu","d_dowodu","term_p","d_sprzedazy","d_vat","rok_kal","mc_kal");
TKs = Tabl(0);
TKs[0] = 1;

r = IsNewRecord();
if(r)
{
if(!IsEmpty(DN[0]))
{
// Today's date comes from the database server, so each comparison below uses the server's clock.
SqlSetCommand(" SELECT now()::date "); SqlOpenQuery(0,null); DataNow = ReadSelect(0);
 d1 = ToString(DataNow[0]);
 // The 'W' result replaces d_wplywu only when Days returns 0, meaning the field still equals
 // today. A date the user entered on another day is kept.
 SqlSetCommand(
  @" Select iksys.faz_daty('W'::varchar,:id_rej,('"+ ":ZR01" + @".d_wplywu')::text,('" + ":ZR01" + @".d_dowodu')::text,('" + ":ZR01" + @".term_p')::text,('" + ":ZR01" + @".d_sprzedazy')::text,('" + ":ZR01" + @".d_vat')::text)");
 SqlAddParameterT<long>("id_rej" , DN[0]); SqlOpenQuery(0,null); var res = ReadSelect(0);
 if (!IsEmpty(DN[1]) ) { sp=Days(DataNow[0],DN[1]);
 if (sp==0 ) {
 SaveField("d_wplywu", res[0]);
 } 
 }
 // The F, S and V calls repeat the same pattern for d_dowodu, d_sprzedazy and d_vat.
 SqlSetCommand(
  @" Select iksys.faz_daty('F'::varchar,:id_rej,('"+ ":ZR01" + @".d_wplywu')::text,('" + ":ZR01" + @".d_dowodu')::text,('" + ":ZR01" + @".term_p')::text,('" + ":ZR01" + @".d_sprzedazy')::text,('" + ":ZR01" + @".d_vat')::text)");
 SqlAddParameterT<long>("id_rej" , DN[0]); SqlOpenQuery(0,null); res = ReadSelect(0);
 if (!IsEmpty(DN[2]) ) { sp=Days(DataNow[0],DN[2]);
 if (sp==0 ) {
 SaveField("d_dowodu", res[0]);
 } 
 }
 SqlSetCommand(
  @" Select iksys.faz_daty('S'::varchar,:id_rej,('"+ ":ZR01" + @".d_wplywu')::text,('" + ":ZR01" + @".d_dowodu')::text,('" + ":ZR01" + @".term_p')::text,('" + ":ZR01" + @".d_sprzedazy')::text,('" + ":ZR01" + @".d_vat')::text)");
 SqlAddParameterT<long>("id_rej" , DN[0]); SqlOpenQuery(0,null); res = ReadSelect(0);
 if (!IsEmpty(DN[4]) ) { sp=Days(DataNow[0],DN[4]);
 if (sp==0 ) {
 SaveField("d_sprzedazy", res[0]);
 } 
 }
 SqlSetCommand(
  @" Select iksys.faz_daty('V'::varchar,:id_rej,('"+ ":ZR01" + @".d_wplywu')::text,('" + ":ZR01" + @".d_dowodu')::text,('" + ":ZR01" + @".term_p')::text,('" + ":ZR01" + @".d_sprzedazy')::text,('" + ":ZR01" + @".d_vat')::text)");
 SqlAddParameterT<long>("id_rej" , DN[0]); SqlOpenQuery(0,null); res = ReadSelect(0);
 if (!IsEmpty(DN[5]) ) { sp=Days(DataNow[0],DN[5]);
 if (sp==0 ) {
 SaveField("d_vat", res[0]);
 } 
 }
// A null i8dks counts as 1. Only the value 3 fills rok_kal and mc_kal from term_p, and only when
// those fields are empty.
SqlSetCommand(" Select coalesce(i8dks,1) from ks_rejestry where id=:_id"); SqlAddParameter(":_id" , DN[0]); SqlOpenQuery(0,null); TKs = ReadSelect(0);
if(IsEmpty(DN[6]))
{
if(TKs[0]==3)
{
SqlSetCommand(" Select extract ( year from :term_p::date)::int2 "); SqlAddParameterT<DateTime>("term_p",DN[3]); SqlOpenQuery(0,null); T = ReadSelect(0);
SaveField("rok_kal",T[0]);
}
}
if(IsEmpty(DN[7]))
{
if(TKs[0]==3)
{
SqlSetCommand(" Select extract ( month from :term_p::date)::int2 "); SqlAddParameterT<DateTime>("term_p",DN[3]); SqlOpenQuery(0,null); T1 = ReadSelect(0);
SaveField("mc_kal",T1[0]);
}
}
}
}
}

public void A06()
{
DN1 = ReadField("d_wplywu","d_dowodu","id_ks_rejestry");
if (!IsEmpty(DN1[2]) ) {
 SqlSetCommand(" Select coalesce(data_licz,0) from ks_rejestry where id=:_id and coalesce(data_licz,0) in (1,2)"); SqlAddParameter("_id" , DN1[2]); SqlOpenQuery(0,null); DN2 = ReadSelect(0);
 if (IsSelect ) {
 // The SQL filter keeps data_licz at 1 or 2. A value of 1 selects d_wplywu (DN1[0]) and 2 selects
 // d_dowodu (DN1[1]).
 data=DN2[0]; result_date = DN1[data-1];
 } 
 } else {
 // Without a register id, the register is found by a constant name instead. If no row matches,
 // result_date stays unchanged.
 SqlSetCommand(" Select coalesce(data_licz,0) from ks_rejestry where rejestr='???' and coalesce(data_licz,0) in (1,2) ");SqlOpenQuery(0,null); var res = ReadSelect(0);
 if (IsSelect) { data=res[0]; result_date = DN1[data-1]; }
}
}
	}
}
