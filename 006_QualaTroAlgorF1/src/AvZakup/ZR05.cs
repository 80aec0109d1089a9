/*
 * Handlers on an AlgorBase subclass check and act on a transfer record, passing values between
 * steps through the shared field T. A06 and A09 read the current record and query whether the
 * kontr row joined to the record's id_kontr_perso is blocked. When it is, they show a message and
 * set result to false. A09 also rejects a split-payment transfer whose VAT amount is zero or
 * missing. A11 clears the transfer flag on the linked ks_faz or ks_velsavik row, A12 refreshes the
 * matching grid, and A16 passes a row id to a database function.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvZakup
{
    public class ZR05 : AlgorBase
    {
        
        public void A06()
        {
                        T = ReadField("id_kontr_perso","status");
                        // The WHERE on kp.id filters out the unmatched rows of the LEFT JOIN. An
                        // unknown id_kontr_perso returns no row, IsSelect is false, and the check
                        // passes. coalesce treats a null blokada as not blocked.
                        SqlSetCommand(" SELECT coalesce(k.blokada,false) FROM kontr k LEFT JOIN kontr_perso kp ON kp.id_kontr=k.id WHERE kp.id=:_id");
                        SqlAddParameterT<long>("_id",T[0]) ;

                        SqlOpenQuery();
                        TKon = ReadSelect();
                        if(IsSelect)
                                if(TKon[0])
                                {
                                    ShowM("Kontrahent zablokowany nie można wykonać przelewu.","Komunikat",0,2);
                                     // result is only ever set to false here, never back to true,
                                     // so a failure from an earlier step is kept.
                                     result=false;
                                }
        }
        public void A09()
        {
                        T = ReadField("id_kontr_perso","status","splitpayment","przelew_vat");
                        // A null przelew_vat is coalesced to 0. For example, splitpayment true
                        // with przelew_vat null shows the message.
                        if ( T[2] && ToDecimal(Coalesce(T[3],0)) == 0 ) 
                        {
                                     ShowM ("Przelew 'MPP' wymaga podania 'Kwota VAT' różnej od zera","Komunikat",0,2);
                                     // There is no return here, so the blocked-contractor check
                                     // below still runs and can show a second message.
                                     result=false;
                        }
                        SqlSetCommand(" SELECT coalesce(k.blokada,false) FROM kontr k LEFT JOIN kontr_perso kp ON kp.id_kontr=k.id WHERE kp.id=:_id");
                        SqlAddParameterT<long>("_id",T[0]) ;

                        SqlOpenQuery();
                        TKon = ReadSelect();
                        if(IsSelect)
                                if(TKon[0])
                                {
                                     ShowM ("Kontrahent zablokowany nie można wykonać przelewu.","Komunikat",0,2);
                                     result=false;
                                }
                        
         }
         public void A11()
        {
            	        // The invoice id wins: ks_velsavik is updated only when id_ks_faz is empty, and
            	        // nothing runs when both are empty.
            	        T= ReadField("id_ks_faz","id_ks_velsavik");
	                    if(!IsEmpty(T[0]))
		                {
			                // The triggers are disabled and re-enabled around the UPDATE in one
			                // command, so clearing przelew does not fire faz_add_icolor or
			                // blokada_arch.
			                s1="\r\n" +
           			    "           \t\t\t    ALTER TABLE ks_faz disable trigger faz_add_icolor;\r\n" +
                        "                        ALTER TABLE ks_faz disable trigger blokada_arch;\r\n" +
           			    "           \t\t\t    UPDATE ks_faz SET przelew = false WHERE id=:_id;\r\n" +
           			    "           \t\t\t    ALTeR TABLE ks_faz enable trigger faz_add_icolor;\r\n" +
                        "                        ALTER TABLE ks_faz enable trigger blokada_arch;\r\n" +
            				"            \t\t\t\t";
			                SqlSetCommand(s1);
			                SqlAddParameter("_id",T[0]);
			                SqlOpenDml();
		                }
		                else if(!IsEmpty(T[1]))
                        {
            		        s1="\r\n" +
            		    "            \t\t    ALTER TABLE ks_velsavik disable trigger user;\r\n" +
            			"            \t\t\tUPDATE ks_velsavik SET przelew = false WHERE id=:_id;\r\n" +
            			"            \t\t\tALTeR TABLE ks_velsavik enable trigger user;\r\n" +
            				"            \t\t\t\t";
            			    // Only user triggers on ks_velsavik are switched off for the update; system
            			    // triggers keep running.
            			    SqlSetCommand(s1);
            			    SqlAddParameter("_id",T[1]);
            			    SqlOpenDml();
		        }			
        }
        public void A12()
        {
	                // Relies on T still holding the id_ks_faz/id_ks_velsavik pair read in A11, so A11
	                // must run first.
	                if(!IsEmpty(T[0]))
			        GridRefreshForm("Zakup","ZR01");
	                else if(!IsEmpty(T[1]))
			        GridRefreshForm("Księgowość","KR01");
        }
        public void A16()
        {
	                if(SpecPanelName=="ZR05BL")
		            {
			            // A selected grid row takes priority. With nothing selected, the current
			            // record's id is converted to text and used instead.
			            st=GridSelRow();
			            if(IsEmpty(st))
			            {
				            T = ReadField("id");
				            st= ToString(T[0]);
			            }
			            // The parameter is cast to text to match the string passed in. The
			            // function's result is stored in TW.
			            SqlSetCommand("select biala_lista_add(:st ::text ) ");
			            SqlAddParameterT<string> ("st", st);
			            SqlOpenQuery();
			            TW = ReadSelect();
			            // Refreshes the ZR05BL panel grid so it shows whatever the function
			            // changed.
			            GridRefresh("ZR05BL");
		
		            }
        }
        
        
    }
}
