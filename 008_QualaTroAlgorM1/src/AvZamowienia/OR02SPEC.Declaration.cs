namespace QualaTro.Algor.M1.AvZamowienia {
public partial class OR02SPEC : AlgorBase {
}
}
