/*
 * Computes a road route over up to four typed addresses, A to B and optionally on to C and D, with
 * the Google geocoding, distance-matrix and static-map services. It shows the summed time and
 * distance with a map image and keeps one row per order in kraty.kr_mapy. The constructor reads
 * the API key, builds the map panel and result boxes, and hooks the toolbar's zoom and size
 * combos; MyMapsView reloads the stored row through Load and shows it with View. MyMapsOblicz runs
 * the whole chain on the calling thread: each request starts asynchronously, its callback fills
 * shared fields and clears b_wait, and the method pumps messages until that happens or one
 * 25-second deadline passes. Each leg's time and distance are added to running sums, the map's
 * bytes land in dane, and Save inserts or updates the row before View shows the results.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Gui.Constant;
using Eden.Src.Sql;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace Eden.Src.Src
{
  public class MyMapsApi
  {
    /// <summary>
    /// controlPanel is the host panel; pb is the picture box in the scrolling panel that shows the
    /// map image; pbox is the host's picture box, which carries the address inputs and the result
    /// text boxes.
    /// </summary>
    MyControlPanel controlPanel = null;
    MyPictureBox pb = null;
    MyPictureBox pbox = null;

    /// <summary>
    /// Filled by the constructor from the newest nf_cnf row and appended as the key parameter to
    /// every request. It stays empty if that read fails or yields nothing.
    /// </summary>
    string googleMapsKey = "";

    // The services' addresses: eden.cfg's MapsGeocodeUri, MapsDistanceUri and MapsStaticUri, else their own.
    static string GeocodeUri => Eden.Src.AlgorEngine.DeklaracjeSender.Address(Program.EdenConfig?.MapsGeocodeUri, "https://maps.googleapis.com/maps/api/geocode/xml");
    static string DistanceUri => Eden.Src.AlgorEngine.DeklaracjeSender.Address(Program.EdenConfig?.MapsDistanceUri, "https://maps.googleapis.com/maps/api/distancematrix/xml");
    static string StaticUri => Eden.Src.AlgorEngine.DeklaracjeSender.Address(Program.EdenConfig?.MapsStaticUri, "https://maps.google.com/maps/api/staticmap");

    /// <summary>
    /// Kept as text because they are pasted unchanged into the static-map URL as zoom and as
    /// size=sizex x sizey. The combo handlers overwrite them with the combo's text.
    /// </summary>
    string zoom = "10";
    string sizex = "1000";
    string sizey = "1000";
    /// <summary>
    /// Id of the order row currently selected in the master panel. Load and MyMapsOblicz read it,
    /// and Save uses it as the key of the kr_mapy row.
    /// </summary>
    long id_kr_zlec = 0;

    /// <summary>
    /// Date of the stored row as a short date string, or empty when there is no row or the value
    /// does not parse.
    /// </summary>
    string data_save = "";

    /// <summary>
    /// The *_adr0 fields hold the addresses as typed, and the *_adr fields hold the formatted
    /// addresses that geocoding returned. status_ask and status_res hold the distance reply's
    /// top-level and element status; the *_v fields hold raw numbers as text and the *_t fields
    /// hold display text.
    /// </summary>
    string origin_adr0 = "";
    string destin_adr0 = "";
    string destin1_adr0 = "";
    string destin2_adr0 = "";
    string status_ask = "";
    string origin_adr = "";
    string destin_adr = "";
    string destin1_adr = "";
    string destin2_adr = "";
    string status_res = "";
    /// <summary>
    /// The duration0/distance0 fields hold the values of the most recent distance reply only.
    /// duration_vi and distance_vi are its parsed numbers, and duration_vis and distance_vis are
    /// the sums over all legs of one run, in seconds and metres.
    /// </summary>
    string duration0_v = "";
    string duration0_t = "";
    string distance0_v = "";
    string distance0_t = "";
    string duration_v = "";
    string duration_t = "";
    string distance_v = "";
    string distance_t = "";
    int duration_vi = 0;
    int distance_vi = 0;
    int duration_vis = 0;
    int distance_vis = 0;

    /// <summary>
    /// Geocoding results per point: *_geo_ok holds the reply status, *_geo_ad the formatted
    /// address, *_geo_sz the latitude text and *_geo_dl the longitude text. The last three stay
    /// empty unless the status was OK, and later steps test *_geo_sz to decide whether a point took
    /// part.
    /// </summary>
    string origin_geo_ok = "";
    string origin_geo_ad = "";
    string origin_geo_sz = "";
    string origin_geo_dl = "";
    string destin_geo_ok = "";
    string destin_geo_ad = "";
    string destin_geo_sz = "";
    string destin_geo_dl = "";
    string destin1_geo_ok = "";
    string destin1_geo_ad = "";
    string destin1_geo_sz = "";
    string destin1_geo_dl = "";
    string destin2_geo_ok = "";
    string destin2_geo_ad = "";
    string destin2_geo_sz = "";
    string destin2_geo_dl = "";

    /// <summary>
    /// Holds the map image bytes, either read from kr_mapy.dane or produced by
    /// RequestCompleted_MAPA. View draws it only when it is a byte[]; any other value, including
    /// null, clears the picture.
    /// </summary>
    object dane = null;

    /// <summary>
    /// Handshake flag between MyMapsOblicz and the callbacks. It is set before each step, cleared
    /// when the step finishes, and polled by the wait loops. While it is set, a second MyMapsOblicz
    /// call returns at once, which matters because the wait loops pump messages and can let another
    /// click through.
    /// </summary>
    bool b_wait = false;

    /// <summary>
    /// Cleared by a failed or timed-out run. MyMapsView then skips exactly one refresh and sets it
    /// back to true.
    /// </summary>
    private bool bShow = true;
    public bool BShow
    {
      get { return bShow; }
      set { bShow = value; }
    }

    MyTextBox tb_Data, tb_adres1, tb_adres2, tb_adres21, tb_adres22, tb_czas, tb_dystans;

    Panel panel;
    bool b_eml;

    bool b_oferta;

    /// <summary>
    /// b_oferta picks the toolbar item prefix (PRR01 when set, PRR02 when not) and, in Load and
    /// Save, whether kr_mapy is matched on id_kro_zlec or on id_kr_zlec.
    /// </summary>
    public MyMapsApi(MyControlPanel controlPanel, bool b_oferta)
    {
      this.controlPanel = controlPanel;
      this.b_oferta = b_oferta;

      // Takes the key from the row with the highest id. A read error is shown to the user and the
      // key stays empty, so the constructor still finishes building the UI.
      using (IDbCommand cmd = DbFactory.GetCommand("SELECT googlemapskey FROM iksys.nf_cnf order by id desc limit 1 "))
      {
        try
        {
          using (IDataReader reader = cmd.ExecuteReader())
          {
            // The key is read only when the reader reports RecordsAffected below 1. If Read then
            // finds no row, reader[0] throws, and the catch below turns that into an error
            // message.
            if (reader.RecordsAffected < 1)
            {
              reader.Read();
              googleMapsKey = reader[0].ToString();
            }
          }
        }
        catch (Exception e)
        {
          Messages.ShowError(e.Message, "Błąd przy czytaniu iksys.nf_cnf");
        }
      }

      bShow = true;

      // Shows only the second half of the host's split view, which holds the map.
      this.controlPanel.Panel1.Visible = false;
      this.controlPanel.Panel2.Visible = true;

      this.controlPanel.Panel1Collapsed = true;
      this.controlPanel.Panel2Collapsed = false;

      if (!b_eml)
      {
        // A scrolling panel docked left, 680 by 700, with a minimum scroll area of 600 by 700. The
        // map picture box fills it at its natural size, so a map larger than the panel can be
        // scrolled.
        panel = new Panel();
        panel.Location = new Point(0, 0);
        panel.Size = new Size(680, 700);
        panel.Dock = DockStyle.Left;
        panel.BorderStyle = BorderStyle.Fixed3D;
        panel.AutoSizeMode = AutoSizeMode.GrowOnly;
        panel.AutoScroll = true;
        panel.AutoScrollMinSize = new Size(600, 700);
        controlPanel.Panel2.Controls.Add(panel); panel.BringToFront();

        pb = new MyPictureBox();
        pb.Location = new Point(10, 10);
        pb.Dock = DockStyle.Fill;
        pb.SizeMode = PictureBoxSizeMode.Normal;
        pb.BorderStyle = BorderStyle.Fixed3D;
        pb.Name = "pb";
        panel.Controls.Add(pb); pb.BringToFront();
      }

      // The address inputs and the result boxes all live on this picture box. View and
      // MyMapsOblicz look the inputs up in its Controls collection by name.
      pbox = controlPanel.PictureBox;

      // The three combos are looked up by name on the first toolbar. Their handlers copy the
      // chosen text into zoom, sizex and sizey, and their InitialValue seeds those fields so that
      // a map can be fetched before any combo changes.
      if (b_oferta)
      {
        (controlPanel.ToolStrips[0].Items["PRR01_MAPA_mapazoom"] as MyToolStripComboBox).SelectedIndexChanged += new EventHandler(zoom_MyMapsApi_SelectedIndexChanged);
        (controlPanel.ToolStrips[0].Items["PRR01_MAPA_mapasizex"] as MyToolStripComboBox).SelectedIndexChanged += new EventHandler(sizex_MyMapsApi_SelectedIndexChanged);
        (controlPanel.ToolStrips[0].Items["PRR01_MAPA_mapasizey"] as MyToolStripComboBox).SelectedIndexChanged += new EventHandler(sizey_MyMapsApi_SelectedIndexChanged);

        zoom = (controlPanel.ToolStrips[0].Items["PRR01_MAPA_mapazoom"] as MyToolStripComboBox).InitialValue.ToString();
        sizex = (controlPanel.ToolStrips[0].Items["PRR01_MAPA_mapasizex"] as MyToolStripComboBox).InitialValue.ToString();
        sizey = (controlPanel.ToolStrips[0].Items["PRR01_MAPA_mapasizey"] as MyToolStripComboBox).InitialValue.ToString();
      }
      else
      {
        (controlPanel.ToolStrips[0].Items["PRR02_MAPA_mapazoom"] as MyToolStripComboBox).SelectedIndexChanged += new EventHandler(zoom_MyMapsApi_SelectedIndexChanged);
        (controlPanel.ToolStrips[0].Items["PRR02_MAPA_mapasizex"] as MyToolStripComboBox).SelectedIndexChanged += new EventHandler(sizex_MyMapsApi_SelectedIndexChanged);
        (controlPanel.ToolStrips[0].Items["PRR02_MAPA_mapasizey"] as MyToolStripComboBox).SelectedIndexChanged += new EventHandler(sizey_MyMapsApi_SelectedIndexChanged);

        zoom = (controlPanel.ToolStrips[0].Items["PRR02_MAPA_mapazoom"] as MyToolStripComboBox).InitialValue.ToString();
        sizex = (controlPanel.ToolStrips[0].Items["PRR02_MAPA_mapasizex"] as MyToolStripComboBox).InitialValue.ToString();
        sizey = (controlPanel.ToolStrips[0].Items["PRR02_MAPA_mapasizey"] as MyToolStripComboBox).InitialValue.ToString();
      }

      // Result boxes filled by View from the geocoded addresses, together with the date, time and
      // distance boxes below them. MyMapsOblicz reads the typed addresses from separate inputs
      // named origin_adr0, destin_adr0, destin1_adr0 and destin2_adr0.
      tb_adres1 = NewEdit(100, 145, 320, "origin_adr", "Adres A'");
      tb_adres2 = NewEdit(100, 170, 320, "destin_ask", "Adres B'");
      tb_adres21 = NewEdit(100, 195, 320, "destin1_ask", "Adres C'");
      tb_adres22 = NewEdit(100, 220, 320, "destin2_ask", "Adres D'");

      tb_Data = NewEdit(20, 250, 80, "data", "");
      tb_czas = NewEdit(130, 250, 90, "duration_t", "");
      tb_dystans = NewEdit(250, 250, 80, "distance_t", "");

      if (b_eml)
      {
        HtmlEditor();
      }

      // Brings the host's picture box to the front so that the boxes just added to it are not
      // hidden by the map panel.
      controlPanel.PictureBox.BringToFront();
    }

    WebBrowser htmlEditor;

    /// <summary>
    /// Builds a WebBrowser in place of the picture box: 680 by 700, docked left and loaded with a
    /// blank page whose encoding is set to UTF-8. MyMapsOblicz navigates it to a route page when
    /// the browser branch is taken.
    /// </summary>
    private void HtmlEditor()
    {
      htmlEditor = new WebBrowser();
      htmlEditor.ScriptErrorsSuppressed = true;
      htmlEditor.Location = new Point(0, 0);
      htmlEditor.Size = new Size(680, 700);
      htmlEditor.Dock = DockStyle.Left;
      htmlEditor.Name = "htmlEditor";
      htmlEditor.Navigate("about:blank");
      htmlEditor.Document.Encoding = "utf-8";

      controlPanel.Panel2.Controls.Add(htmlEditor); htmlEditor.BringToFront();
    }

    /// <summary>
    /// Creates one text box from ColumnParams at (left, top) with the given width and name. It uses
    /// an 80-pixel label and a 22-pixel height, adds the box to pbox and returns it so the caller
    /// can keep a reference.
    /// </summary>
    private MyTextBox NewEdit(short left, short top, short width, string name, string label)
    {
      MyTextBox mt;

      ColumnParams cp1 = new ColumnParams()
      {
        LengthLabel = 80,
        X = left,
        Y = top,
        Width = width,
        Height = 22,
        MappingName = name,
        Tekst = label,
        ClassName = "TextBox",
        Other = "",
        ReadOnly = false
      };

      mt = new MyTextBox(cp1, pbox);
      pbox.Controls.Add(mt);

      return mt;
    }

    /// <summary>
    /// The three combo handlers store the combo's current text unchecked. The next static-map
    /// request uses whatever text the combo shows.
    /// </summary>
    private void zoom_MyMapsApi_SelectedIndexChanged(object sender, EventArgs e)
    {
      zoom = (sender as MyToolStripComboBox).Text;
    }

    private void sizex_MyMapsApi_SelectedIndexChanged(object sender, EventArgs e)
    {
      sizex = (sender as MyToolStripComboBox).Text;
    }

    private void sizey_MyMapsApi_SelectedIndexChanged(object sender, EventArgs e)
    {
      sizey = (sender as MyToolStripComboBox).Text;
    }

    /// <summary>
    /// Clears every result field and dane first, so that an order without a kr_mapy row shows empty
    /// boxes and no picture rather than the previous order's values.
    /// </summary>
    private void Load()
    {
      dane = null;

      origin_adr0 = "";
      destin_adr0 = "";
      destin1_adr0 = "";
      destin2_adr0 = "";
      data_save = "";
      status_ask = "";
      origin_adr = "";
      destin_adr = "";
      destin1_adr = "";
      destin2_adr = "";
      status_res = "";
      duration_v = "";
      duration_t = "";
      distance_v = "";
      distance_t = "";

      // With no rows in the master grid there is no id to look up, so Load returns with the
      // cleared fields.
      if (controlPanel.SpecMasterPanel.ControlPanelController.Count == 0) { return; }

      // The cast assumes the master grid's id column holds a long.
      id_kr_zlec = (long)controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
      string sql;

      // Both queries bind the parameter named id_kr_zlec. Only the column compared with it changes
      // with b_oferta.
      if (b_oferta)
      {
        sql = "select data, origin_adr0, destin_adr0, destin1_adr0, destin2_adr0, status_ask, origin_adr, destin_adr, destin1_adr, destin2_adr, status_res, duration_v, duration_t, distance_v, distance_t from kraty.kr_mapy WHERE id_kro_zlec=:id_kr_zlec ";
      }
      else
      {
        sql = "select data, origin_adr0, destin_adr0, destin1_adr0, destin2_adr0, status_ask, origin_adr, destin_adr, destin1_adr, destin2_adr, status_res, duration_v, duration_t, distance_v, distance_t from kraty.kr_mapy WHERE id_kr_zlec=:id_kr_zlec ";
      }

      using (IDbCommand cmd = DbFactory.GetCommand(sql))
      {
        cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_zlec", id_kr_zlec));
        try
        {
        using (IDataReader reader = cmd.ExecuteReader())
        {
          // Only the first matching row is read. When there is none, the fields keep their cleared
          // values.
          if (reader.Read())
          {
            DateTime dt;
              if (DateTime.TryParse(reader[0].ToString(), out dt))
              {
                data_save = dt.ToShortDateString();
              }
            origin_adr0 = reader[1].ToString();
            destin_adr0 = reader[2].ToString();
            destin1_adr0 = reader[3].ToString();
            destin2_adr0 = reader[4].ToString();
            status_ask = reader[5].ToString();
            origin_adr = reader[6].ToString();
            destin_adr = reader[7].ToString();
            destin1_adr = reader[8].ToString();
            destin2_adr = reader[9].ToString();
            status_res = reader[10].ToString();
            duration_v = reader[11].ToString();
            duration_t = reader[12].ToString();
            distance_v = reader[13].ToString();
            distance_t = reader[14].ToString();
          }
        }
        }
        catch (Exception e)
        {
          Messages.ShowError(e.Message, "Błąd przy czytaniu kraty.kr_mapy  (pola)");
        }
      }

      // The image column is read with a separate scalar query. ExecuteScalar gives null when no
      // row matches and a database null when the column is empty; neither is a byte[], so View
      // then clears the picture.
      if (b_oferta)
      {
        sql = " select dane from kraty.kr_mapy where id_kro_zlec=:id_kr_zlec";
      }
      else
      {
       sql = " select dane from kraty.kr_mapy where id_kr_zlec=:id_kr_zlec";
      }

      using (IDbCommand cmd = DbFactory.GetCommand(sql))
      {
        cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_zlec", id_kr_zlec));
        try
        {
          dane = cmd.ExecuteScalar();
        }
        catch (Exception e)
        {
          Messages.ShowError(e.Message, "Błąd przy czytaniu kraty.kr_mapy  (dane) ");
        }
        finally
        {
          cmd.Parameters.Clear();
        }
      }

    }

    /// <summary>
    /// Refreshes the screen from the database for the selected order. Load fills the fields and
    /// View copies them into the boxes and the picture.
    /// </summary>
    public void MyMapsView()
    {
      if (!bShow) { bShow = true; return; }     //wyjście w przypadku braku danych dla mapy

      Load();

      View();

      if (b_eml)
      {
        htmlEditor.Navigate("about:blank");
      }
    }

    /// <summary>
    /// Copies the fields into the boxes on pbox; each box is a container whose first child is the
    /// editable control. The typed-address inputs are found by name, so if one is missing the
    /// lookup returns null and the line throws.
    /// </summary>
    private void View()
    {
      pbox.Controls["origin_adr0"].Controls[0].Text = origin_adr0;
      pbox.Controls["destin_adr0"].Controls[0].Text = destin_adr0;
      pbox.Controls["destin1_adr0"].Controls[0].Text = destin1_adr0;
      pbox.Controls["destin2_adr0"].Controls[0].Text = destin2_adr0;

      tb_Data.Controls[0].Text = data_save;
      tb_adres1.Controls[0].Text = origin_adr;
      tb_adres2.Controls[0].Text = destin_adr;
      tb_adres21.Controls[0].Text = destin1_adr;
      tb_adres22.Controls[0].Text = destin2_adr;

      tb_czas.Controls[0].Text = duration_t;
      tb_dystans.Controls[0].Text = distance_t;

      // The picture box exists only when the constructor built the map panel, which happens when
      // b_eml is false, the same test that guards this block.
      if (!b_eml)
      {
        if (dane is byte[])
        {
          // The bytes are written through a BufferedStream, so Flush is needed to push them into
          // the MemoryStream before it is rewound. Without the rewind to position 0, FromStream
          // would start reading at the end. The stream is left open because Image.FromStream needs
          // it for as long as the image lives.
          MemoryStream st = new MemoryStream();
          BinaryWriter wr = new BinaryWriter(new BufferedStream(st));
          wr.Write((byte[])dane); wr.Flush();
          st.Position = 0;
          pb.Image = System.Drawing.Image.FromStream(st);
        }
        else
        {
          pb.Image = null;
        }
      }
    }

    /// <summary>
    /// Builds a second WebBrowser on pbox and points it at a fixed map page. The two DoEvents calls
    /// let pending window messages run around BringToFront, so that the control is created and
    /// shown at once.
    /// </summary>
    private void ViewPage()
    {
      htmlEditor = new WebBrowser();
      htmlEditor.ScriptErrorsSuppressed = true;
      htmlEditor.Location = new Point(0, 0);
      htmlEditor.Size = new Size(680, 700);
      htmlEditor.Dock = DockStyle.Left;
      htmlEditor.Name = "htmlEditor";
      htmlEditor.Navigate("https://maps.google.com/maps?q=krakow");
      pbox.Controls.Add(htmlEditor);

      Application.DoEvents();

      htmlEditor.BringToFront();

      Application.DoEvents();
    }

    /// <summary>
    /// Runs the whole calculation for the selected order: it geocodes every point, adds up the
    /// legs, fetches the map, saves the row and shows the result. Every exit before the end sets
    /// bShow to false.
    /// </summary>
    public void MyMapsOblicz()
    {
      bShow = true;

      if (b_wait) { return; }

      // The typed addresses are read straight from the input boxes, and View then shows the
      // cleared results while the requests run.
      id_kr_zlec = (long)controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
      origin_adr0 = controlPanel.PictureBox.Controls["origin_adr0"].Controls[0].Text;
      destin_adr0 = controlPanel.PictureBox.Controls["destin_adr0"].Controls[0].Text;
      destin1_adr0 = controlPanel.PictureBox.Controls["destin1_adr0"].Controls[0].Text;
      destin2_adr0 = controlPanel.PictureBox.Controls["destin2_adr0"].Controls[0].Text;
      status_ask = "";
      origin_adr = "";
      destin_adr = "";
      destin1_adr = "";
      destin2_adr = "";
      status_res = "";
      duration_v = "";
      duration_t = "";
      distance_v = "";
      distance_t = "";
      duration_vis = 0;
      distance_vis = 0;

      // Later steps test destin_geo_sz, destin1_geo_sz and destin2_geo_sz with IsNullOrEmpty to
      // decide which legs and which map centre to use. Clearing them here keeps coordinates from
      // an earlier run from adding legs that this run did not geocode.
      destin_geo_sz = ""; //wykorzystujemy im później
      destin_geo_dl = "";
      destin1_geo_sz = "";
      destin1_geo_dl = "";
      destin2_geo_sz = "";
      destin2_geo_dl = "";

      dane = null;

      View();

      // A and B are required; C and D are optional. When either A or B is missing, no request is
      // sent and the run counts as failed.
      if (string.IsNullOrEmpty(origin_adr0) || string.IsNullOrEmpty(destin_adr0))
      {
        bShow = false;
        Messages.ShowMessage("Wpisz Adres A  i  Adres B.", "Komunikat", MessageBoxButtons.OK, MessageType.Message);
        return;
      }
      DateTime date_out;

      // A single deadline for the whole run. Each wait loop below compares against it, so the 25
      // seconds cover all geocoding, distance, map and save steps together.
      date_out = DateTime.Now.AddSeconds(25);

      b_wait = true;
      // The typed address goes into the query as given. The reply is read by
      // RequestCompleted_ORIGIN, which is wrapped by Catching so that an exception in the callback
      // cannot end the program.
      HttpWebRequest wrGeocode = WebRequest.Create(GeocodeUri + "?address=" + origin_adr0 + "&language=pl-PL&key=" + googleMapsKey + "&sensor=false") as HttpWebRequest;
      wrGeocode.Timeout = 20000;
      wrGeocode.Method = "GET";
      wrGeocode.BeginGetResponse(Catching(RequestCompleted_ORIGIN), wrGeocode);

      // This is a busy wait on the calling thread, letting its messages through (under Mono the
      // responses' callbacks are posted to this thread's loop). The callback clears b_wait, and date_out was
      // set once for the whole run. All later steps share these 25 seconds, so a slow first
      // geocode leaves less time for the others.
      while (b_wait && DateTime.Now < date_out)
      {
        Application.DoEvents(); Thread.Sleep(50);
      }

      // Still set means the callback did not clear b_wait, whether from slowness or from an
      // exception that Catching dropped. The flag is cleared here so that the next run is not
      // blocked by the guard at the top.
      if (b_wait)
      {
        bShow = false;
        Messages.ShowError("Upłynął czas na wykonanie. Ponów działanie później. (ORIGIN) ", "Komunikat");
        b_wait = false;
        return;
      }

      // Geocodes B the same way. A geocode reply whose status is not OK still clears b_wait, so
      // the run goes on with that point's coordinates empty.
      b_wait = true;
      wrGeocode = WebRequest.Create(GeocodeUri + "?address=" + destin_adr0 + "&language=pl-PL&key=" + googleMapsKey + "&sensor=false") as HttpWebRequest;
      wrGeocode.Timeout = 20000;
      wrGeocode.Method = "GET";
      wrGeocode.BeginGetResponse(Catching(RequestCompleted_DESTIN), wrGeocode);

      while (b_wait && DateTime.Now < date_out)
      {
        Application.DoEvents(); Thread.Sleep(50);
      }

      if (b_wait)
      {
        bShow = false;
        Messages.ShowError("Upłynął czas na wykonanie. Ponów działanie później. (DESTIN) ", "Komunikat");
        b_wait = false;
        return;
      }

      // C and D are geocoded only when typed. D is geocoded even when C is empty, but its leg is
      // added below only after a C leg.
      if (!string.IsNullOrEmpty(destin1_adr0))
      {
        b_wait = true;
        wrGeocode = WebRequest.Create(GeocodeUri + "?address=" + destin1_adr0 + "&language=pl-PL&key=" + googleMapsKey + "&sensor=false") as HttpWebRequest;
        wrGeocode.Timeout = 20000;
        wrGeocode.Method = "GET";
        wrGeocode.BeginGetResponse(Catching(RequestCompleted_DESTIN1), wrGeocode);

        while (b_wait && DateTime.Now < date_out)
        {
          Application.DoEvents(); Thread.Sleep(50);
        }

        if (b_wait)
        {
          bShow = false;
          Messages.ShowError("Upłynął czas na wykonanie. Ponów działanie później. (DESTIN1) ", "Komunikat");
          b_wait = false;
          return;
        }
      }

      if (!string.IsNullOrEmpty(destin2_adr0))
      {
        b_wait = true;
        wrGeocode = WebRequest.Create(GeocodeUri + "?address=" + destin2_adr0 + "&language=pl-PL&key=" + googleMapsKey + "&sensor=false") as HttpWebRequest;
        wrGeocode.Timeout = 20000;
        wrGeocode.Method = "GET";
        wrGeocode.BeginGetResponse(Catching(RequestCompleted_DESTIN2), wrGeocode);

        while (b_wait && DateTime.Now < date_out)
        {
          Application.DoEvents(); Thread.Sleep(50);
        }

        if (b_wait)
        {
          bShow = false;
          Messages.ShowError("Upłynął czas na wykonanie. Ponów działanie później. (DESTIN2) ", "Komunikat");
          b_wait = false;
          return;
        }
      }

      System.Threading.Thread.Sleep(500);   //500 wymagane przez api !
      Application.DoEvents();

      // The sums start from zero because each RequestCompleted_OD adds its leg to them.
      duration_vis = 0;
      distance_vis = 0;

      b_wait = true;
      // First leg, A to B, sent as latitude,longitude pairs with a 7-second request timeout. With
      // A at 50.1,19.9 and B at 52.2,21.0 the query carries origins=50.1,19.9 and
      // destinations=52.2,21.0.
      HttpWebRequest wr = WebRequest.Create(DistanceUri + "?"
        + "origins=" + origin_geo_sz + "," + origin_geo_dl
        + "&destinations=" + destin_geo_sz + "," + destin_geo_dl
        + "&language=pl-PL&key=" + googleMapsKey + "&sensor=false") as HttpWebRequest;
      wr.Timeout = 7000;
      wr.Method = "GET";
      wr.BeginGetResponse(Catching(RequestCompleted_OD), wr);

      while (b_wait && DateTime.Now < date_out)
      {
        Application.DoEvents(); Thread.Sleep(50);
      }

      // RequestCompleted_OD returns without clearing b_wait when either status is not OK. In that
      // case it has already shown its own message, and this loop then runs until the shared
      // deadline and adds the timeout message.
      if (b_wait)
      {
        bShow = false;
        Messages.ShowError("Upłynął czas na wykonanie. Ponów działanie później. (OD) ", "Komunikat");
        b_wait = false;
        return;
      }

      // The geocoded addresses are copied for display and saving only after the first leg
      // succeeded.
      origin_adr = origin_geo_ad;
      destin_adr = destin_geo_ad;

      // The B to C leg runs only when C was geocoded with status OK, since only then is
      // destin1_geo_sz filled.
      if (!string.IsNullOrEmpty(destin1_geo_sz))
      {
        System.Threading.Thread.Sleep(200);
        Application.DoEvents();

        b_wait = true;
        wr = WebRequest.Create(DistanceUri + "?"
        + "origins=" + destin_geo_sz + "," + destin_geo_dl
        + "&destinations=" + destin1_geo_sz + "," + destin1_geo_dl
        + "&language=pl-PL&key=" + googleMapsKey + "&sensor=false") as HttpWebRequest;
        wr.Timeout = 20000;
        wr.Method = "GET";
        wr.BeginGetResponse(Catching(RequestCompleted_OD), wr);

        while (b_wait && DateTime.Now < date_out)
        {
          Application.DoEvents(); Thread.Sleep(50);
        }

        if (b_wait)
        {
          bShow = false;
          Messages.ShowError("Upłynął czas na wykonanie. Ponów działanie później. (OD) ", "Komunikat");
          b_wait = false;
          return;
        }

        destin1_adr = destin1_geo_ad;

        // The C to D leg is nested, so D adds a leg only when C did. With A, B and D typed and C
        // empty, the route sums A to B alone, although the map below is still centred on D.
        if (!string.IsNullOrEmpty(destin2_geo_sz))
        {
          System.Threading.Thread.Sleep(1000);   //1000 wymagane przez api !
          Application.DoEvents();

          b_wait = true;
          wr = WebRequest.Create(DistanceUri + "?"
          + "origins=" + destin1_geo_sz + "," + destin1_geo_dl
          + "&destinations=" + destin2_geo_sz + "," + destin2_geo_dl
          + "&language=pl-PL&key=" + googleMapsKey + "&sensor=false") as HttpWebRequest;
          wr.Timeout = 20000;
          wr.Method = "GET";
          wr.BeginGetResponse(Catching(RequestCompleted_OD), wr);

          while (b_wait && DateTime.Now < date_out)
          {
            Application.DoEvents(); Thread.Sleep(50);
          }

          if (b_wait)
          {
            bShow = false;
            Messages.ShowError("Upłynął czas na wykonanie. Ponów działanie później. (OD) ", "Komunikat");
            b_wait = false;
            return;
          }

          destin2_adr = destin2_geo_ad;
        }

      }

      System.Threading.Thread.Sleep(200);

      // Stores the summed seconds and metres as text for the duration_v and distance_v columns.
      duration_v = duration_vis.ToString();
      distance_v = distance_vis.ToString();

      decimal m; decimal h; decimal t;

      // Both divisions by 60 and 1000 below are integer divisions done before the decimal cast, so
      // each already drops the fraction and Math.Truncate changes nothing. For 5430 seconds: m =
      // 90, h = 1, m = 90 - 60 = 30, which gives "1 godz. 30 min.".
      m = (decimal)(duration_vis / 60); m = Math.Truncate(m);
      h = m / 60; h = Math.Truncate(h);
      m = m - (h * 60);
      duration_t = h.ToString() + " godz. " + m.ToString() + " min.";

      // For 123456 metres: 123456 / 1000 = 123, which gives "123 km". Anything under 1000 metres
      // shows as "0 km".
      t = (decimal)(distance_vis / 1000);
      distance_t = Math.Truncate(t).ToString() + " km";

      System.Threading.Thread.Sleep(200);

      // Set before the branch: the static-map callback clears it, while the browser branch clears
      // it itself because no callback runs there.
      b_wait = true;
      if (!b_eml)
      {
        string sz, dl;
        // The map is centred on the furthest point that geocoded: D if D has coordinates,
        // otherwise C, otherwise B. A blue marker labelled S is placed at the same point.
        if (!string.IsNullOrEmpty(destin2_geo_sz))
        {
          sz = destin2_geo_sz; dl = destin2_geo_dl;
        }
        else if (!string.IsNullOrEmpty(destin1_geo_sz))
        {
          sz = destin1_geo_sz; dl = destin1_geo_dl;
        }
        else
        {
          sz = destin_geo_sz; dl = destin_geo_dl;
        }

        // Size comes from the combos as sizex x sizey, for example size=1000x1000 with the
        // defaults, and zoom as chosen. The reply is decoded by RequestCompleted_MAPA into pb and
        // dane.
        wr = WebRequest.Create(StaticUri + "?"
        + "center=" + sz + "," + dl + "&zoom=" + zoom
        + "&size=" + sizex + "x" + sizey
        + "&maptype=driving"
        + "&markers=size:mid|color:blue|label:S|" + sz + "," + dl
        + "&language=pl-PL&key=" + googleMapsKey + "&sensor=false") as HttpWebRequest;
        wr.Timeout = 20000;
        wr.Method = "GET";
        wr.BeginGetResponse(Catching(RequestCompleted_MAPA), wr);
      }
      else
      {
        // The browser branch shows a route page from A to B in htmlEditor and produces no image,
        // so dane stays null and Save stores no picture.
        htmlEditor.Navigate("https://maps.google.com/maps?daddr="
        + destin_geo_sz + "," + destin_geo_dl + "&saddr=" + origin_geo_sz + "," + origin_geo_dl
        + "&language=pl-PL&key=" + googleMapsKey + "&sensor=false");
        b_wait = false;
      }

      while (b_wait && DateTime.Now < date_out)
      {
        Application.DoEvents(); Thread.Sleep(50);
      }

      // A map request that fails inside RequestCompleted_MAPA's own try still clears b_wait. Only
      // a failure at EndGetResponse, or slowness, ends here.
      if (b_wait)
      {
        bShow = false;
        Messages.ShowError("Upłynął czas na wykonanie. Ponów działanie później. (MAPA) ", "Komunikat");
        b_wait = false;
        return;
      }

      // Save runs synchronously and clears b_wait at its end, so the loop below exits at once. The
      // loop and the timeout branch are reached only if Save returns with the flag still set.
      b_wait = true;
      Save();

      while (b_wait && DateTime.Now < date_out)
      {
        Application.DoEvents(); Thread.Sleep(50);
      }

      if (b_wait)
      {
        bShow = false;
        Messages.ShowError("Upłynął czas na wykonanie. Ponów działanie później. (SAVE) ", "Komunikat");
        b_wait = false;
        return;
      }

      // Success: bShow is set, so the next MyMapsView refreshes normally, and View shows the new
      // addresses, time, distance and picture.
      bShow = true;
      View();
    }

    /// <summary>
    /// Copies a seekable stream into a new file at fileFullPath, sizing both the file buffer and
    /// the byte array by stream.Length. The stream is read from its current position, and an empty
    /// stream leaves no file created.
    /// </summary>
    public void SaveStreamToFile(string fileFullPath, Stream stream)
    {
      if (stream.Length == 0) return;

      using (FileStream fileStream = File.Create(fileFullPath, (int)stream.Length))
      {
        byte[] bytesInStream = new byte[stream.Length];
        stream.Read(bytesInStream, 0, bytesInStream.Length);
        fileStream.Write(bytesInStream, 0, bytesInStream.Length);
      }
    }

    /// <summary>
    /// A callback runs off the waiting thread, where an exception it lets through (a network
    /// failure, an error status, a reply it cannot read) would end the program. It is dropped
    /// here, so b_wait stays set and the waiting caller reports its timeout.
    /// </summary>
    private static AsyncCallback Catching(AsyncCallback callback)
    {
      return result => { try { callback(result); } catch (Exception) { } };
    }

    /// <summary>
    /// dane is cleared first so that a failed decode saves no stale picture. The map reply is
    /// decoded into pb, written as JPEG to a temporary path whose extension is changed to jpeg, and
    /// read back so that dane holds the JPEG bytes that Save stores.
    /// </summary>
    private void RequestCompleted_MAPA(IAsyncResult result)
    {
      dane = null;

      HttpWebRequest request = result.AsyncState as HttpWebRequest;
      // An exception from EndGetResponse falls outside the try below and is dropped by Catching,
      // leaving b_wait set.
      HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(result);
      try
      {
        Stream resStream = response.GetResponseStream();
        pb.Image = new System.Drawing.Bitmap(resStream);
        string fileName = Path.GetTempFileName();
        fileName = Path.ChangeExtension(fileName, "jpeg");
        // Path.GetTempFileName creates a file with its own extension, so the .jpeg name is a
        // different path; any older file of that name is removed before saving.
        if (File.Exists(fileName)) { File.Delete(fileName); }
        pb.Image.Save(fileName, ImageFormat.Jpeg);
        dane = File.ReadAllBytes(fileName);
        System.Threading.Thread.Sleep(200);
        response.Close();
        resStream.Close();
      }
      catch (Exception e)
      {
        Messages.ShowError("Mapka nie zostanie wyświetlona.", e);
      }

      b_wait = false;
    }

    /// <summary>
    /// Empties the A results first, so that a non-OK reply leaves them empty. The reply is read by
    /// position: the root's first child holds the status and its second child the first result,
    /// from which the address, latitude and longitude are taken.
    /// </summary>
    private void RequestCompleted_ORIGIN(IAsyncResult result)
    {
      origin_geo_ok = "";
      origin_geo_ad = "";
      origin_geo_sz = "";
      origin_geo_dl = "";

      HttpWebRequest request = result.AsyncState as HttpWebRequest;
      HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(result);

      XmlTextReader reader = new XmlTextReader(response.GetResponseStream());
      reader.XmlResolver = null;
      XmlDocument doc = new System.Xml.XmlDocument();
      doc.Load(reader);

      origin_geo_ok = doc.DocumentElement.ChildNodes[0].InnerText;

      // Only an OK status fills the coordinates. Any other status still clears b_wait, so
      // MyMapsOblicz goes on with origin_geo_sz and origin_geo_dl empty.
      if (origin_geo_ok == "OK")
      {
        origin_geo_ad = doc.DocumentElement.ChildNodes[1].SelectSingleNode("formatted_address").InnerText;
        origin_geo_sz = doc.DocumentElement.ChildNodes[1].SelectSingleNode("geometry/location/lat").InnerText;
        origin_geo_dl = doc.DocumentElement.ChildNodes[1].SelectSingleNode("geometry/location/lng").InnerText;
      }

      response.Close();

      b_wait = false;
    }

    /// <summary>
    /// Same reading as RequestCompleted_ORIGIN, for B. Its coordinates are the destination of the
    /// first leg, the origin of the B to C leg and the fallback map centre.
    /// </summary>
    private void RequestCompleted_DESTIN(IAsyncResult result)
    {
      destin_geo_ok = "";
      destin_geo_ad = "";
      destin_geo_sz = "";
      destin_geo_dl = "";

      HttpWebRequest request = result.AsyncState as HttpWebRequest;
      HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(result);

      XmlTextReader reader = new XmlTextReader(response.GetResponseStream());
      reader.XmlResolver = null;
      XmlDocument doc = new System.Xml.XmlDocument();
      doc.Load(reader);

      destin_geo_ok = doc.DocumentElement.ChildNodes[0].InnerText;

      if (destin_geo_ok == "OK")
      {
        destin_geo_ad = doc.DocumentElement.ChildNodes[1].SelectSingleNode("formatted_address").InnerText;
        destin_geo_sz = doc.DocumentElement.ChildNodes[1].SelectSingleNode("geometry/location/lat").InnerText;
        destin_geo_dl = doc.DocumentElement.ChildNodes[1].SelectSingleNode("geometry/location/lng").InnerText;
      }

      response.Close();

      b_wait = false;
    }

    /// <summary>
    /// Same reading for C. destin1_geo_sz being non-empty is what makes MyMapsOblicz add the B to C
    /// leg.
    /// </summary>
    private void RequestCompleted_DESTIN1(IAsyncResult result)
    {
      destin1_geo_ok = "";
      destin1_geo_ad = "";
      destin1_geo_sz = "";
      destin1_geo_dl = "";

      HttpWebRequest request = result.AsyncState as HttpWebRequest;
      HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(result);

      XmlTextReader reader = new XmlTextReader(response.GetResponseStream());
      reader.XmlResolver = null;
      XmlDocument doc = new System.Xml.XmlDocument();
      doc.Load(reader);

      destin1_geo_ok = doc.DocumentElement.ChildNodes[0].InnerText;

      if (destin1_geo_ok == "OK")
      {
        destin1_geo_ad = doc.DocumentElement.ChildNodes[1].SelectSingleNode("formatted_address").InnerText;
        destin1_geo_sz = doc.DocumentElement.ChildNodes[1].SelectSingleNode("geometry/location/lat").InnerText;
        destin1_geo_dl = doc.DocumentElement.ChildNodes[1].SelectSingleNode("geometry/location/lng").InnerText;
      }

      response.Close();

      b_wait = false;
    }

    /// <summary>
    /// Same reading for D. destin2_geo_sz being non-empty adds the C to D leg, but only after a C
    /// leg, and it makes D the map centre.
    /// </summary>
    private void RequestCompleted_DESTIN2(IAsyncResult result)
    {
      destin2_geo_ok = "";
      destin2_geo_ad = "";
      destin2_geo_sz = "";
      destin2_geo_dl = "";

      HttpWebRequest request = result.AsyncState as HttpWebRequest;
      HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(result);

      XmlTextReader reader = new XmlTextReader(response.GetResponseStream());
      reader.XmlResolver = null;
      XmlDocument doc = new System.Xml.XmlDocument();
      doc.Load(reader);

      destin2_geo_ok = doc.DocumentElement.ChildNodes[0].InnerText;

      if (destin2_geo_ok == "OK")
      {
        destin2_geo_ad = doc.DocumentElement.ChildNodes[1].SelectSingleNode("formatted_address").InnerText;
        destin2_geo_sz = doc.DocumentElement.ChildNodes[1].SelectSingleNode("geometry/location/lat").InnerText;
        destin2_geo_dl = doc.DocumentElement.ChildNodes[1].SelectSingleNode("geometry/location/lng").InnerText;
      }

      response.Close();

      b_wait = false;
    }

    /// <summary>
    /// Parses one distance reply and adds its leg to duration_vis and distance_vis. All three legs
    /// share this callback, so the per-leg fields hold only the last leg, while the sums hold the
    /// total.
    /// </summary>
    private void RequestCompleted_OD(IAsyncResult result)
    {
      status_ask = "";
      status_res = "";
      duration0_v = "";
      duration0_t = "";
      distance0_v = "";
      distance0_t = "";

      HttpWebRequest request = result.AsyncState as HttpWebRequest;
      HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(result);

      XmlTextReader reader = new XmlTextReader(response.GetResponseStream());
      reader.XmlResolver = null;
      XmlDocument doc = new System.Xml.XmlDocument();
      doc.Load(reader);

      // Both statuses are read by child position: the root's first child, then the first child of
      // the first child of the root's fourth child. A change in the reply's element order would
      // make these lookups read different nodes.
      status_ask = doc.DocumentElement.ChildNodes[0].InnerText;
      // On a failed status the method returns with b_wait still set, so the caller waits out the
      // shared deadline and then reports a timeout for the leg.
      if (status_ask != "OK")
      {
        bShow = false;
        Messages.ShowError("Odczyt map nie został wykonany.  STATUS_ASK = '" + status_ask + "'", "Komunikat");
        return;
      }
      status_res = doc.DocumentElement.ChildNodes[3].ChildNodes[0].ChildNodes[0].InnerText;
      if (status_res != "OK")
      {
        bShow = false;
        Messages.ShowError("Odczyt map nie został wykonany.  STATUS_RES = '" + status_res + "'", "Komunikat");
        return;
      }
      // Within the element node, the second child is the duration and the third the distance; in
      // each, the first child is the number and the second the display text.
      duration0_v = doc.DocumentElement.ChildNodes[3].ChildNodes[0].ChildNodes[1].ChildNodes[0].InnerText;
      duration0_t = doc.DocumentElement.ChildNodes[3].ChildNodes[0].ChildNodes[1].ChildNodes[1].InnerText;

      distance0_v = doc.DocumentElement.ChildNodes[3].ChildNodes[0].ChildNodes[2].ChildNodes[0].InnerText;
      distance0_t = doc.DocumentElement.ChildNodes[3].ChildNodes[0].ChildNodes[2].ChildNodes[1].InnerText;

      // A value that does not parse as int adds nothing to the sums, and the leg still counts as
      // completed.
      duration_vi = 0; distance_vi = 0;
      if (int.TryParse(duration0_v, out duration_vi))
      {
        duration_vis += duration_vi;
      }
      if (int.TryParse(distance0_v, out distance_vi))
      {
        distance_vis += distance_vi;
      }

      doc.Clone();
      reader.Close();
      response.Close();

      b_wait = false;
    }

    /// <summary>
    /// Writes one kr_mapy row per order: it looks up the existing row by the order key, otherwise
    /// takes a new id from the kr_mapy_id_seq sequence and inserts. Every error is shown in a
    /// message and does not stop the method, which always ends by clearing b_wait.
    /// </summary>
    private void Save()
    {
      long id = 0;
      string sql;

      if (b_oferta)
      {
        sql = "SELECT id FROM kraty.kr_mapy WHERE id_kro_zlec=:id_kr_zlec";
      }
      else
      {
        sql = "SELECT id FROM kraty.kr_mapy WHERE id_kr_zlec=:id_kr_zlec";
      }

      using (IDbCommand cmd = DbFactory.GetCommand(sql))
      {
        cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_zlec", id_kr_zlec));
        try
        {
        using (IDataReader reader = cmd.ExecuteReader())
        {
            // Only the first matching id is used. When the read fails, id stays 0 and the insert
            // path is taken.
            if (reader.Read())
            {
              long.TryParse(reader[0].ToString(), out id);
            }
        }
        }
        catch (Exception e)
        {
          Messages.ShowError(e.Message, "Błąd przy czytaniu kr_mapy");
        }
      }

      if (id == 0)  //jest nowy rekord
      {
        // The new id comes from the sequence before the insert. If this read fails, id stays 0 and
        // the insert is attempted with id 0.
        using (IDbCommand cmd = DbFactory.GetCommand("SELECT nextval('kraty.kr_mapy_id_seq')"))
        {
          try
          {
          using (IDataReader reader = cmd.ExecuteReader())
          {
            if (reader.Read())
            {
              long.TryParse(reader[0].ToString(), out id);
            }
          }
          }
          catch (Exception e)
          {
            Messages.ShowError(e.Message, "Błąd przy czytaniu kr_mapy_id_seq.");
          }
          finally
          {
            cmd.Parameters.Clear();
          }
        }

        // The two insert texts differ only in the order-key column: id_kro_zlec when b_oferta is
        // set, id_kr_zlec otherwise. Both bind :id_kr_zlec.
        if (b_oferta)
        {
          sql = " insert into kraty.kr_mapy ("
           + " id,"
           + " id_kro_zlec,"
           + " data,"
           + " origin_adr0,"
           + " destin_adr0,"
           + " destin1_adr0,"
           + " destin2_adr0,"
           + " status_ask,"
           + " origin_adr,"
           + " destin_adr,"
           + " destin1_adr,"
           + " destin2_adr,"
           + " status_res,"
           + " duration_v,"
           + " duration_t,"
           + " distance_v,"
           + " distance_t,"
           + " dane,"
           + " origin_wspg,"
           + " destin_wspg, "
           + " destin1_wspg, "
           + " destin2_wspg, "
           + " origin_adrg, "
           + " destin_adrg, "
           + " destin1_adrg, "
           + " destin2_adrg )"
           + "                      values("
           + " :id, :id_kr_zlec, :data, :origin_adr0, :destin_adr0, :destin1_adr0, :destin2_adr0, :status_ask, :origin_adr, :destin_adr, :destin1_adr, :destin2_adr, :status_res, :duration_v, :duration_t, :distance_v, :distance_t, :dane, :origin_wspg, :destin_wspg, :destin1_wspg, :destin2_wspg, :origin_adrg, :destin_adrg, :destin1_adrg, :destin2_adrg ) ";
        }
        else
        {
          sql = " insert into kraty.kr_mapy ("
          + " id,"
          + " id_kr_zlec,"
          + " data,"
          + " origin_adr0,"
          + " destin_adr0,"
          + " destin1_adr0,"
          + " destin2_adr0,"
          + " status_ask,"
          + " origin_adr,"
          + " destin_adr,"
          + " destin1_adr,"
          + " destin2_adr,"
          + " status_res,"
          + " duration_v,"
          + " duration_t,"
          + " distance_v,"
          + " distance_t,"
          + " dane,"
          + " origin_wspg,"
          + " destin_wspg, "
          + " destin1_wspg, "
          + " destin2_wspg, "
          + " origin_adrg, "
          + " destin_adrg, "
          + " destin1_adrg, "
          + " destin2_adrg )"
          + "                      values("
          + " :id, :id_kr_zlec, :data, :origin_adr0, :destin_adr0, :destin1_adr0, :destin2_adr0, :status_ask, :origin_adr, :destin_adr, :destin1_adr, :destin2_adr, :status_res, :duration_v, :duration_t, :distance_v, :distance_t, :dane, :origin_wspg, :destin_wspg, :destin1_wspg, :destin2_wspg, :origin_adrg, :destin_adrg, :destin1_adrg, :destin2_adrg ) ";
        }

        using (IDbCommand cmd = DbFactory.GetCommand(sql))
        {
          cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));
          cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_zlec", id_kr_zlec));
          // data is stamped with the current time on both insert and update, so the date shown
          // after a reload is that of the last save.
          cmd.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));
          cmd.Parameters.Add(DbFactory.GetDataParameter("origin_adr0", origin_adr0));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin_adr0", destin_adr0));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin1_adr0", destin1_adr0));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin2_adr0", destin2_adr0));
          cmd.Parameters.Add(DbFactory.GetDataParameter("status_ask", status_ask));
          cmd.Parameters.Add(DbFactory.GetDataParameter("origin_adr", origin_adr));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin_adr", destin_adr));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin1_adr", destin1_adr));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin2_adr", destin2_adr));
          cmd.Parameters.Add(DbFactory.GetDataParameter("status_res", status_res));
          cmd.Parameters.Add(DbFactory.GetDataParameter("duration_v", duration_v));
          cmd.Parameters.Add(DbFactory.GetDataParameter("duration_t", duration_t));
          cmd.Parameters.Add(DbFactory.GetDataParameter("distance_v", distance_v));
          cmd.Parameters.Add(DbFactory.GetDataParameter("distance_t", distance_t));
          // dane is cast to byte[], which passes null through unchanged. A run without an image
          // therefore saves a null picture over any earlier one.
          cmd.Parameters.Add(DbFactory.GetDataParameter("dane", (byte[])dane));
          // Coordinates are stored as latitude, x and longitude, for example "50.1x19.9". A point
          // that was not geocoded is stored as "x" alone.
          cmd.Parameters.Add(DbFactory.GetDataParameter("origin_wspg", origin_geo_sz + "x" + origin_geo_dl));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin_wspg", destin_geo_sz + "x" + destin_geo_dl));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin1_wspg", destin1_geo_sz + "x" + destin1_geo_dl));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin2_wspg", destin2_geo_sz + "x" + destin2_geo_dl));
          cmd.Parameters.Add(DbFactory.GetDataParameter("origin_adrg", origin_geo_ad));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin_adrg", destin_geo_ad));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin1_adrg", destin1_geo_ad));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin2_adrg", destin2_geo_ad));
          try
          {
            cmd.ExecuteNonQuery();
          }
          catch (Exception e)
          {
            Messages.ShowError(e.Message, "Błąd przy dodawaniu rekordu kraty.kr_mapy");
          }
          finally
          {
            cmd.Parameters.Clear();
          }
        }
      }
      else
      {
        // The update overwrites every column of the row found above by id, including the typed
        // addresses, the results and the picture.
        using (IDbCommand cmd = DbFactory.GetCommand(" update kraty.kr_mapy set"
          + " data=:data,"
          + " origin_adr0=:origin_adr0,"
          + " destin_adr0=:destin_adr0,"
          + " destin1_adr0=:destin1_adr0,"
          + " destin2_adr0=:destin2_adr0,"
          + " status_ask=:status_ask,"
          + " origin_adr=:origin_adr,"
          + " destin_adr=:destin_adr,"
          + " destin1_adr=:destin1_adr,"
          + " destin2_adr=:destin2_adr,"
          + " status_res=:status_res,"
          + " duration_v=:duration_v,"
          + " duration_t=:duration_t,"
          + " distance_v=:distance_v,"
          + " distance_t=:distance_t,"
          + " dane=:dane, "
          + " origin_wspg=:origin_wspg,"
          + " destin_wspg=:destin_wspg,"
          + " destin1_wspg=:destin1_wspg,"
          + " destin2_wspg=:destin2_wspg,"
          + " origin_adrg=:origin_adrg,"
          + " destin_adrg=:destin_adrg,"
          + " destin1_adrg=:destin1_adrg,"
          + " destin2_adrg=:destin2_adrg "
          + " where id=:id"))
        {
          cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));
          cmd.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));
          cmd.Parameters.Add(DbFactory.GetDataParameter("origin_adr0", origin_adr0));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin_adr0", destin_adr0));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin1_adr0", destin1_adr0));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin2_adr0", destin2_adr0));
          cmd.Parameters.Add(DbFactory.GetDataParameter("status_ask", status_ask));
          cmd.Parameters.Add(DbFactory.GetDataParameter("origin_adr", origin_adr));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin_adr", destin_adr));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin1_adr", destin1_adr));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin2_adr", destin2_adr));
          cmd.Parameters.Add(DbFactory.GetDataParameter("status_res", status_res));
          cmd.Parameters.Add(DbFactory.GetDataParameter("duration_v", duration_v));
          cmd.Parameters.Add(DbFactory.GetDataParameter("duration_t", duration_t));
          cmd.Parameters.Add(DbFactory.GetDataParameter("distance_v", distance_v));
          cmd.Parameters.Add(DbFactory.GetDataParameter("distance_t", distance_t));
          cmd.Parameters.Add(DbFactory.GetDataParameter("dane", (byte[])dane));
          cmd.Parameters.Add(DbFactory.GetDataParameter("origin_wspg", origin_geo_sz + "x" + origin_geo_dl));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin_wspg", destin_geo_sz + "x" + destin_geo_dl));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin1_wspg", destin1_geo_sz + "x" + destin1_geo_dl));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin2_wspg", destin2_geo_sz + "x" + destin2_geo_dl));
          cmd.Parameters.Add(DbFactory.GetDataParameter("origin_adrg", origin_geo_ad));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin_adrg", destin_geo_ad));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin1_adrg", destin1_geo_ad));
          cmd.Parameters.Add(DbFactory.GetDataParameter("destin2_adrg", destin2_geo_ad));
          try
          {
            cmd.ExecuteNonQuery();
          }
          catch (Exception e)
          {
            Messages.ShowError(e.Message, "Błąd przy nadpisywaniu rekordu kraty.kr_mapy");
          }
          finally
          {
            cmd.Parameters.Clear();
          }
        }
      }

      b_wait = false;
    }

    /// <summary>
    /// Prints one page with the current map image. No page count is set, so PrintPage is raised
    /// once.
    /// </summary>
    public void MyMapsDruk()
    {
      if (!b_eml)
      {
        System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
        pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintPage);
        pd.Print();
      }
    }

    /// <summary>
    /// Without an image it shows a message and leaves the page blank. Otherwise the map is drawn at
    /// (50, 60) with the B address above it at (50, 30) in 10-point Verdana.
    /// </summary>
    private void PrintPage(object o, PrintPageEventArgs e)
    {
      if (pb.Image == null) { Messages.ShowMessage("Brak obrazu do druku.", "Komunikat"); return; }

      System.Drawing.Point loc = new System.Drawing.Point(50, 60);
      e.Graphics.DrawImage(pb.Image, loc);

      e.Graphics.DrawString(destin_adr, new Font("Verdana", 10),
        System.Drawing.Brushes.Black, 50, 30);
    }

  }
}
