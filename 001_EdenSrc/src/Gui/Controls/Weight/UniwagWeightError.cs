/*
 * Device error codes 0 to 9, with None at zero as the default. Explicit values let raw codes cast
 * straight to members.
 */
namespace Eden.Src.Gui.Controls.Weight {
    public enum UniwagWeightError {
        None = 0,
        CommandWrongFormat = 1,
        CommandParametersError = 2,
        CommandNotAllowed = 3,
        UnrecognizedCommand = 4,
        InternalFactoryUse = 5,
        InternalFactoryUse2 = 6,
        PasswordProtected = 7,
        PortNotOpened = 8,
        WrongUnit = 9
    }
}
