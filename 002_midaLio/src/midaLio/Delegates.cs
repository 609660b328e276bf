using System.Collections.Generic;

#region ErrorHandler

internal delegate void ErrorHandler(string value);

#endregion

#region ValidityChangedHandler

internal delegate void ValidityChangedHandler(bool value);

#endregion

#region ValidationCheck

internal delegate bool ValidationCheck();

#endregion

#region LookupTables

/// <summary>
/// Both static tables start null and must be assigned before any lookup.
/// </summary>
internal sealed class LookupTables
{
    internal static Dictionary<string, int> ErrorCodes;

    internal static Dictionary<string, int> StatusCodes;
}

#endregion
