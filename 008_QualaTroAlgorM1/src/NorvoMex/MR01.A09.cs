/*
 * Checks whether the current record may be saved. If the record was already printed, it asks for a
 * correction reason and writes it to the open archive row. It then refuses the save when the
 * linked ks_faz row is blocked and has a d_ksieg value.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using System.Drawing.Printing;
namespace QualaTro.Algor.M1.NorvoMex
{
    public partial class MR01 : AlgorBase
    {
        public void A09()
        {
            // The code reads these fields by position: 0 is the print person, 2 is the record id,
            // 3 is the ks_faz link.
            dynamic[] _rf= ReadField2(new string[] { "osoba_print"
, "time_print"
, "id"
, "id_ks_faz"
});
            if((Length(_rf[0]))>0) {
                p= "";
                p= MyInputBox("TextBox"
                ,"Dokument był już wydrukowany! \nWprowadź przyczynę poprawy rekordu. \nAnuluj spowoduje wycofanie zmian"
                ,p
                ,"");
                // On cancel, result becomes false, but execution still continues to the ks_faz
                // check.
                if((p)==("Cancel")) {
                    ShowM("F10 anuluje zmiany."
                    ,"Magazyn"
                    ,0
                    ,0);
                    result= false;
                } else {
                    // A reason shorter than 8 characters triggers the prompt again. After that
                    // inner call returns, this call also runs the ks_faz check.
                    if((Length(p))<(8)) {
                        ShowM("Nie można zapisać bez podania przyczyny!"
                        ,"Magazyn"
                        ,0);
                        A09();
                    } else {
                        SqlSetCommand(@" UPDATE mg_velsavik_arch SET powod=:pp WHERE id=:idd AND enddate is null "
                        , 0);
                        SqlAddParameter("pp", p);
                        SqlAddParameterT<long>("idd", _rf[2]);
                        SqlOpenDml();
                    }
                }
            }
            if((_rf[3])>(0)) {
                SqlSetCommand("SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id = :_id_ks_faz"
                , 0);
                SqlAddParameterT<long>("_id_ks_faz", _rf[3]);
                SqlOpenQuery(0
                , null);
                TBlok = (object[])ReadSelect(0);
                // bloka_dekr true with an empty d_ksieg gives 0, so the save is still allowed.
                a= (!IsEmpty(TBlok[1]) && (TBlok[0])==(true))?(1):(0);
                if((a)==(1)) {
                    ShowM("Nie można dodawać faktury zadekretowanej."
                    ,"Magazyn"
                    ,0
                    ,2);
                    result= false;
                    return;
                }
            }
        }
    }
}
