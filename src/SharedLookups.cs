/*
 * Holds two static string-to-integer dictionaries that any code in the assembly can reach through
 * the class.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

internal class SharedLookups
{
    /// <summary>
    /// Neither field is initialized here, so each stays null until assigned, and lookups before
    /// then throw.
    /// </summary>
    internal static Dictionary<string, int> FirstTable;

    internal static Dictionary<string, int> SecondTable;
}
