namespace QualaTro.Enums
{
    // Button and icon codes that BWF07O passes to ShowM, as the engine reads them
    // (buttons: the MessageBoxButtons values; icons: -1 chosen by the engine, 0 information, 1 question, 2 warning, 3 error).
    enum MessageBoxButtons { OK = 0, YesNo = 4 }

    enum MessageBoxIcon { None = -1, Information = 0, Question = 1 }
}
