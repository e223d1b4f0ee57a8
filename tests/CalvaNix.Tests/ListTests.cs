/*
 * Drives the main window's list tree through new, rename, cut, copy, paste, insert and delete, and
 * checks each result twice. Stored parses the Shift_JIS data file into "name:row;row;" strings,
 * while Shown selects each tree node and reads its grid. Keys are posted through the toolkit's
 * message queue, and text goes into whatever box holds the focus. Seed writes a fixed four-list
 * file, so each Theory case starts from the same data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace CalvaNix.Tests
{
    public class ListTests
    {
        static readonly Encoding SJis = Encoding.GetEncoding(932);
        static string DataFile => Path.Combine(Gui.Dir, "Data", "ZALRAVEX.TXT");

        /// <summary>A key typed into c: through the toolkit's queue, so the form's KeyPreview sees it first.</summary>
        static void Key(Control c, Keys k)
        {
            // XplatUI and Msg are internal types of System.Windows.Forms, so PostMessage is found
            // by reflection. 0x100 is WM_KEYDOWN, and the key code rides in wParam.
            Assembly swf = typeof(Control).Assembly;
            Type msg = swf.GetType("System.Windows.Forms.Msg");
            swf.GetType("System.Windows.Forms.XplatUI")
                .GetMethod("PostMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { c.Handle, Enum.ToObject(msg, 0x100), (IntPtr)(int)k, IntPtr.Zero });
            // The post only queues the message. Pumping for 200 ms lets the form and the control
            // handle it before the caller goes on.
            Gui.Pump(200);
        }

        /// <summary>Types text into the focused box (the tree's label edit box, a grid field) and presses k.</summary>
        static void Type(sapMain main, string text, Keys k)
        {
            ((TextBox)Focused(main)).Text = text;
            Key(Focused(main), k);
        }

        /// <summary>The control with the focus, inside row controls too.</summary>
        static Control Focused(ContainerControl f)
        {
            Control c = f.ActiveControl;
            // A form's ActiveControl can be a row control that is itself a container. The loop
            // follows each level until one has no active child, ending at the actual box.
            while (c is ContainerControl cc && cc.ActiveControl != null)
                c = cc.ActiveControl;
            return c;
        }

        /// <summary>Lists as Data keeps them, "name:row;row; name:..." in file order; list indexes must run 0, 1, 2...</summary>
        internal static string Stored()
        {
            var lists = new List<string>();
            foreach (string line in File.ReadAllLines(DataFile, SJis))
            {
                string[] f = line.Split(',');
                // Row index 000000000 marks a list's header line, whose field 3 is the list name.
                // Other lines are rows whose field 3 is appended to the last header seen; a row
                // before any header would index -1 and throw.
                if (f[2] == "000000000")
                    lists.Add(f[3] + ":");
                else
                    lists[lists.Count - 1] += f[3] + ";";
                // Field 1 must equal the list's position counted from 0 in file order. After a
                // cut, paste or delete, the indexes must have been renumbered without gaps.
                Assert.Equal((lists.Count - 1).ToString("D9"), f[1]);
            }
            // For lists A, B holding one row 山田, and C, the result is "A: B:山田; C:".
            return string.Join(" ", lists);
        }

        /// <summary>Lists as the tree shows them: each node selected, its title and the names in the grid.</summary>
        internal static string Shown(sapMain main)
        {
            var lists = new List<string>();
            foreach (TreeNode n in main.treeView1.Nodes)
            {
                // Selecting a node loads its rows into the grid. The pump gives the selection
                // handling time to run before lTitle and the grid are read.
                main.treeView1.SelectedNode = n;
                Gui.Pump(50);
                Assert.Equal(n.Text, main.lTitle.Text);
                string s = n.Text + ":";
                // Rows are read from 1 up to the first empty name, so a row with a blank name ends
                // the list early.
                for (int i = 1; main.textBox[1, i].Text != ""; i++)
                    s += main.textBox[1, i].Text + ";";
                lists.Add(s);
            }
            return string.Join(" ", lists);
        }

        [Fact]
        public void New_rename_cut_paste_copy_insert_delete_and_restart()
        {
            Gui.Run(() =>
            {
                Gui.Reset();
                sapMain main = Gui.Start();
                Gui.Click(main.MenuItem11);
                Type(main, "A", Keys.Return);
                Gui.Click(main.toolStripButton01);
                Type(main, "B", Keys.Return);
                Gui.Click(main.toolStripButton01);
                // Right after the third new list, the stored name is still 新しい住所録. The typed name
                // only reaches the file with the Enter below.
                Assert.Equal("A: B: 新しい住所録:", Stored());
                Type(main, "C", Keys.Return);
                Assert.Equal("A: B: C:", Stored());
                Assert.Equal("C", main.lTitle.Text);

                // B に宛先を一人（F8 で入力、氏名、F8 で確定、F12 で更新）
                main.treeView1.SelectedNode = main.treeView1.Nodes[1];
                Gui.Pump(50);
                Key(main.F990, Keys.F8);
                Type(main, "山田", Keys.Return);
                Key(Focused(main), Keys.F8);
                Key(Focused(main), Keys.F12);
                Assert.Equal("A: B:山田; C:", Stored());

                main.treeView1.SelectedNode = main.treeView1.Nodes[0];
                Gui.Click(main.toolStripButton04);      // 切取
                Gui.Click(main.toolStripButton06);      // 貼付
                // Cutting the first list and pasting moves it to the end, giving B, C, A.
                Assert.Equal("B:山田; C: A:", Shown(main));

                main.treeView1.SelectedNode = main.treeView1.Nodes[0];
                // With the order B, C, A, copying node 0 (B) and inserting at node 1 (C) puts the
                // copy before C.
                Gui.Click(main.MenuItem22);             // 複写
                main.treeView1.SelectedNode = main.treeView1.Nodes[1];
                Gui.Click(main.ContextMenu25);          // 挿入
                Assert.Equal("B:山田; B:山田; C: A:", Shown(main));

                main.treeView1.SelectedNode = main.treeView1.Nodes[1];
                // The answer is set up before the click so the delete confirmation finds it. No
                // leaves the file untouched.
                Gui.Press(DialogResult.No);
                Gui.Click(main.toolStripButton07);      // 削除、いいえ
                Assert.Equal("B:山田; B:山田; C: A:", Stored());
                Gui.Press(DialogResult.Yes);
                Gui.Click(main.MenuItem24);             // 削除、はい
                Assert.Equal("B:山田; C: A:", Stored());
                Assert.Equal("B:山田; C: A:", Shown(main));

                main.Close();
                // A fresh start reads the file again, so the tree shows only what was saved.
                main = Gui.Start();
                Assert.Equal("B:山田; C: A:", Shown(main));
                main.Close();
            });
        }

        /// <summary>Data with lists L0..L3; L1 has two rows, L2 three.</summary>
        internal static void Seed()
        {
            string[] lists = { "L0:a", "L1:b1,b2", "L2:c1,c2,c3", "L3:d" };
            var lines = new List<string>();
            for (int i = 0; i < lists.Length; i++)
            {
                string[] p = lists[i].Split(':');
                // Header lines use row index 0 and 46 trailing commas. Rows are numbered from 1
                // under their list's index.
                lines.Add($"SAF,{i:D9},000000000,{p[0]}" + new string(',', 46));
                string[] rows = p[1].Split(',');
                for (int j = 0; j < rows.Length; j++)
                    lines.Add($"SAF,{i:D9},{j + 1:D9},{rows[j]},,様,,,,,,1");
            }
            Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
            File.WriteAllLines(DataFile, lines, SJis);
        }

        /// <summary>
        /// For "copy 2, select 1, insert", L2 is copied and L1 selected, and the insert puts the
        /// copy in front of L1. That gives L0, L2, L1, L2, L3 with indexes 0 to 4.
        /// </summary>
        [Theory]
        [InlineData("cut 1, paste", "L0:a; L2:c1;c2;c3; L3:d; L1:b1;b2;")]
        [InlineData("copy 0, paste", "L0:a; L1:b1;b2; L2:c1;c2;c3; L3:d; L0:a;")]
        [InlineData("copy 2, select 1, insert", "L0:a; L2:c1;c2;c3; L1:b1;b2; L2:c1;c2;c3; L3:d;")]
        [InlineData("cut 3, select 1, insert", "L0:a; L3:d; L1:b1;b2; L2:c1;c2;c3;")]
        [InlineData("cut 0, select 3, insert", "L1:b1;b2; L2:c1;c2;c3; L0:a; L3:d;")]
        [InlineData("select 1, delete", "L0:a; L2:c1;c2;c3; L3:d;")]
        public void Paste_insert_and_delete_keep_indexes_dense_and_rows_with_their_list(string steps, string expected)
        {
            Gui.Run(() =>
            {
                Gui.Reset();
                Seed();
                sapMain main = Gui.Start();
                foreach (string step in steps.Split(','))
                {
                    // Each step is one or two words. A number selects that node first, and
                    // "select" matches no menu item, so it only selects.
                    string[] w = step.Trim().Split(' ');
                    if (w.Length > 1)
                    {
                        main.treeView1.SelectedNode = main.treeView1.Nodes[int.Parse(w[1])];
                        Gui.Pump(50);
                    }
                    if (w[0] == "delete")
                        Gui.Press(DialogResult.Yes);
                    ToolStripItem item = w[0] == "cut" ? main.MenuItem21 : w[0] == "copy" ? main.MenuItem22 : w[0] == "paste" ? main.MenuItem23
                        : w[0] == "delete" ? main.MenuItem24 : w[0] == "insert" ? main.MenuItem25 : null;
                    if (item != null)
                        Gui.Click(item);
                }
                // Both the file and the tree must match, so a step that updates only one side
                // fails here.
                Assert.Equal(expected, Stored());
                Assert.Equal(expected, Shown(main));
                main.Close();
            });
        }
    }
}
