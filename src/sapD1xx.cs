// TEMPORARY build skeleton: replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;
namespace CalvaNix
{
    public class sapD110 : sapDialog { public sapD110(sacStrLst y){}
        public System.Windows.Forms.TextBox Text1 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.TextBox Text2 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.TextBox Text3 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.TextBox Text4 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.TextBox Text5 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.Button button1 = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button buttonOK = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button buttonCANCEL = new System.Windows.Forms.Button();
    }
    public class sapD120 : sapDialog { public sapD120(sacStrLst y){}
        public System.Windows.Forms.TextBox Text1 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.TextBox Text2 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.TextBox Text3 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.TextBox Text4 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.TextBox Text5 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.TextBox Text6 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.TextBox Text7 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.TextBox Text8 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.GroupBox AtenaGroup = new System.Windows.Forms.GroupBox();
        public System.Windows.Forms.RadioButton radioButton1 = new System.Windows.Forms.RadioButton();
        public System.Windows.Forms.RadioButton radioButton2 = new System.Windows.Forms.RadioButton();
        public System.Windows.Forms.Button button1 = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button buttonOK = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button buttonCANCEL = new System.Windows.Forms.Button();
    }
    public class sapD130 : sapDialog { public sacStrLst fList;
        public System.Windows.Forms.TextBox Text1 = new System.Windows.Forms.TextBox();
        public System.Windows.Forms.ListView listView1 = new System.Windows.Forms.ListView();
        public System.Windows.Forms.Button buttonOK = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button buttonCANCEL = new System.Windows.Forms.Button();
    }
}
