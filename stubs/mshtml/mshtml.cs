// Stand-in for mshtml (the HTML document object model of Internet Explorer, a Windows COM
// server), written from the members Eden (001: MailEASend, MailEAGet) calls on the document of
// its WebBrowser editor: design mode, the body's HTML and editing commands. It declares those
// members only; a browser document that offers them is reached through this interface.
namespace mshtml
{
    public interface IHTMLElement
    {
        string innerHTML { get; set; }
    }

    public interface IHTMLDocument2
    {
        /// <summary>"on" makes the document editable.</summary>
        string designMode { get; set; }

        IHTMLElement body { get; }

        /// <summary>Runs an editing command (Bold, InsertImage, fontname, ...) on the selection.</summary>
        bool execCommand(string cmdID, bool showUI, object value);
    }
}
