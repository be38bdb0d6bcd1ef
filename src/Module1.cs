using System.Runtime.CompilerServices;

/// <summary>
/// Every field keeps one fixed address for the app domain's lifetime, so pointers taken to these
/// fields stay valid.
/// </summary>
internal class Module1
{
    [FixedAddressValueType]
    internal static h.Progress.State CurrentState;

    [FixedAddressValueType]
    internal static bool IsRunning;

    [FixedAddressValueType]
    internal static h.Progress.State PreviousState;

    [FixedAddressValueType]
    internal static h.Progress.State TargetState;

    [FixedAddressValueType]
    internal static int RetryCount;

    [FixedAddressValueType]
    internal static int MaxRetries;

    [FixedAddressValueType]
    internal static h.Progress.State PendingState;

    [FixedAddressValueType]
    internal static int ErrorCode;

    [FixedAddressValueType]
    internal static unsafe void* Context;
}
