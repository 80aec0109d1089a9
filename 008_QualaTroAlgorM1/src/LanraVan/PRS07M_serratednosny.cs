/*
 * For a new record whose rodzaj field is KW or SW, calls a database function on four of the read
 * fields and saves its first result column.
 */
using QualaTro.Algor;
#line default

namespace QualaTro.Algor.M1.LanraVan
{
public class PRS07M_serratednosny
#line hidden
 : AlgorBase
{
public void A03()
{
r = IsNewRecord();
#line 21
if (r) {
T = ReadField(new string[] { "id_mg_slin_nosny","oczkoy","serratednosny","dlugl","rodzaj" });
#line 22
// A missing rodzaj becomes empty, so it matches neither KW nor SW.
T[4] = Coalesce(T[4], "");
#line 23
if (!IsEmpty(T[0])) {
#line 24
if ((T[4] == "KW" || T[4] == "SW")) {
#line 26
SqlSetCommand(" SELECT kraty.podpowiedz_laczacy(:id_nosny, :oczkoy, null, :serrn, :dlugl, false)", 0);
#line 27
SqlAddParameter(0, "id_nosny", T[0]);
#line 28
SqlAddParameterT<decimal>(0, "oczkoy", T[1]);
#line 29
SqlAddParameterT<bool>(0, "serrn", T[2]);
#line 30
SqlAddParameterT<decimal>(0, "dlugl", T[3]);
#line 32
SqlOpenQuery(0);
#line 33
TLaczacy = ReadSelect();
#line 34
SaveField("id_mg_slin_laczacy", TLaczacy[0]);
#line 35
} 
 } 
 } 

}
}
}
