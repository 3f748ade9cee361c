using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Data.SqlClient;

internal class Lookups
{
    internal static Dictionary<string, int> FirstLookup;
    internal static Dictionary<string, int> SecondLookup;
    internal static Dictionary<string, int> ThirdLookup;
}

public enum SytezoControlTypes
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
public enum SytezoEventTypes
{
    CellClick,
    cellContentClick,
    EditingControlShowing
}
