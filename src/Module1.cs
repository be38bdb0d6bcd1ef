/*
 * Holds shared static state: h.Progress.State values, a running flag, retry and error counters, an
 * unmanaged pointer, and eight masks. FixedAddressValueType keeps each field at one fixed memory
 * address.
 */
using System.Runtime.CompilerServices;

internal partial class Module1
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

    /// <summary>
    /// Each mask selects one 4-bit nibble, shifting four bits per step; for example, m3 covers bits
    /// 8 to 11.
    /// </summary>
    [FixedAddressValueType]
    internal static int m1 = 0x0000000F;

    [FixedAddressValueType]
    internal static int m2 = 0x000000F0;

    [FixedAddressValueType]
    internal static int m3 = 0x00000F00;

    [FixedAddressValueType]
    internal static int m4 = 0x0000F000;

    [FixedAddressValueType]
    internal static int m5 = 0x000F0000;

    [FixedAddressValueType]
    internal static int m6 = 0x00F00000;

    [FixedAddressValueType]
    internal static int m7 = 0x0F000000;

    /// <summary>
    /// The cast must be unchecked because 0xF0000000 exceeds int.MaxValue. The stored value is
    /// -268435456.
    /// </summary>
    [FixedAddressValueType]
    internal static int m8 = unchecked((int)0xF0000000);
}
