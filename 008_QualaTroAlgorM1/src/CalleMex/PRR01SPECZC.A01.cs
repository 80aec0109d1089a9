/*
 * Fills a set of named values by reading fields from the "PRR01" panel and the master record, then
 * turning several IDs and codes into display text through single-value SQL lookups. Each lookup
 * runs only when its source field is non-empty. Otherwise a one-element default array is used, so
 * the later SetValue calls can always read index 0. Each query follows the same sequence:
 * SqlSetCommand, SqlAddParameter, SqlOpenQuery, then ReadSelect.
 */
using System.Data.OleDb;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
public partial class PRR01SPECZC : AlgorBase
{
public void A01()
{
Edytuj(true);
T1 = ReadFieldPanel("PRR01","id_kontr_perso","id_ks_waluta");
// Positions in T follow the order of the names listed here, from 0 (oczkox) to 12
// (cena_umowa_wal), and the code below depends on them.
T = ReadFieldMaster("oczkox","oczkoy","id_mg_slin_nosny","id_mg_slin_laczacy","serratednosny","dlugl","szerb","ocynk","rodzaj","cena_wyl","cena_umowa","cena_wyl_wal","cena_umowa_wal");
if (!IsEmpty(T[2]))
{
// The database strips 'PN' from indek before it is returned.
SqlSetCommand(" SELECT replace(indek,'PN','') FROM mg_slin sl WHERE id = :_id_mg_slin_nosny ");
SqlAddParameter("_id_mg_slin_nosny",T[2]);
SqlOpenQuery();
NOSNY = ReadSelect();
}
else NOSNY = Tabl("");
if (!IsEmpty(T[3]))
{
SqlSetCommand(" SELECT indek FROM mg_slin sl WHERE id = :_id_mg_slin_laczacy ");
SqlAddParameter("_id_mg_slin_laczacy",T[3]);
SqlOpenQuery();
LACZACY = ReadSelect();
}
else LACZACY = Tabl("");
if (!IsEmpty(T[4]))
{
// The database converts the boolean into 'Tak' or 'Nie'. An empty field gives "???".
SqlSetCommand(" SELECT CASE WHEN :_oldserr_n THEN 'Tak' ELSE 'Nie' END ");
SqlAddParameterT<bool>("_oldserr_n",T[4]);
SqlOpenQuery();
SER = ReadSelect();
}
else SER = Tabl("???");
if (!IsEmpty(T[7]))
{
SqlSetCommand(" SELECT CASE WHEN :_oldserr_n THEN 'Tak' ELSE 'Nie' END ");
SqlAddParameterT<bool>("_oldserr_n",T[7]);
SqlOpenQuery();
OCY = ReadSelect();
}
else OCY = Tabl("???");
if (!IsEmpty(T[8]))
{
SqlSetCommand(" SELECT poz.opis FROM firma_slownik sl LEFT JOIN firma_slownik_poz poz ON poz.id_firma_slownik=sl.id WHERE sl.kods='PRODUKT' AND poz.kods=:kods ");
SqlAddParameterT<string>("kods",T[8]);
SqlOpenQuery();
RODZ = ReadSelect();
}
else RODZ = Tabl("");
if (!IsEmpty(T1[1]))
{
SqlSetCommand(" SELECT symbw FROM ks_waluta WHERE id=:_id ");
SqlAddParameterT<long>("_id",T1[1]);
SqlOpenQuery();
WAL = ReadSelect();
}
else WAL = Tabl("");
if (!IsEmpty(T1[0]))
{
SqlSetCommand(" SELECT k.nip as k FROM kontr_perso k_p inner JOIN kontr k ON (k.id = k_p.id_kontr) WHERE k_p.kp = 'K' AND k_p.id=:_id ");
SqlAddParameterT<long>("_id",T1[0]);
SqlOpenQuery();
KON = ReadSelect();
}
else KON = Tabl("");
if (IsEmpty(T[0])) SetValue("_oczkox",NULL);
else SetValue("_oczkox",ToString(ToInt(T[0])));
if (IsEmpty(T[1])) SetValue("_oczkoy",NULL);
else SetValue("_oczkoy",ToString(ToInt(T[1])));
SetValue("_nosny",ToString(NOSNY[0]));
SetValue("_laczacy",ToString(LACZACY[0]));
SetValue("_serr",ToString(SER[0]));
SetValue("_produkt",ToString(RODZ[0]));
// Length and width are cleared for product codes KW and KZ. For other codes they are stored as
// integers.
if (ToString(T[8])=="KW" || ToString(T[8])=="KZ") 
{
SetValue("_dlugosc",NULL);
SetValue("_szerokosc",NULL);
}
else
{
SetValue("_dlugosc",ToString(ToInt(T[5])));
SetValue("_szerokosc",ToString(ToInt(T[6])));
}
SetValue("_nip",ToString(KON[0]));
SetValue("_waluta",ToString(WAL[0]));
SetValue("_ocynk",ToString(OCY[0]));
// The currency field picks the price pair. With no currency and T[10] empty, _cena1 takes T[9].
// With a currency and T[12] filled, it takes T[12].
if (IsEmpty(T1[1]))
{
if (IsEmpty(T[10]))
{
SetValue("_cena1",ToString(T[9]));
}
else
{
SetValue("_cena1",ToString(T[10]));
}
}
else
{
if (IsEmpty(T[12]))
{
SetValue("_cena1",ToString(T[11]));
}
else
{
SetValue("_cena1",ToString(T[12]));
}
}
// The remaining values are always cleared.
SetValue("_cena2",NULL);
SetValue("_cena3",NULL);
SetValue("_masa1",NULL);
SetValue("_masa2",NULL);
}
}
}
