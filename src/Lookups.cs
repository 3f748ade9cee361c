/*
 * Declares three shared static string-to-integer dictionaries, which have no initializer and so
 * stay null until assigned, plus two enumerations naming grid control kinds and grid event kinds.
 */
using System.Collections.Generic;

internal class Lookups
{
    internal static Dictionary<string, int> FirstLookup;
    internal static Dictionary<string, int> SecondLookup;
    internal static Dictionary<string, int> ThirdLookup;
}

public enum GridControlTypes
{
    BoundColumn,
    TextBox,
    ComboBox,
    CheckBox,
    DateTimepicker,
    Button,
    NumericTextBox,
    ColorDialog,
    ImageColumn,
    imageBoundcolumn,
    imageEditColumn,
    imageDelteColumn
}
public enum GridEventTypes
{
    CellClick,
    cellContentClick,
    EditingControlShowing
}
