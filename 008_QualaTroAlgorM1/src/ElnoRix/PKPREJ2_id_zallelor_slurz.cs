/*
 * Fills each empty rate field of the record with the matching price from the zallelor_slurz row
 * whose id the record holds.
 */
namespace QualaTro.Algor.M1.ElnoRix
{
public class PKPREJ2_id_zallelor_slurz : AlgorBase
{
public void A03()
{
T=(object[]
)ReadField("id_zallelor_slurz","stawka_godz","stawka_km","stawka_postoj","stawka_dojazd");
if(
!IsEmpty(T[0]))
{
// Column order here must match the NR indexes used below.
SqlSetCommand("select cena_czas, cena_km, cena_postoj, cena_dojazd from zallelor_slurz where id=:_id",0);
SqlAddParameter("_id", T[0]);
SqlOpenQuery(0);
NR=(object[]
)ReadSelect(0);
if(
IsEmpty(T[1]))
{
SaveField("stawka_godz", NR[0]);
}
if(
IsEmpty(T[2]))
{
SaveField("stawka_km", NR[1]);
}
if(
IsEmpty(T[3]))
{
SaveField("stawka_postoj", NR[2]);
}
if(
IsEmpty(T[4]))
{
SaveField("stawka_dojazd", NR[3]);
}
}
}
}
}
