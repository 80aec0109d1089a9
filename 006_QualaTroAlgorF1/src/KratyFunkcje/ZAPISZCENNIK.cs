
/*
 * Collects named input values and passes them in one call to the database function
 * kraty.cennik_zapisz, keeping what that call returns in KOM. A00 reads the inputs, binds them to
 * the command on query slot 0, runs it and reads the result, in that order. Several inputs go into
 * fields rather than locals, so they stay on the object after A00 returns.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class ZAPISZCENNIK : AlgorBase
    {
        public void A00()
        {
            oczkox = GetValue("_oczkox");
            oczkoy = GetValue("_oczkoy");
            nosny = GetValue("_nosny");
            laczacy = GetValue("_laczacy");
            string serr = GetValue("_serr");
            string produkt = GetValue("_produkt");
            nip = GetValueC("_nip");
            waluta = GetValue("_waluta");
            dlugosc = GetValue("_dlugosc");
            string szerokosc = GetValue("_szerokosc");
            string ocynk = GetValue("_ocynk");
            rodzaj = GetValue("_rodzaj");
            cena1 = GetValue("_cena1");
            cena2 = GetValue("_cena2");
            string cena3 = GetValue("_cena3");
            string masa1 = GetValue("_masa1");
            string masa2 = GetValue("_masa2");

            // Every argument except the two flags is cast to text in SQL, so the function receives
            // strings. The same slot index 0 must be used for command, open and read.
            SqlSetCommand("SELECT kraty.cennik_zapisz(:_update::boolean,:_kontr::boolean,:_produkt::text,:_oczkox::text, :_oczkoy::text, :_nosny::text, :_laczacy::text,:_dlugosc::text,:_szerokosc::text,:_serr_n::text,:_ocynk::text,:_nip::text,:_waluta::text,:_rodzaj::text,:_cena1::text,:_cena2::text,:_cena3::text,:_masa1::text,:_masa2::text)", 0);
            SqlAddParameter("_produkt", produkt);
            SqlAddParameter("_oczkox", oczkox);
            SqlAddParameter("_oczkoy", oczkoy);
            SqlAddParameter("_nosny", nosny);
            SqlAddParameter("_laczacy", laczacy);
            // The placeholder is named _serr_n but takes the value read under the key _serr.
            // Parameter names must match the SQL placeholders, not the input keys.
            SqlAddParameter("_serr_n", serr);
            SqlAddParameter("_ocynk", ocynk);
            SqlAddParameter("_dlugosc", dlugosc);
            SqlAddParameter("_szerokosc", szerokosc);
            SqlAddParameter("_nip", nip);
            SqlAddParameter("_waluta", waluta);
            SqlAddParameter("_rodzaj", rodzaj);
            SqlAddParameter("_cena1", cena1);
            SqlAddParameter("_cena2", cena2);
            SqlAddParameter("_cena3", cena3);
            SqlAddParameter("_masa1", masa1);
            SqlAddParameter("_masa2", masa2);
            // _update and _kontr are not read in A00. Their current values on the object are bound
            // here and cast to boolean in SQL.
            SqlAddParameter("_update", _update);
            SqlAddParameter("_kontr", _kontr);

            SqlOpenQuery(0, null);
            // The cast throws InvalidCastException if ReadSelect returns a non-null value that is
            // not object[]. A null result passes through as null.
            KOM = (object[])ReadSelect(0);
        }
    }
}
