/*
 * Declares an abstract base for cash register drivers in which every member of the register
 * interface is left abstract. Each concrete driver therefore supplies its own connection handling,
 * reads, writes and deletes. The base adds only a shared helper that shows an error dialog.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Fiscal
{
    public abstract class FiscalCashRegister : IFiscalCashRegister
    {
	    #region IFiscalCashRegister Members

	    /// <summary>
	    /// The connection string, register number, header text and encoding number arrive as
	    /// separate arguments, and each override decides how to use them.
	    /// </summary>
	    public abstract void OpenConnection(string connectionString, string cashRegisterNumber, string cashRegisterHeader, int nrEncoding);
	    public abstract void CloseConnection();
	    public abstract string ReadNrKasy();
	    public abstract void WriteNrKasy(String value);
	    public abstract string ReadZegar();
	    public abstract string ReadTowar(string value);
	    public abstract void WriteTowar(string value);
	    public abstract string ReadTowarMax();
	    public abstract string ReadJednost();
	    public abstract void WriteJednost(string value);
	    public abstract string ReadTWagMax();
	    public abstract void WriteTWaga(string value);
	    public abstract string ReadSpOpMax(string value);
	    public abstract string ReadPSprzed();
	    public abstract string ReadRekorMax();
	    public abstract void DeleteTowar(string value);
	    public abstract void DeleteTowarMax();
	    public abstract string ReadGrupa();
	    public abstract void WriteGrupa(string value);
	    public abstract void DeleteGrupa(string value);
	    public abstract void DeleteGrupaMax();
	    public abstract string ReadPlat();
	    public abstract void WritePlat();
	    public abstract string ReadTypUrz();
	    public abstract string ReadStatus();
	    public abstract string ReadDaneUz();
	    public abstract void WriteBlok(string value);
	    public abstract string ReadNrTowar();
	    public abstract string ReadRabNPod();
	    public abstract string ReadNrParag();
	    public abstract string ReadPodatek();
	    public abstract string ReadSBajty();
	    public abstract string ReadSTowar(string value);
	    public abstract void WriteSTowar(string value);
	    public abstract void DeleteSTowar(string value);
	    public abstract string ReadSTowMax();
	    public abstract void DeleteSTowMax();
	    public abstract void DeleteSprawdz();
	    /// <summary>
	    /// KasaToMagazyn and MagazynToKasa take no arguments and return nothing, so an override has
	    /// no return value for reporting a failure. ShowError below is available to overrides for
	    /// that purpose.
	    /// </summary>
	    public abstract void KasaToMagazyn();
	    public abstract void MagazynToKasa();

	    #endregion

	    /// <summary>
	    /// Every error goes through Messages.ShowError with the same fixed caption, and the final
	    /// true is passed to it unchanged.
	    /// </summary>
	    protected void ShowError(String s)
        {
            Messages.ShowError(s, "Komunikat", true);
        }
    }
}
