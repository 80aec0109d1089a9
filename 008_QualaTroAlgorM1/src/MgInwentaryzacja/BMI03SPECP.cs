/*
 * Splits a counted inventory row in two through the database function mg.inw_podziel_ri, after
 * several checks that each show a message and stop. The group's differences must not already be
 * added, the row's i_kartotek must be zero, and the user must enter a quantity strictly between
 * zero and the counted amount.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.CodeDom.Compiler;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.MgInwentaryzacja
{
public  class BMI03SPECP:AlgorBase
  {
    public void A00()
    {
        // A[0] holds grupa and A[1] holds rok, following the order of the field-name array.
        A = (object[])(ReadFieldMaster(new string[] { "grupa","rok" }));
        SqlSetCommand("SELECT roznice_dopisano FROM mg_grupy_inw WHERE rok=:_rok AND grupa=:_grupa",0);
        SqlAddParameter("_rok",A[1]);
        SqlAddParameter("_grupa",A[0]);
        SqlOpenQuery();
        DOPISANO = (object[])(ReadSelect());
        if (DOPISANO[0])
        {
           ShowM("Podział niemożliwy\n Skreśl najpierw dopisane różnice inwentaryzacyjne dla grupy "+ToString(A[0]),"Magazyn");
           return;
        }
        Gr=(object[])(ReadField(new string[] { "id","i_spisana","i_kartotek" }));
        // Only rows whose i_kartotek equals zero may be split.
        if(Gr[2]!=0m)
        {
         ShowM("Dzielić można tylko w przypadku RI+","Magazyn");
         return;
        }
        ilosc=MyInputBox("Currency","Podaj ilość ");

        // Cancel or empty input leaves without a message.
        if(ilosc=="Cancel" || IsEmpty(ilosc)){return;}
        ilosc=ToDecimal(ilosc);
        // Both bounds are exclusive: with i_spisana 10, entries 0 and 10 are rejected, while 9.5
        // passes.
        if(ilosc<=0m || ilosc>=Gr[1])
        {
            ShowM("Podałeś ilość większą bądź równą ilości spisanej\n Podział nie nastąpi","Magazyn");
            return;
        }
        SqlSetCommand("SELECT mg.inw_podziel_ri(:_id::bigint, :_ilosc::numeric)",0);
        SqlAddParameter("_id",Gr[0]);
        SqlAddParameter("_ilosc",ilosc);
        SqlOpenDml();
        // The grid is reloaded only after the database function has run.
        GridRefresh("MI03SPEC");
    }
  }
}
