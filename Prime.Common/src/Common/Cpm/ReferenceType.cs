/*
 * Byte-backed link kinds between tasks; FinishToStart is 0 and so the default.
 */
namespace Prime.Common.Cpm
{
    public enum ReferenceType : byte
    {
        FinishToStart,
        FinishToFinish,
        StartToFinish,
        StartToStart,
    }

}
