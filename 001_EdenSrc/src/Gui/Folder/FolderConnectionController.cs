using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Eden.Src.Gui.Folder
{
    /// <summary>
    /// Checks, off the UI thread, that the network drives that folders may lie on answer, and
    /// raises Finished (on the worker thread) when the check is over. Until then the state is
    /// Mapping.
    /// </summary>
    public class FolderConnectionController
    {
        public event Action Finished;

        public FolderConnectionType State { get; private set; } = FolderConnectionType.Mapping;

        public bool IsConnected => State == FolderConnectionType.Connected;

        /// <summary>Text shown instead of the path while not connected.</summary>
        public string ConnectionError { get; private set; } = "Łączenie z folderem...";

        public void CheckConnection()
        {
            State = FolderConnectionType.Mapping;
            ConnectionError = "Łączenie z folderem...";
            Task.Run(() =>
            {
                try
                {
                    var notReady = DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Network && !d.IsReady).Select(d => d.Name).ToList();
                    if (notReady.Count > 0)
                    {
                        ConnectionError = "Brak połączenia z dyskiem " + string.Join(", ", notReady);
                        State = FolderConnectionType.Failed;
                    }
                    else
                    {
                        ConnectionError = string.Empty;
                        State = FolderConnectionType.Connected;
                    }
                }
                catch (Exception ex)
                {
                    ConnectionError = "Brak połączenia z folderem: " + ex.Message;
                    State = FolderConnectionType.Failed;
                }
                Finished?.Invoke();
            });
        }
    }
}
