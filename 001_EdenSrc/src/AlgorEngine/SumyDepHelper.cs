/*
 * Loads deposit-sum entries from an XML file into bgk_sumydep, replacing what was there. ReadXml
 * deserializes the file into a SumyDep. ReadSumyDep runs the delete, the read and one insert per
 * SUMA_DEP entry on DbFactory.CurrConn inside a single transaction, so the table ends up either
 * holding all of the file's entries or unchanged.
 */
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Eden.Src.AlgorEngine
{
  public static class SumyDepHelper
  {
    /// <summary>
    /// Replaces the whole bgk_sumydep table with the SUMA_DEP entries from the file, in one
    /// transaction: any error after the DELETE rolls it back, so the table keeps its rows. The
    /// error is shown, not rethrown.
    /// </summary>
    public static void ReadSumyDep(string fileName)
    {
      // Declared outside the try so the catch can roll back; it stays null if BeginTransaction
      // itself fails, hence the null-conditional Rollback.
      IDbTransaction transaction = null;
      try
      {
        transaction = DbFactory.CurrConn.BeginTransaction();
        // The delete runs before the file is read; a file that is missing or cannot be parsed
        // rolls it back.
        using (var cmd = DbFactory.GetCommand("DELETE FROM bgk_sumydep", DbFactory.CurrConn, transaction))
        {
          cmd.ExecuteNonQuery();
        }

        var sumyDeq = ReadXml(fileName);

        // If Sumy is null, foreach throws and the catch rolls back, keeping the old rows.
        foreach (var item in sumyDeq.Sumy)
        {
          // Each command is created on CurrConn with the open transaction, so its insert is undone
          // along with the delete on rollback.
          using (var cmd = DbFactory.GetCommand("INSERT INTO bgk_sumydep (" +
                                                "id, Lp, IdAnDef, Sygnatura, TypPodmiotu, Saldo, Status, Rachunek, Waluta, NrKolejny, Kapital, OdsNalBo, " +
                                                "OdsetkiSkNalBo, OdsKap, Odsetki, DepozytData, ObcDepozyt, RachunekSds, DataDanych," +
                                                "TytulPierwszegoPrzelewu1, TytulPierwszegoPrzelewu2, DaneDodatkowe1, DaneDodatkowe2, DaneDodatkowe3, DaneDodatkowe4, OdsetkiNalezneLacznie," +
                                                "ObciazeniaOdsetek, ObciazeniaKapitalu, NowaObslSumyDepoz ) " +
                                                "VALUES(" +
                                                ":Id, :Lp, :IdAnDef, :Sygnatura, :TypPodmiotu, :Saldo, :Status, :Rachunek, :Waluta, :NrKolejny, :Kapital, :OdsNalBo," +
                                                ":OdsetkiSkNalBo, :OdsKap, :Odsetki, :DepozytData, :ObcDepozyt, :RachunekSds, :DataDanych," +
                                                "coalesce(:TytulPierwszegoPrzelewu1,''), coalesce(:TytulPierwszegoPrzelewu2,''), coalesce(:DaneDodatkowe1,''), coalesce(:DaneDodatkowe2,''), coalesce(:DaneDodatkowe3,''), coalesce(:DaneDodatkowe4,''), :OdsetkiNalezneLacznie," +
                                                ":ObciazeniaOdsetek, :ObciazeniaKapitalu, :NowaObslSumyDepoz)", DbFactory.CurrConn, transaction))
          {
            DbFactory.AddDataParameter(cmd, "id", item.Id);
            DbFactory.AddDataParameter(cmd, "Lp", item.Lp);
            DbFactory.AddDataParameter(cmd, "IdAnDef", item.IdAnDef);
            DbFactory.AddDataParameter(cmd, "Sygnatura", item.Sygnatura);
            DbFactory.AddDataParameter(cmd, "TypPodmiotu", item.TypPodmiotu);
            DbFactory.AddDataParameter(cmd, "Saldo", item.Saldo);
            DbFactory.AddDataParameter(cmd, "Status", item.Status);
            DbFactory.AddDataParameter(cmd, "Rachunek", item.Rachunek);
            DbFactory.AddDataParameter(cmd, "Waluta", item.Waluta);
            DbFactory.AddDataParameter(cmd, "NrKolejny", item.NrKolejny);
            DbFactory.AddDataParameter(cmd, "Kapital", item.Kapital);
            DbFactory.AddDataParameter(cmd, "OdsNalBo", item.OdsNalBo);
            DbFactory.AddDataParameter(cmd, "OdsetkiSkNalBo", item.OdsetkiSkNalBo);
            DbFactory.AddDataParameter(cmd, "OdsKap", item.OdsKap);
            DbFactory.AddDataParameter(cmd, "Odsetki", item.Odsetki);
            DbFactory.AddDataParameter(cmd, "DepozytData", item.DepozytData);
            DbFactory.AddDataParameter(cmd, "ObcDepozyt", item.ObcDepozyt);
            DbFactory.AddDataParameter(cmd, "RachunekSds", item.RachunekSds);
            DbFactory.AddDataParameter(cmd, "DataDanych", item.DataDanych);
            // Null text fields are sent as empty strings, and the coalesce in the SQL also maps a
            // NULL to '', so these columns never receive NULL from this method.
            DbFactory.AddDataParameter(cmd, "TytulPierwszegoPrzelewu1", item.TytulPierwszegoPrzelewu1 == null ? "" : item.TytulPierwszegoPrzelewu1);
            DbFactory.AddDataParameter(cmd, "TytulPierwszegoPrzelewu2", item.TytulPierwszegoPrzelewu2 == null ? "" : item.TytulPierwszegoPrzelewu2);
            DbFactory.AddDataParameter(cmd, "DaneDodatkowe1", item.DaneDodatkowe1 == null ? "" : item.DaneDodatkowe1);
            DbFactory.AddDataParameter(cmd, "DaneDodatkowe2", item.DaneDodatkowe2 == null ? "" : item.DaneDodatkowe2);
            DbFactory.AddDataParameter(cmd, "DaneDodatkowe3", item.DaneDodatkowe3 == null ? "" : item.DaneDodatkowe3);
            DbFactory.AddDataParameter(cmd, "DaneDodatkowe4", item.DaneDodatkowe4 == null ? "" : item.DaneDodatkowe4);
            DbFactory.AddDataParameter(cmd, "OdsetkiNalezneLacznie", item.OdsetkiNalezneLacznie);
            DbFactory.AddDataParameter(cmd, "ObciazeniaOdsetek", item.ObciazeniaOdsetek);
            DbFactory.AddDataParameter(cmd, "ObciazeniaKapitalu", item.ObciazeniaKapitalu);
            DbFactory.AddDataParameter(cmd, "NowaObslSumyDepoz", item.NowaObslSumyDepoz);
            // Any insert error jumps to the catch and undoes the delete and every earlier insert.
            cmd.ExecuteNonQuery();
          }
        }
        // Commit runs only after every entry is inserted; nothing of the load is committed before
        // this point.
        transaction.Commit();
      }
      catch (Exception ex)
      {
        transaction?.Rollback();
        // Callers get no return value or exception, so they cannot tell from the call whether the
        // load succeeded.
        Messages.ShowError("Błąd podczas przetwarzania pliku", ex, true);
      }
    }

    /// <summary>
    /// FileMode.Open requires the file to exist, otherwise File.Open throws; the file is opened
    /// read-only.
    /// </summary>
    private static SumyDep ReadXml(string fileName)
    {
      var xmlSerializer = new XmlSerializer(typeof(SumyDep));
      // With DTD processing prohibited and no resolver, a document containing a DOCTYPE fails with
      // an XmlException instead of pulling in external content.
      using (FileStream fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read))
      using (XmlReader reader = XmlReader.Create(fileStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
      {
        // A wrong root element or malformed content makes Deserialize throw
        // InvalidOperationException, which ReadSumyDep catches.
        return (SumyDep)xmlSerializer.Deserialize(reader);
      }
    }
  }
}
