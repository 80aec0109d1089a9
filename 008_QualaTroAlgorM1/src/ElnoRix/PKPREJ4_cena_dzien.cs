/*
 * Computes two fields of the current record: A01 fills cena_dzien from a database function when it
 * is zero, and A03 sets cena_dzien_rabat as cena_dzien reduced by the percentage in pr_rabatu, so
 * A03 sees a looked-up value only if A01 ran first.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.ElnoRix
{
    public class PKPREJ4_cena_dzien : AlgorBase
    {
        public void A01()
        {
            TStan = ReadField2("id_zallelor_slurz", "id_kontr_perso", "rodzaj_kontr", "cena_dzien");
            // The lookup runs only when cena_dzien is exactly zero; any nonzero stored value is
            // kept.
            if ( (TStan[3] == 0m) )
            {   Cena = Tabl(0);
                Cena[0] = 0;
                SqlSetCommand("select zallelor_wagony_cena(:_id_zallelor_slurz,:_id_kontr_perso,:_rodzaj_kontr)", 0);
                SqlAddParameter("_id_zallelor_slurz", TStan[0]);
                SqlAddParameter("_id_kontr_perso", TStan[1]);
                SqlAddParameter("_rodzaj_kontr", TStan[2]);
                SqlOpenQuery(0, null);
                Cena = ReadSelect(0);
                sp = Cena[0];
                SaveField("cena_dzien", sp);
            }
        }
        
        public void A03()
        {
            TStan = ReadField("cena_dzien", "pr_rabatu", "cena_dzien_rabat", "ilosc");
            // Nothing is written while ilosc or cena_dzien is empty.
            if ( !IsEmpty(TStan[3]) )
            {   if ( !IsEmpty(TStan[0]) )
                {   if ( !IsEmpty(TStan[1]) )
                    {   if ( (TStan[1] != 0) )
                        {   sp = (TStan[0] * (100 - TStan[1]) / 100);
                            SaveField("cena_dzien_rabat", sp);
                        }
                        else
                        {   sp = TStan[0];
                            SaveField("cena_dzien_rabat", sp);
                        }
                    }
                    else
                    {   sp = TStan[0];
                        SaveField("cena_dzien_rabat", sp);
                    }
                }
            }
        }
    }
}
