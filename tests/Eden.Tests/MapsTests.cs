/*
 * Runs the route job of the orders panel's map tab against a local Services.exe process that
 * serves places and roads from a JSON file in a temporary folder. The test waits for the process
 * to print "listening", logs in a new user, seeds two orders and a three-place route on the first,
 * selects that order and clicks the job. It then checks the stored distance, duration, last
 * address and coordinates, the logged map request, the stored image and one update notice for the
 * route row. Every line the process prints is collected and shown with the dialogs when an
 * assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The maps job (MyMapsApi) on the shipped order panel PRR02 and its map panel PRR02_MAPA
    /// (113_m1_maps.sql), against the services stand-in (bin/Services.exe, stubs/Services) at the
    /// addresses the shipped eden.cfg gives.
    /// </summary>
    [Collection("Eden")]
    public class MapsTests
    {
        /// <summary>
        /// The route uses both roads: 84300 + 81900 = 166200 metres, and 4260 + 3900 = 8160
        /// seconds, which is 136 minutes, matching "2 godz. 16 min." below.
        /// </summary>
        private const string Places = @"{ ""places"": [
            { ""name"": ""Kraków"", ""address"": ""Kraków, Polska"", ""lat"": ""50.0647"", ""lng"": ""19.9450"" },
            { ""name"": ""Tarnów"", ""address"": ""Tarnów, Polska"", ""lat"": ""50.0121"", ""lng"": ""20.9858"" },
            { ""name"": ""Rzeszów"", ""address"": ""Rzeszów, Polska"", ""lat"": ""50.0412"", ""lng"": ""21.9991"" } ],
            ""roads"": [ { ""from"": ""Kraków"", ""to"": ""Tarnów"", ""metres"": 84300, ""seconds"": 4260 },
            { ""from"": ""Tarnów"", ""to"": ""Rzeszów"", ""metres"": 81900, ""seconds"": 3900 } ] }";

        [Fact]
        public void Prr02mapaoblKeepsTheOrdersRouteDistanceAndMapFromTheMapsServices()
        {
            var data = Path.Combine(Path.GetTempPath(), "edenmaps-" + Guid.NewGuid());
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "places.json"), Places);
            var requests = new List<string>();
            // The process receives the data folder as its argument, and its output is redirected
            // so that each printed line can be read.
            var standIn = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(LocalAppPathProvider.GetExecutableDirectory(), "Services.exe") + "\" \"" + data + "\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true,
            });
            // Output lines arrive on another thread, so additions to the shared list are made
            // under a lock.
            standIn.OutputDataReceived += (s, e) => { lock (requests) requests.Add(e.Data); };
            standIn.BeginOutputReadLine();
            try
            {
                // Polls every 50 ms until the "listening" line appears or 10 seconds pass; the
                // test continues in either case.
                for (var waited = DateTime.Now; !requests.Contains("listening") && DateTime.Now - waited < TimeSpan.FromSeconds(10); Thread.Sleep(50))
                {
                }
                EdenHost.Connect();
                EdenHost.AddUser("edenmapy", "Maria Mapa", "Mapa#2026");
                EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Firma Testowa', 'DEM', 1)");
                Assert.True(EdenHost.LogIn("edenmapy", "Mapa#2026"), string.Join(" | ", EdenHost.Dialogs));
                // Two orders: the map tab follows the row the user moves to.
                var order = EdenHost.Scalar("INSERT INTO kraty.kr_zlec (data_zlec) VALUES (current_date) RETURNING id");
                // A second order makes selecting the first one a real row change that the map tab
                // has to follow.
                EdenHost.Execute("INSERT INTO kraty.kr_zlec (data_zlec) VALUES (current_date)");
                var route = EdenHost.Scalar("INSERT INTO kraty.kr_mapy (id_kr_zlec, origin_adr0, destin_adr0, destin1_adr0) VALUES (:z, 'Kraków', 'Tarnów', 'Rzeszów') RETURNING id", "z", order);
                var orders = EdenPanels.OpenModuleTab("MMMODM1", "MMPRR02", "PRR02");
                var map = EdenPanels.ShowTab(orders, "PRR02_MAPA");
                EdenPanels.SelectRow(orders, "id", order);
                EdenHost.Dialogs.Clear();

                EdenPanels.Click(map, "M1PRR02MAPAOBL");

                var said = string.Join(" | ", EdenHost.Dialogs) + " / " + string.Join(" | ", requests);
                // Both legs summed: Kraków-Tarnów and Tarnów-Rzeszów.
                Assert.True("166200".Equals(EdenHost.Scalar("SELECT distance_v FROM kraty.kr_mapy WHERE id = :id", "id", route)), said);
                // The distance text shows 166200 metres as whole kilometres, 166; the last place's
                // address and coordinates come from the places file.
                Assert.Equal("166 km|2 godz. 16 min.|Rzeszów, Polska|50.0412x21.9991", EdenHost.Scalar("SELECT distance_t || '|' || duration_t || '|' || destin1_adr || '|' || destin1_wspg FROM kraty.kr_mapy WHERE id = :id", "id", route));
                // The map of the route's last point at the panel's zoom and size, kept as a JPEG.
                Assert.True(requests.Any(r => r.StartsWith("8304 GET /staticmap?center=50.0412,21.9991&zoom=10&size=640x640&")), said);
                var image = (byte[])EdenHost.Scalar("SELECT dane FROM kraty.kr_mapy WHERE id = :id", "id", route);
                // Requiring more than 1000 bytes and the JPEG start marker 0xFF 0xD8 shows a real
                // image was stored.
                Assert.True(image.Length > 1000 && image[0] == 0xFF && image[1] == 0xD8, said);
                // Exactly one update notice is expected for the route row under panel name
                // PRR01_MAPA.
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM iksys.refresh_panel WHERE panel_name = 'PRR01_MAPA' AND row_id = :id AND op = 'U'", "id", route));
                orders.MyForm.Dispose();
            }
            finally
            {
                // Kill sits in the finally block so the process ends even when an assertion fails.
                standIn.Kill();
            }
        }
    }
}
