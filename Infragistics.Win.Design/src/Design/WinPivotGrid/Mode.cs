/*
 * Three connection states, numbered zero, one and two in declared order.
 */
namespace Infragistics.Win.Design.WinPivotGrid
{
    internal enum Mode
    {
        Connected,
        Connecting,
        Disconnected
    }
}
