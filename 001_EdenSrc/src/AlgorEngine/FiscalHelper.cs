/*
 * Chooses the fiscal printer driver for this workstation and passes receipt and cash-drawer calls
 * on to it. ParagInit works out the workstation's address, reads the fiscal table for that
 * address, builds the matching IFiscalPrinter and initialises it. It keeps the result in the
 * static fp field. The other methods forward to fp and return -66 while fp is null, so they only
 * work after ParagInit has set a printer.
 */
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Eden.Src.AlgorRuntime;
using Eden.Src.Fiscal;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden.Src.AlgorEngine {
    public static class FiscalHelper {
        /// <summary>
        /// Single printer shared by every method of this class for the whole process. Each
        /// ParagInit call replaces it, and it stays null if the lookup finds no usable row.
        /// </summary>
        private static IFiscalPrinter fp;

        public static int ParagInit(IAlgorRuntime runtime, string nip = null)
        {
            // Cleared first so that a failed lookup does not leave a printer from an earlier call
            // in place.
            fp = null;
            // Resolves the local host's own addresses. When none come back, the else branch below
            // looks the printer up by host name instead.
            IPAddress[] addrsess = Dns.GetHostAddresses(Dns.GetHostName());
            string ip = null;
            if (addrsess.Length > 0)
            {
                ip = null;
                // Takes the first IPv4 address. If the host has only IPv6 addresses, ip stays null
                // and the query below matches on an empty string.
                foreach (var a in addrsess)
                {
                    if (a.AddressFamily == AddressFamily.InterNetwork)
                    {
                        ip = a.ToString();
                        break;
                    }
                }

                // Fixed addresses for these firm codes replace the detected one, and a non-empty
                // fifth configured path (the workstation's key; the third is the time-clock file of
                // the RCP import) replaces both, so that path has the final say.
                if (CompanyDataProvider.IdFirm == "AST")
                {
                    ip = "10.10.10.99";
                }
                if (CompanyDataProvider.IdFirm == "WIE")
                {
                    ip = "127.0.0.1";
                }

                if(Program.EdenConfig.Paths.Length>4 && !string.IsNullOrEmpty(Program.EdenConfig.Paths[4]))
                    ip = Program.EdenConfig.Paths[4];

                // Rows for this address come in id order, but the loop below only looks at the
                // first one: after that row it either breaks or returns.
                using (IDbCommand c = DbFactory.GetCommand("select drukarka, port, drukarka_ip, drukarka_tcp from fiscal where ip = :_ip order by id")) {
                    c.Parameters.Add(DbFactory.GetDataParameter("_ip", ip ?? ""));
                    using (IDataReader r = c.ExecuteReader()) {
                        while (r.Read()) {
                            int drukarka;
                            int port;
                            var ok = true;

                            var printerIp = r[2].ToString();
                            int printerTcp;
                            // An empty or non-numeric drukarka_tcp value makes ok false. The row
                            // can still produce a printer from drukarka and port alone.
                            if (!int.TryParse(r[3].ToString(), out printerTcp)) {
                                ok = false;
                            }

                            var sukces = false;
                            if (int.TryParse(r[0].ToString(), out drukarka) && int.TryParse(r[1].ToString(), out port)) {
                                sukces = true;
                                // Maps the drukarka code to a driver. Any code outside 1 to 10,
                                // e.g. 0 or 11, falls back to Posnet.
                                switch (drukarka) {
                                    case 1:
                                        fp = new Elzab();
                                        break;
                                    case 2:
                                        fp = new Posnet();
                                        break;
                                    case 3:
                                        fp = new Fiscal.Lorrerio();
                                        break;
                                    case 4:
                                        fp = new DF301();
                                        break;
                                    case 5:
                                        fp = new Posnet2();
                                        break;
                                    case 6:
                                        // Runs the POSNET3 algor through the runtime before this
                                        // driver is created.
                                        runtime.RunAlgor("POSNET3", 0);
                                        fp = new Posnet3();
                                        break;
                                    case 7:
                                        fp = new TpLine();
                                        break;
                                    case 8:
                                        fp = new LorrerioOnline();
                                        break;
                                    case 9:
                                        fp = new PosnetOnline();
                                        break;
                                    case 10:
                                        fp = new PosnetOnlineTcpIp();
                                        break;
                                    default:
                                        fp = new Posnet();
                                        break;
                                }
                                fp.Port = port;
                                // IpAdress receives the workstation address used for the lookup,
                                // not the printer's own address, which comes from drukarka_ip
                                // below.
                                fp.IpAdress = ip;
                            }

                            // If drukarka or port fails to parse but the TCP port is valid, no
                            // printer was built for this row, so the TCP settings are skipped.
                            if (ok && sukces) {
                                fp.PrinterIp = printerIp;
                                fp.PrinterTcp = printerTcp;
                            }

                            // Example: drukarka 2, port 1 and an empty drukarka_tcp give sukces
                            // true and ok false, so a Posnet without TCP settings is kept.
                            // Unparsable drukarka, port and TCP values give -66 and an error
                            // naming the row.
                            if (sukces | ok) {
                                break;
                            } else {
                                Messages.ShowError("Brak poprawnie zdefioniowanych drukarek w bazie\n" + " Komputer: " + ip + "(" + Dns.GetHostName() + ")" + " Drukarka: " + r[0] + " Port: " + r[1], "Komunikat", true);
                                // -66 is also what the forwarding methods below return when no
                                // printer is set.
                                return -66;
                            }
                        }
                    }
                }
            } else {
                // Used when the host resolves to no address. The ip column is matched against the
                // host name, only drukarka and port are read, and the printer gets an empty
                // IpAdress.
                using (IDbCommand z = DbFactory.GetCommand("select drukarka, port from fiscal where ip = :_ip order by id")) {
                    z.Parameters.Add(DbFactory.GetDataParameter("_ip", Dns.GetHostName() ?? ""));
                    using (IDataReader r = z.ExecuteReader()) {
                        while (r.Read()) {
                            int drukarka;
                            int port;
                            var sukces = false;
                            if (int.TryParse(r[0].ToString(), out drukarka) && int.TryParse(r[1].ToString(), out port)) {
                                sukces = true;
                                // This switch has no cases for 6, 9 or 10, so those codes get a
                                // Posnet here.
                                switch (drukarka) {
                                    case 1:
                                        fp = new Elzab();
                                        break;
                                    case 2:
                                        fp = new Posnet();
                                        break;
                                    case 3:
                                        fp = new Fiscal.Lorrerio();
                                        break;
                                    case 4:
                                        fp = new DF301();
                                        break;
                                    case 5:
                                        fp = new Posnet2();
                                        break;
                                    case 7:
                                        fp = new TpLine();
                                        break;
                                    case 8:
                                        fp = new LorrerioOnline();
                                        break;

                                    default:
                                        fp = new Posnet();
                                        break;
                                }
                                fp.Port = port;
                                fp.IpAdress = "";
                            }

                            // Unlike the branch above, a row that fails to parse is skipped and
                            // the next row is tried. If none parses, fp stays null.
                            if (sukces) {
                                break;
                            }
                        }
                    }
                }
            }
            // fp is cleared at the start of each call, so a lookup that finds nothing fails this
            // check.
            if (fp == null) {
                // In the host-name branch ip is still null, so the message ends with an empty
                // address.
                Messages.ShowError("W tabeli deklaracji drukarek fiskalnych" + "  brak wpisu dla adresu ip=" + ip, "Komunikat", true);
                return -68;
            }
            // The driver's own initialisation, given the optional nip, decides the result of this
            // method.
            return fp.ParagInit(nip);
        }

        /// <summary>
        /// Each forwarding method below returns the driver's result, or -66 when ParagInit has not
        /// run or did not set a printer.
        /// </summary>
        public static int ParagBeg(int i) {
            if (fp != null) {
                return fp.ParagBeg(i);
            }
            return -66;
        }

        public static int ParagBeg(int i, string nr_faktury) {
            if (fp != null) {
                return fp.ParagBeg(i, nr_faktury);
            }
            return -66;
        }

        /// <summary>
        /// Integer discount overload. It converts rabat to decimal, e.g. 5 becomes 5m, and calls
        /// the decimal version so both share one null check.
        /// </summary>
        public static int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, int rabat) {
            return ParagLin(linia, nazwa, ilosc, vat, cenaJednBrutto, cenaBrutto, jMiar, (decimal)rabat);
        }

        public static int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, decimal rabat) {
            if (fp != null) {
                return fp.ParagLin(linia, nazwa, ilosc, vat, cenaJednBrutto, cenaBrutto, jMiar, rabat);
            }
            return -66;
        }

        public static int ParagEnd(decimal razem, decimal rabat) {
            if (fp != null) {
                return fp.ParagEnd(razem, rabat);
            }
            return -66;
        }

        public static int ParagNo() {
            if (fp != null) {
                return fp.ParagNo();
            }
            return -66;
        }

        public static int StanKasy() {
            if (fp != null) {
                return fp.StanKasy();
            }
            return -66;
        }

        public static int WplataDoKasy(decimal d) {
            if (fp != null) {
                return fp.WplataDoKasy(d);
            }
            return -66;
        }

        public static int WyplataZKasy(decimal d) {
            if (fp != null) {
                return fp.WyplataZKasy(d);
            }
            return -66;
        }

        public static int ParagFormaPlat(decimal kwota, int typ) {
            if (fp != null) {
                return fp.ParagFormaPlat(kwota, typ);
            }
            return -66;
        }
    }
}
