using System.Windows.Forms;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Preview pane of the file explorer: a browser showing the chosen file, which remembers the
    /// last file shown.
    /// </summary>
    public class Document : WebBrowser
    {
        /// <summary>The last file shown in the pane.</summary>
        public string LastPath { get; set; }

        /// <summary>Nothing loaded: no address (or about:blank) and no text.</summary>
        public bool IsEmpty
        {
            get
            {
                return (Url == null || Url.ToString() == "about:blank") && string.IsNullOrEmpty(DocumentText);
            }
        }
    }
}
