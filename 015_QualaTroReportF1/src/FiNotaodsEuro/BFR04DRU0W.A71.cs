/*
 * Prints the NADRUK text lines matching abcNADRUK in two passes, filling placeholders with
 * contact, account, date and day-count values; druk1 becomes true only if any line matched.
 */
using QualaTro.Algor;
using System.Drawing.Imaging;



namespace QualaTro.Report.F1.FiNotaodsEuro
{
	public partial class BFR04DRU0W : ReportBase
	{
		public void A71()
		{ druk1=false; if((ilREK=DTVCount("NADRUK",2,"==",abcNADRUK))>0){
for(int ix=0; ix<2; ix++){AutoMin(ix);for(int i=1; i<=ilREK; i++){keyVn=DTVReadKeyV("NADRUK",i,2,"==",abcNADRUK);
tekst=DTVRead("NADRUK",keyVn,3); tekst=Replace(tekst,"<<osoba>>",Osoba[0]); tekst=Replace(tekst,"<<osoba_tel>>",Osoba[1]); tekst=Replace(tekst,"<<kontob>>",kontob); tekst=Replace(tekst,"<<data>>",ToString(Format(dzien,"dd.MM.yyyy"))); tekst=Replace(tekst,"<<iledni>>",ToString(iledni));bold=DTVRead("NADRUK",keyVn,4);
// A zero in field 4 prints with n01, any other value with n02.
if(bold==0) DruP("n01",tekst);else DruP("n02",tekst);}}druk1=true;}}}
}
