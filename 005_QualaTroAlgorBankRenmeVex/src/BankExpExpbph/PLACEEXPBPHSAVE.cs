/*
 * Exports data to a CSV file at the path in TBId[1], then uploads it by FTP for companies whose
 * idfirm is ODG or WPK, using settings stored for the 'ftp' user. The company row is read first
 * because its ninth column decides whether the upload runs. A failed upload shows its message as
 * details and stops.
 */
using System.Linq;

namespace QualaTro.Algor.BankRenmeVex.BankExpExpbph
{
    public class PLACEEXPBPHSAVE : AlgorBase
    {
        public void A01()
        {
            SqlSetCommand(" SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,idfirm FROM iksys.v_firma_fak ");
            SqlOpenQuery();
            TFirma = ReadSelect();

            // When column 7 of TBank is empty, encoding 2 is used.
            _kodowanie = IsEmpty(TBank[7]) ? 2 : TBank[7];

            DtvToCsv(TBId[1], ",", "P", "yyyyMMdd", _kodowanie);

            if (TFirma[8] == "ODG" || TFirma[8] == "WPK")
            {
                // upraw_kat holds five '|'-separated fields: fields 0, 2, 3 and 4 feed FtpClient,
                // and field 1 is a remote prefix.
                SqlSetCommand("select split_part(upraw_kat,'|',1),split_part(upraw_kat,'|',2),split_part(upraw_kat,'|',3),split_part(upraw_kat,'|',4),split_part(upraw_kat,'|',5) from iksys.users where user_name='ftp'");
                SqlOpenQuery();
                KON = ReadSelect();
                if (IsSelect)
                {
                    // An empty first field means nothing is sent.
                    if (!IsEmpty(KON[0]))
                    {
                        jest_plik = ExistsFile(TBId[1]);
                        if (jest_plik)
                        {
                            // The stored password has ';' in place of ':', restored before use.
                            pass = Replace(KON[3], ";", ":");
                            par = ToBool(KON[4]);
                            FtpClient(KON[0], KON[2], pass, par);
                            sciezka = TBId[1];
                            MyPathMyFile(TBId[1]);
                            file = MyFile;
                            // The prefix is joined to the file name as is, so 'out/' plus 'a.csv'
                            // gives 'out/a.csv'.
                            if (!IsEmpty(KON[1]))
                                plik = KON[1] + file;
                            else
                                plik = file;
                            // A non-empty result is treated as a failure message.
                            xx = FtpUpload(plik, sciezka);
                            if (!IsEmpty(xx))
                            {
                                ShowS("Plik nie został wysłany.\n Naciśnij Szczegóły aby zobaczyć komunikat", "Info", eMB.OK, xx, 0, 0, eMBi.Warning);
                                return;
                            }
                            ShowM("Plik zapisano na serwerze ftp", "Przelewy", eMB.OK, 0);
                        }
                    }
                }
            }
        }
    }

}
