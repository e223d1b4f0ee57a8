// TEMPORARY build skeleton: replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;
namespace CalvaNix
{
    public class sacText : TextBox { }
    public class sacRadio : RadioButton { }
    public class sacCombo : ComboBox { }
    public class sacPrint { }
    public class sauybm01 : UserControl { public Panel Detail1Panel = new Panel(); public TextBox Text1 = new TextBox(); }
    public class sauStd01 : UserControl { public Panel Detail1Panel = new Panel(); public TextBox Text1 = new TextBox(); }
}
