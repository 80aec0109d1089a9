/*
 * Looks up the skladniki name matching the id_skladnika field and draws it at (10,20) with color2;
 * A10 just runs A03.
 */
namespace QualaTro.Algor.P1.AvKadry
{
public class HR05BZB2:AlgorBase
{
public void A03 ()
{
il=RecCount ();
if (il>0)
{
T=((object[])(ReadField ("id_skladnika")));
// Nothing is drawn without records or with an empty id.
if (!IsEmpty(T[0]))
{
SqlSetCommand(@" SELECT nazskl FROM skladniki WHERE id=:_id ");
SqlAddParameter("_id",T[0]);
SqlOpenQuery(0);
G=((object[])(ReadSelect ()));
font=(Tabl ("Verdana",9,1));
color="0;0;0";
color1="0;64;128";
color2="0;128;0";
DrawString (G[0],"font",color2,10,20);
}
}
}
public void A10 ()
{
A03 ();
}
}
}
