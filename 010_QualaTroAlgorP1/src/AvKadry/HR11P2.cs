/*
 * A04 shows a message and sets result to false when the master's d_end_umowy holds a value. A05
 * copies the master's d_start into d_od only when PosCP(0) returns 0.
 */
using System;
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry {
public class HR11P2 : AlgorBase {
  

   public void A04() {

 






DEND = (object[])(ReadFieldMaster("d_end_umowy"));
if(!IsEmpty(DEND[0]))
{
ShowM("Pracownik zwolniony - nie można dodawać rekordów (sprawdź datę zwolnienia) ","Komunikat",0,2);
result=false;
return;
}










  } // A04











   public void A05() {
iRec=PosCP(0);
if(iRec==0)
{
D=(object[])ReadFieldMaster("d_start");
SaveField("d_od",D[0]);
}








  } // A05













}
} // namespace
