/*
 * Describes a background worker that reports its name, thread id and stack traces.
 */
using System.Diagnostics;

namespace Prime.Client.Extensions
{
    public interface IMyBackGroundWorker
    {
        StackTrace GetCallingTrace();
        StackTrace PauseAndGetStack();

        string GetName();

        int GetThreadId();
    }
}
