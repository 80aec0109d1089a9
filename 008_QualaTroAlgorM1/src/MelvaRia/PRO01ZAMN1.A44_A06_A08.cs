/*
 * Switches which of two column sets panel PRO01ZAMN2 shows, depending on the register code, and
 * checks the PRO00 project through a database function before running PRO01ZAMN2 algorithm 40. It
 * also reruns A43 only when the selected register id changes.
 */
using System.Windows.Forms;
using QualaTro;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.MelvaRia{
  public partial class PRO01ZAMN1 : AlgorBase{
    
    public void A44(){
        TName1       = Tabl( "id_mg_magazyny", "id_mg_slin", "nazwa", "id_mg_przeliczniki", "ilosc_przel", "id_mg_jmiar", "ilosc", "nrkatalog_1", "producent_1");
        TName2       = Tabl( "x_1", "y_1", "z_1", "obrobka_1", "fi_1", "nazwa_1", "material_1");
        // TName1 and TName2 always get opposite flags, and the flags swap when rej is not STA.
        if((bool)(rej=="STA")){
            HideColumnPanel( "PRO01ZAMN2", true, TName1);
            HideColumnPanel( "PRO01ZAMN2", false, TName2);
        }else{
            HideColumnPanel( "PRO01ZAMN2", false, TName1);
            HideColumnPanel( "PRO01ZAMN2", true, TName2);
        }
        
    }
    
    public void A06(){
        TP                          = ReadFieldPanel( "PRO00", "id");
        SqlSetCommand( " SELECT produkcja.uprawnienia('Z'::text,:_id::text) " , 0);
        SqlAddParameterT<string>( "_id", TP[0]);
        SqlOpenQuery( 0, null);
        S                           = ReadSelect( 0);
        // A false result sets result to false but does not return, so idprojekt is still set and
        // algorithm 40 still runs.
        if((bool)(!S[0])){
            ShowM( "Projekt zamknięty", "Komunikat", 0, 2);
            result                      = false;
        }
        T                           = ReadFieldPanel( "PRO01ZAMN1", "id");
        idprojekt                   = T[0];
        RunAlgor( "PRO01ZAMN2", 40);
        
    }
    
    public void A08(){
        TRP                         = ReadField( "id_mg_zam_rejestry", "id", "id_mg_zam_obce_column");
        // _id_rej holds the last register id seen, so A43 runs only when the selection changes.
        if((bool)(!Equals(_id_rej, TRP[0]))){
            A43();
        }
        SaveView( ":ZAMN1IDREJ", TRP[0]);
        _id_rej                     = TRP[0];
        
    }
    
  }
}
