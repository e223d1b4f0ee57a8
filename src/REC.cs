// TEMPORARY build skeleton: replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;
namespace CalvaNix
{
    public static class REC { public static string GComputerName; public static string[] GFileName = new string[5]; }
}
