/*
 * Lists scheduling constraints with implicit values 0–8; None is 0 and so the default.
 */
namespace Prime.Common.Cpm
{
    public enum ConstraintType
    {
        None,
        AsLateAsPossible,
        AsSoonAsPossible,
        StartNotEalierThan,
        StartNotLaterThan,
        FinishNotEalierThan,
        FinishNotLaterThan,
        MustStartOn,
        MustFinishOn
    }

}
