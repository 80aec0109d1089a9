/*
 * Copies the first value of the pracownik field into this database user's temp_kody_kreskowe rows.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.M1 {
namespace TorneVex {
public class PRO12_pracownik  : AlgorBase {

public void A03() {
 T = ReadField("pracownik");
 SqlSetCommand(" UPDATE produkcja.temp_kody_kreskowe set pracownik = :_id where user_name = current_user ");
 // Only T[0] is bound, as a long; other values read are ignored.
 SqlAddParameterT<long>("_id", T[0]);
 SqlOpenQuery();
}

}
}
}
