namespace Eden.Src.Test {
    /// <summary>
    /// Kind of the click-through run that a script asks for with Test(type). MyTest keeps the
    /// value but runs one kind only: every module window with its menus, toolbars and panels.
    /// </summary>
    public enum TestType {
        All = 0
    }
}
