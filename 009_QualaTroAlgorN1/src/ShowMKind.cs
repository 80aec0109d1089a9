using System.Windows.Forms;

namespace QualaTro.Algor
{
    /// <summary>
    /// Message kinds the tool-store scripts pass to ShowM (NARZGENASN); each is the dialog icon
    /// that AlgorBase.ShowM(message, title, MessageBoxIcon, MessageBoxButtons) takes.
    /// </summary>
    public static class ShowMKind
    {
        public const MessageBoxIcon _mbInformation = MessageBoxIcon.Information;
        public const MessageBoxIcon _mbQuestion = MessageBoxIcon.Question;
    }

    /// <summary>
    /// Button sets for ShowM; ShowM returns the DialogResult value of the answer (6 = Yes).
    /// </summary>
    public static class ShowMButtons
    {
        public const MessageBoxButtons _mbOK = MessageBoxButtons.OK;
        public const MessageBoxButtons _mbYesNo = MessageBoxButtons.YesNo;
    }
}
