namespace Eden.Src.Utils
{
    /// <summary>The names of the user settings that SettingsHelper reads from the setting table.</summary>
    public enum UserSetting
    {
        PanelViewer,
        PanelGridListSource,
        PanelDontLoadData,
        ExportReportExcel
    }
}
