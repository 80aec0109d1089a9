
/*
 * Exports TBId[1] to a CSV file, then uploads it by FTP and reports the result. The FTP settings
 * come from one database row, and the upload runs only when that row's first field is set and the
 * file exists.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpNbp
{
    public class PLACEEXPNBPSAVE:AlgorBase
    {
        
        public void A01()
        {
            // An empty TBank[7] falls back to encoding value 1.
            if (!(IsEmpty(TBank[7]))) _kodowanie = TBank[7]; else _kodowanie = 1;
            DtvToCsv(TBId[1], " ", "P", "yyyyMMdd", _kodowanie, ".");
            // upraw_kat holds five '|'-separated fields, read back as KON[0] to KON[4].
            SqlSetCommand("select split_part(upraw_kat,'|',1),split_part(upraw_kat,'|',2),split_part(upraw_kat,'|',3),split_part(upraw_kat,'|',4),split_part(upraw_kat,'|',5) from iksys.users where user_name='ftp'");
            SqlOpenQuery();
            KON =(object[])ReadSelect();
            if (IsSelect){
            if (!IsEmpty(KON[0])){
                jest_plik = ExistsFile(TBId[1]);
                if (jest_plik){
                    // The stored value holds ';' where the password passed on holds ':'.
                    pass = Replace(KON[3], ";", ":");
                    par = ToBool(KON[4]);
                    FtpClient(KON[0], KON[2], pass, par);
                    sciezka = TBId[1];
                    MyPathMyFile(TBId[1]);
                    @file = MyFile;
                    // When KON[1] is set, it is prepended to MyFile, so 'out/' and 'a.csv' give
                    // 'out/a.csv'.
                    if (!IsEmpty(KON[1])) plik = KON[1] + @file;
                    else plik = @file;
                    xx = FtpUpload(plik, sciezka);
                    // Any non-empty FtpUpload result counts as a failure and is shown as the
                    // dialog's details.
                    if (!IsEmpty(xx))
                    {
                       ShowS("Plik nie został wysłany.\n Naciśnij Szczegóły aby zobaczyć komunikat", 
                                "Info", 0, 
                                xx, 
                                0, 0, 2);
                    }else{
                        ShowM("Plik zapisano na serwerze ftp", "Przelewy", 0);
                    }
                                
                }
             }
            }
            
        }
    }
}
