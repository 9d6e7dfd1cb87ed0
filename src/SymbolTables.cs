/*
 * Holds six static string-to-int dictionaries shared across the assembly; none is created here, so
 * each stays null until some code assigns it.
 */
using System.Collections.Generic;

internal class SymbolTables
{
    internal static Dictionary<string, int> PrimaryLookup;
    internal static Dictionary<string, int> SecondaryLookup;
    internal static Dictionary<string, int> TertiaryLookup;
    internal static Dictionary<string, int> QuaternaryLookup;
    internal static Dictionary<string, int> QuinaryLookup;
    internal static Dictionary<string, int> SenaryLookup;
}
