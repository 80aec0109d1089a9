namespace Eden.Src.Utils
{
    /// <summary>
    /// What a caller needs of a panel's change notices (ControlPanelNotifyController): apply the
    /// notices received so far.
    /// </summary>
    public interface NotifyController
    {
        void ProcessNotification();
    }
}
