/*
 * Changes the payment date of the selected purchase invoice after a confirmation and a date
 * prompt, updating ks_faz in one transaction with two triggers disabled around the update, then
 * refreshing grid ZR01.
 */
namespace QualaTro.Algor.F1.ZaFunkcje{
/// <summary>BZAR01DZAP</summary>
public class BZAR01DZAP:AlgorBase
   {
        
        /////////////
        // methods //
        /////////////
   
   ////////
   // A0 //
   ////////
   public void A00() {
   il=RecCount();
   if (il>0)
      {
      T=ReadField("id","nr_dowodu","data_zaplaty");
      y=ShowM("Czy zmienić datę zapłaty dla faktury "+T[1]+" ???","Zakup",4);
      if(y==6)
	    {
        data=MyInputBox("NullDateTimePicker","Proszę wybrać datę zapłaty",ToString(Data()),"");
	    if(data=="Cancel")return;
	    // An empty answer clears the payment date to NULL instead of converting it.
	    if(data=="")data=NULL;
	    else data=ToDate(data);
	    SqlBegin();
	    SqlSetCommand(" ALTER TABLE ks_faz disable trigger blokada_arch;"+
        " ALTER TABLE ks_faz disable trigger faz_add_icolor; ");
        SqlOpenDml();
        SqlSetCommand("UPDATE ks_faz set data_zaplaty=:_data where id=:_id");
        SqlAddParameter("_id",T[0]);
        SqlAddParameterT<System.DateTime>("_data",data);
        SqlOpenQuery();
        // Re-enabling the triggers before commit keeps it in the update's transaction.
        SqlSetCommand(" ALTeR TABLE ks_faz enable trigger blokada_arch;"+
        " ALTeR TABLE ks_faz enable trigger faz_add_icolor; ");
        SqlOpenDml();
        SqlCommit();
        GridRefresh("ZR01",T[0]);
        }
      }
   }
   }}
