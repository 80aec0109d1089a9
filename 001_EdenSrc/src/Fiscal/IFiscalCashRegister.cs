/*
 * Declares a fiscal cash register session: OpenConnection takes a connection string, register
 * number, header text and an int encoding number, and CloseConnection ends the session. The other
 * members are Read, Write and Delete operations over named record groups; they pass values as
 * strings, and several have a Max counterpart. KasaToMagazyn and MagazynToKasa take no arguments
 * and return nothing.
 */
namespace Eden.Src.Fiscal {
    public interface IFiscalCashRegister {
        void OpenConnection(string connectionString, 
                            string cashRegisterNumber, 
                            string cashRegisterHeader,
                            int nrEncoding);

        void CloseConnection();
        string ReadNrKasy();
        void WriteNrKasy(string value);
        string ReadZegar();

        string ReadTowar(string value);
        void WriteTowar(string value);
        string ReadTowarMax();

        string ReadJednost();
        void WriteJednost(string value);

        string ReadTWagMax();
        void WriteTWaga(string value);

        string ReadSpOpMax(string value);
        string ReadPSprzed();
        string ReadRekorMax();

        void DeleteTowar(string value);
        void DeleteTowarMax();

        string ReadGrupa();
        void WriteGrupa(string value);
        void DeleteGrupa(string value);
        void DeleteGrupaMax();

        string ReadPlat();
        /// <summary>
        /// WritePlat takes no value, unlike the other Write members.
        /// </summary>
        void WritePlat();

        string ReadTypUrz();
        string ReadStatus();
        string ReadDaneUz();

        void WriteBlok(string value);

        string ReadNrTowar();

        string ReadRabNPod();
        string ReadNrParag();
        string ReadPodatek();
        string ReadSBajty();

        string ReadSTowar(string value);
        void WriteSTowar(string value);
        void DeleteSTowar(string value);
        string ReadSTowMax();
        void DeleteSTowMax();

        /// <summary>
        /// DeleteSprawdz has no Read or Write partner.
        /// </summary>
        void DeleteSprawdz();

        void KasaToMagazyn();
        void MagazynToKasa();
    }
}
