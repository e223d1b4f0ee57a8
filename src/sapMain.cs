// TEMPORARY build skeleton: replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;
namespace CalvaNix
{
    public class sapMain : sapTVForm {
        public System.Windows.Forms.TreeView treeView1 = new System.Windows.Forms.TreeView();
        public System.Windows.Forms.ImageList imageList1 = new System.Windows.Forms.ImageList();
        public System.Windows.Forms.ToolStripMenuItem MenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem MenuItemEnd = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ContextMenuStrip ContextMenu20 = new System.Windows.Forms.ContextMenuStrip();
        public System.Windows.Forms.ToolStripMenuItem ContextMenu21 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem ContextMenu22 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem ContextMenu23 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem ContextMenu24 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem ContextMenu25 = new System.Windows.Forms.ToolStripMenuItem();
        public System.Windows.Forms.ToolStripButton toolStripButton01 = new System.Windows.Forms.ToolStripButton();
        public System.Windows.Forms.ToolStripButton toolStripButton02 = new System.Windows.Forms.ToolStripButton();
        public System.Windows.Forms.ToolStripButton toolStripButton03 = new System.Windows.Forms.ToolStripButton();
        public System.Windows.Forms.ToolStripButton toolStripButton04 = new System.Windows.Forms.ToolStripButton();
        public System.Windows.Forms.ToolStripButton toolStripButton05 = new System.Windows.Forms.ToolStripButton();
        public System.Windows.Forms.ToolStripButton toolStripButton06 = new System.Windows.Forms.ToolStripButton();
        public System.Windows.Forms.ToolStripButton toolStripButton07 = new System.Windows.Forms.ToolStripButton();
        public System.Windows.Forms.ToolStripButton toolStripButton08 = new System.Windows.Forms.ToolStripButton();
        public System.Windows.Forms.Button button1 = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button button2 = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button button3 = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button button4 = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button button5 = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button button6 = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button button7 = new System.Windows.Forms.Button();
        public System.Windows.Forms.VScrollBar vScrollBar1 = new System.Windows.Forms.VScrollBar();
        public int _maxGyou = 10;
    }
}
