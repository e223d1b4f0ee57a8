// TEMPORARY build skeleton: replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;
namespace CalvaNix
{
    public class sapDialog : sapBase { }
    public class sapDLogon : sapDialog {
        public System.Windows.Forms.TextBox textBox1 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.CheckBox checkBox1 = new System.Windows.Forms.CheckBox();
        public System.Windows.Forms.Button ButtonOK = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button ButtonCancel = new System.Windows.Forms.Button();
    }
    public class sapDHelp : sapDialog {
        public System.Windows.Forms.TextBox DummyText = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.TextBox textBox1 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
        public System.Windows.Forms.Button ButtonOK = new System.Windows.Forms.Button();
    }
    public class sapDPreview : sapDialog { public bool bInsatu; public sapDPreview(sacDPrint o, sacStrLst b, System.Drawing.Printing.PrintDocument pd, int kara, int made){} }
}
