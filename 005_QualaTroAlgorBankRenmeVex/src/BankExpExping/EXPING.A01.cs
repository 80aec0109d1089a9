using QualaTro.Algor ;

namespace QualaTro.Algor.BankRenmeVex.BankExpExping
    {
    public partial class EXPING : AlgorBase
   {
    ////////////////////////////////////////////////////////////////
    public void A01()
    {
    // odczytanie tablicy BANK
    nr_fak1 = "";
    nr_fak2 = "";

    lp = lp + 1;
    id_bank = t2[0];
    kontr = t2[18];
    // Characters taken from t2[16] starting at index 2 become the bank number; the second argument
    // 8 is presumably a length, as is usual for Substring.
    nr_banku = ToInt( Substring( t2[16], 2, 8 ) );
    // Account number only for SLA.
    if (TFirma[8] == "SLA")
      konto = t2[5];
    else
      konto = "";
    kwota = kwota + t2[3];
    suma = suma + t2[3];
    // A comma is added before every invoice number, including the first, so the list starts with a
    // comma.
    nr_fak = nr_fak + "," + t2[12];
    nr_fak_sla = t2[12];

    t = TablCopy( t2 ); // skopiuj dane do tablicy wynikowej
    }
    }
    }
