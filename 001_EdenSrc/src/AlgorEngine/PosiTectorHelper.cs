using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Eden.Src.Gui.Controls;
using System.Windows.Forms;

namespace Eden.Src.AlgorEngine
{
  public static class PosiTectorHelper
  {
    /// <summary>
    /// Reads the latest batch from a PosiTector drive, or from a folder the user picks. Thickness
    /// readings newer than the last stored import are inserted five to a row, and the newest
    /// timestamp is saved for the next run.
    /// </summary>
    public static void LoadMeasurements(MyControlPanel panel, string user)
    {
      var drivesWithLabel = DriveInfo.GetDrives().AsEnumerable().Where(x => x.IsReady && x.VolumeLabel == "PosiTector").Select(x => x.Name);
      string path = "";
      string driveLetter = "";
      // The drive is found on its own only when exactly one ready volume has this label; otherwise
      // the user picks a folder, and only its root is used.
      if (drivesWithLabel.Count() == 1)
      {
        driveLetter = drivesWithLabel.First();
        path = Path.Combine(driveLetter, "Batchlist.txt");
      }

      if (!File.Exists(path))
      {
        using (FolderBrowserDialog dlg = new FolderBrowserDialog())
        {
          dlg.RootFolder = Environment.SpecialFolder.MyComputer;
          if (dlg.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(dlg.SelectedPath))
          {
            driveLetter = Path.GetPathRoot(dlg.SelectedPath);
            path = Path.Combine(driveLetter, "Batchlist.txt");
          }
          else
            return;
        }

        if (!File.Exists(path))
        {
          Messages.ShowMessage("Nie znaleziono pliku: " + path, "Komunikat");
          return;
        }
      }

      // The second line of Batchlist.txt, up to its first comma, names the batch folder. A file
      // with fewer than two lines throws IndexOutOfRangeException.
      var folder = File.ReadAllText(path).Split('\n')[1].Split(',')[0];
      var fileLocation = Path.Combine(driveLetter, folder, folder + ".json");

      if (!File.Exists(fileLocation))
      {
        Messages.ShowMessage("Nie znaleziono pliku: " + fileLocation, "Komunikat");
        return;
      }

      var measurements = JsonConvert.DeserializeObject<PosiTector>(File.ReadAllText(fileLocation));

      if (measurements.Header.Units == Units.Mils)
      {
        Messages.ShowMessage("Zmień jednostki.\nW prawym dolnym rogu powinno wyświetlać się \"microns\"\nUstawienia => Jednostki.", "Niepowodzenie");
        return;
      }

      if (measurements.Readings.Count == 0)
      {
        Messages.ShowMessage("Brak pomiarów do wczytania.\n Upewnij się, że pamięć jest włączona.\nPamięć => Włącz", "Komunikat");
        return;
      }

      var id = panel.SpecMasterPanel.ControlPanelController.GetCellValue("id");

      int lporz;
      using (var cmd = DbFactory.GetCommand("SELECT COALESCE(MAX(lporz), 0) FROM ocynk.oc_odwieszanie_spec_pomiary WHERE id_oc_odwieszanie_spec = :id"))
      {
        cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));
        // The cast assumes lporz is a PostgreSQL integer returned as Int32; a bigint would make
        // the cast throw.
        lporz = (int)cmd.ExecuteScalar();
      }

      var sql = "INSERT INTO ocynk.oc_odwieszanie_spec_pomiary(id_oc_odwieszanie_spec, pomiar1, pomiar2, pomiar3, pomiar4, pomiar5, urzadzenie, lporz, osoba_pomiar) VALUES";

      var probeNumber = measurements.Header.ProbeType + measurements.Header.ProbeSN;
      DateTime lastUpdate;
      // The last imported timestamp is stored per probe type plus serial number. If none is
      // stored, MinValue lets every reading load.
      if (!DateTime.TryParse(DictionaryHelper.Get($"miernik-{probeNumber}"), out lastUpdate))
        lastUpdate = DateTime.MinValue;

      // Only the first reading is compared, so the readings are taken to be in time order.
      if (measurements.Readings[0].Timestamp < lastUpdate)
      {
        var toLoad = Messages.ShowMessage("Niektóre pozycje zostały już wczytane. Które wczytać?", "Pomiary", new string[] { "Wszystkie", "Niewczytane", "Żadne" });
        switch (toLoad)
        {
          case 0:
            lastUpdate = DateTime.MinValue;
            break;
          case 1:
            // "Niewczytane" keeps lastUpdate, so only readings newer than it are loaded. If none
            // are newer, nothing is done.
            if (measurements.Readings.Last().Timestamp > lastUpdate)
              break;
            else
              return;
          default:
            return;
        }
      }

      var parameters = new List<object>
      {
        DbFactory.GetDataParameter("id", id),
        DbFactory.GetDataParameter("probe", probeNumber),
        DbFactory.GetDataParameter("user", user)
      };
      var myItems = new List<object>();
      foreach (var item in measurements.Readings)
      {
        if (lastUpdate < item.Timestamp)
        {
          // Names continue after the three fixed parameters, so readings become :p3, :p4 and so
          // on.
          var name = "p" + parameters.Count;
          parameters.Add(DbFactory.GetDataParameter(name, item.Thickness));
          myItems.Add(":" + name);
        }
        // Every five new readings form one row. For example, 12 readings give two full rows and a
        // third row of 2 values plus 3 nulls.
        if (myItems.Count == 5)
        {
          sql += $"(:id, {string.Join(",", myItems)}, :probe, {++lporz}, :user),";
          myItems.Clear();
        }
      }

      if (myItems.Count > 0)
      {
        while (myItems.Count < 5)
        {
          myItems.Add("null");
        }
        sql += $"(:id, {string.Join(",", myItems)}, :probe, {++lporz}, :user),";
      }

      // This drops the trailing comma. If no reading passed the filter, the VALUES list is empty
      // and the INSERT fails.
      sql = sql.Remove(sql.Length - 1);

      using (var cmd = DbFactory.GetCommand(sql))
      {
        foreach (var parameter in parameters)
          cmd.Parameters.Add(parameter);
        cmd.ExecuteNonQuery();
      }

      var lastRead = measurements.Readings.Select(x => x.Timestamp).Max();
      // The maximum of all readings is stored, including ones skipped now, so later runs skip them
      // too.
      DictionaryHelper.Set($"miernik-{probeNumber}", lastRead.ToString("yyyy-MM-dd HH:mm:ss"));
    }

    #region JSON
    public class PosiTector
    {
      public Header Header { get; set; }
      public List<Reading> Readings { get; set; }
    }

    public class Header
    {
      public string Version { get; set; }

      [JsonProperty("batch_name")]
      public string BatchName { get; set; }

      [JsonConverter(typeof(PosiTectorDateTimeConverter))]
      public DateTime Timestamp { get; set; }
      public string Coating { get; set; }
      public string SubStrate { get; set; }

      [JsonProperty("cal_name")]
      public string CalName { get; set; }

      public string GageType { get; set; }
      public string GageSN { get; set; }

      public string ProbeFamily { get; set; }
      public string ProbeType { get; set; }
      public string ProbeSN { get; set; }
      public Units Units { get; set; }
      public string Label { get; set; }

      [JsonProperty("values_per_reading")]
      public string ValuesPerReading { get; set; }

      [JsonProperty("batch_defn")]
      public string BatchDefn { get; set; }
    }

    public class Reading
    {
      [JsonProperty("set_no")]
      public int SetNo { get; set; }

      public int Index { get; set; }

      [JsonConverter(typeof(PosiTectorDateTimeConverter))]
      public DateTime Timestamp { get; set; }

      [JsonProperty("seq_no")]
      public int SeqNo { get; set; }

      public bool Ignored { get; set; }

      public decimal Thickness { get; set; }

      public string Status { get; set; }

      public string Substrate { get; set; }

      public string Attr { get; set; }
    }

    /// <summary>
    /// The gauge JSON uses this fixed format, so a time zone is never parsed.
    /// </summary>
    public class PosiTectorDateTimeConverter : IsoDateTimeConverter
    {
      public PosiTectorDateTimeConverter()
      {
        DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
      }
    }

    /// <summary>
    /// Values are matched by name. Mils is refused at import because the thickness is stored as
    /// microns.
    /// </summary>
    public enum Units
    {
      Microns,
      Mils
    }
    #endregion
  }
}
