/*
 * Launches one of several remote-support executables from the folder returned by
 * GetPath("EdPrimoPath"), keeping the result of RunExe in the shared field b. Each A-method builds
 * two candidate paths in sciezka and sciezka1 and tries them in order. When neither file exists,
 * it shows a message, opens a fallback web page, or does nothing. A13 and A14 first call
 * KillOpenedTeamViewer so any running instance can be closed before a new one starts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace QualaTro.Algor.A1.Administracja
{
  public class BMUVIEWER : AlgorBase
  {
    public void A00()
    {
      this.aaa = (object) this.GetPath("EdPrimoPath");
      this.sciezka = (object) (this.aaa + "\\TeamViewerQS_pl.exe");
      // The second candidate has no backslash, so it matches when the configured path already ends
      // with a separator.
      this.sciezka1 = (object) (this.aaa + "TeamViewerQS_pl.exe");
      // Reset first so a result from an earlier call is not left behind when no file is found.
      this.b = (object) false;
      if (this.ExistsFile(this.sciezka))
        this.b = (object) this.RunExe(this.sciezka, "", false, true);
      else if (this.ExistsFile(this.sciezka1))
      {
        this.b = (object) this.RunExe(this.sciezka1, "", false, true);
      }
      else
      {
        this.ShowM("Brak programu do połaczeń", "Komunikat", 0, 2);
        this.b = (object) false;
      }
    }

    public void A01()
    {
      this.aaa = (object) this.GetPath("EdPrimoPath");
      this.sciezka = (object) (this.aaa + "\\TeamViewerQS_pl-idcw824pba.exe");
      this.sciezka1 = (object) (this.aaa + "\\TeamViewerQS_pl-idcw824pba.exe");
      this.b = (object) false;
      if (this.ExistsFile(this.sciezka))
        this.b = (object) this.RunExe(this.sciezka, "", false, true);
      else if (this.ExistsFile(this.sciezka1))
      {
        this.b = (object) this.RunExe(this.sciezka1, "", false, true);
      }
      else
      {
        // When neither file exists, the download page is opened instead and b stays false.
        this.link = (object) "https://get.teamviewer.com/telbetix11";
        this.RunUrl(this.link, "", false, false);
      }
    }

    public void A13()
    {
      this.aaa = (object) this.GetPath("EdPrimoPath");
      this.sciezka = (object) (this.aaa + "\\TeamViewerQS13.exe");
      this.sciezka1 = (object) (this.aaa + "\\TeamViewerQS13.exe");
      // Closing runs before the path checks; if neither file exists afterwards, b stays false and
      // no message is shown.
      this.KillOpenedTeamViewer();
      this.b = (object) false;
      if (this.ExistsFile(this.sciezka))
        this.b = (object) this.RunExe(this.sciezka, "", false, true);
      else if (this.ExistsFile(this.sciezka1))
        this.b = (object) this.RunExe(this.sciezka1, "", false, true);
    }

    public void A14()
    {
      this.aaa = (object) this.GetPath("EdPrimoPath");
      this.sciezka = (object) (this.aaa + "\\TeamViewerQJ13.exe");
      this.sciezka1 = (object) (this.aaa + "\\TeamViewerQJ13.exe");
      this.KillOpenedTeamViewer();
      this.b = (object) false;
      if (this.ExistsFile(this.sciezka))
        this.b = (object) this.RunExe(this.sciezka, "", false, true);
      else if (this.ExistsFile(this.sciezka1))
        this.b = (object) this.RunExe(this.sciezka1, "", false, true);
    }

    public void KillOpenedTeamViewer()
    {
      // Any failure while listing processes or prompting is swallowed, so the calling method goes
      // on to launch regardless.
      try
      {
        Process[] processesByName = Process.GetProcessesByName("TeamViewer");
        // With no matching processes there is nothing to ask about, so the prompt is skipped.
        if (processesByName.Length == 0)
          return;
        // Processes are killed only when ShowM returns 6; any other answer leaves them running.
        if (this.ShowM("Nie można uruchomić kolejnego TeamViewer'a. Czy zamknąć otwarte?", "Team Viewer", 4) == 6)
          ((IEnumerable<Process>) processesByName).ToList<Process>().ForEach((Action<Process>) (teamViewer =>
          {
            // Each kill is caught separately so one process that cannot be stopped does not keep
            // the rest from being killed.
            try
            {
              teamViewer.Kill();
            }
            catch
            {
            }
          }));
      }
      catch
      {
      }
    }
  }
}
