using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CalvaNix.Tests
{
    /// <summary>
    /// Sender, printer settings, preview and print, through the main window's menus and tools.
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// A list "年賀状" whose sender 山田 has a second address line longer than the first, and
        /// four rows; 鈴木 is not flagged for printing.
        /// </summary>
        static void Data()
        {
            Gui.Reset();
            var t = new sacStrLst();
            t.FileName(1, false);
            t.Lock(false);
            t.LAdd("SAF,000000000,000000000,年賀状,山田　一郎,,100-0001,東京都千代田区千代田１－１,丸の内センタービルディング１０階" + new string(',', 41));
            t.LAdd("SAF,000000000,000000001,佐藤　花子,,様,530-0001,大阪府大阪市北区梅田１－２－３,,,,1");
            t.LAdd("SAF,000000000,000000002,鈴木　次郎,,様,460-0001,愛知県名古屋市中区三の丸１,,,,0");
            t.LAdd("SAF,000000000,000000003,高橋　三郎,,様,812-0011,福岡県福岡市博多区博多駅前２－１,,,,1");
            t.LAdd("SAF,000000000,000000004,田中　四郎,,様,980-0001,宮城県仙台市青葉区中江１,,,,1");
            t.UnLock(true);
        }

        static sacStrLst Header()
        {
            var t = new sacStrLst();
            t.FileName(1, true);
            t.KeySet(1, 2, 3);
            Assert.True(t.Search("SAF", "000000000", "000000000"));
            return t;
        }

        /// <summary>
        /// Keeps the dialog's own PrintDocument off the printer queue (pages go to a preview
        /// controller) and writes down the addressee of every page it prints.
        /// </summary>
        static List<string> Record(sapDPrint d)
        {
            var pages = new List<string>();
            var pd = (PrintDocument)typeof(sacDPrint).GetField("pd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d.SACDPrint);
            pd.PrintController = new PreviewPrintController();
            pd.PrintPage += (s, e) => pages.Add(d.SACDPrint.BodyTbl.IGet(4));
            return pages;
        }

        /// <summary>
        /// Answers sapDPrint once its Load is over (the Load pumps messages while it lists the
        /// printer's papers, so Gui's timer finds the dialog early). The answer runs from a timer
        /// of its own, so Gui's timer stays free for the dialogs the answer opens: queue those
        /// inside the answer.
        /// </summary>
        static void AnswerPrint(Action<sapDPrint> a)
        {
            FieldInfo init = typeof(sacDPrint).GetField("fInitSw", BindingFlags.NonPublic | BindingFlags.Instance);
            Gui.Answer(f =>
            {
                var d = (sapDPrint)f;
                var t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    if ((bool)init.GetValue(d.SACDPrint))
                        return;
                    t.Dispose();
                    a(d);
                };
                t.Start();
            });
        }

        [Fact]
        public void Sender_is_edited_from_Edit_menu_and_kept_in_the_header()
        {
            Gui.Run(() =>
            {
                Data();
                sapMain main = Gui.Start();
                string shown = null;
                Gui.Answer(f =>
                {
                    var d = (sapD110)f;
                    shown = d.Text1.Text;
                    d.Text5.Focus();
                    d.Text5.Text = "千代田ビル１階";
                    d.buttonOK.PerformClick();
                });
                Gui.Click(main.MenuItem26);
                main.Close();
                Assert.Equal("山田　一郎", shown);
                Assert.Equal("千代田ビル１階", Header().IGet(9));
            });
        }

        [Fact]
        public void Printer_settings_are_recorded_with_F12_and_come_back_next_time()
        {
            Gui.Run(() =>
            {
                Data();
                sapMain main = Gui.Start();
                int left = 0;
                string font = null;
                AnswerPrint(d =>
                {
                    Assert.Equal("記録(F12)", d.buttonOK.Text);
                    d.comboBox4.SelectedIndex = d.comboBox4.Items.Count - 1;   // a Japanese font
                    font = d.comboBox4.Text;
                    d.radioYokogaki.PerformClick();
                    d.radioAHaihun1.PerformClick();
                    d.radioSasidasi2.PerformClick();
                    left = d.APanel1.Left += 7;             // as dragging the address box does
                    d.buttonOK.PerformClick();
                });
                Gui.Click(main.MenuItem14);
                sacStrLst h = Header();
                Assert.Equal(new PrinterSettings().PrinterName, h.IGet(10));
                Assert.Equal(new[] { "2", "2", "1" }, new[] { h.IGet(15), h.IGet(16), h.IGet(17) });
                Assert.Equal(left, h.IGetInt(29));
                Assert.False(string.IsNullOrEmpty(font));
                Assert.Equal(font, h.IGet(14));
                Assert.Equal("山田　一郎", h.IGet(5));     // the sender stays beside the settings

                bool[] back = null;
                AnswerPrint(d =>
                {
                    back = new[] { d.radioYokogaki.Checked, d.radioAHaihun1.Checked, d.radioSasidasi2.Checked, d.SNo.Visible, d.APanel1.Left == left, d.comboBox4.Text == font };
                    d.buttonCANCEL.PerformClick();
                });
                Gui.Click(main.MenuItem14);
                main.Close();
                Assert.Equal(new[] { true, true, true, false, true, true }, back);
            });
        }

        [Fact]
        public void Print_gives_one_page_per_flagged_row_of_the_range_in_order()
        {
            Gui.Run(() =>
            {
                Data();
                sapMain main = Gui.Start();
                List<string> pages = null;
                AnswerPrint(d =>
                {
                    Assert.Equal("1/3", d.LPage.Text);      // the flagged rows only
                    string sender2 = (string)typeof(sacDPrint).GetField("fSAdd2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d.SACDPrint);
                    Assert.EndsWith("１０階", sender2);     // the sender's longer line is kept whole
                    pages = Record(d);
                    d.buttonOK.PerformClick();              // すべて
                    d.radioKaraMade.PerformClick();
                    d.Kara.Text = "2";
                    d.Made.Text = "3";
                    d.buttonOK.PerformClick();              // 2 から 3 まで
                    d.buttonCANCEL.PerformClick();
                });
                Gui.Click(main.toolStripButton02);
                main.Close();
                Assert.Equal(new[] { "佐藤　花子", "高橋　三郎", "田中　四郎", "高橋　三郎", "田中　四郎" }, pages.ToArray());
            });
        }

        [Fact]
        public void Preview_shows_the_pages_and_prints_them_on_request()
        {
            Gui.Run(() =>
            {
                Data();
                sapMain main = Gui.Start();
                List<string> pages = null;
                string label = null;
                AnswerPrint(d =>
                {
                    pages = Record(d);
                    Gui.Answer(f =>
                    {
                        var p = (sapDPreview)f;
                        p.previewControl1.Refresh();
                        p.ButtonNext.PerformClick();
                        label = p.LPage.Text;
                        p.ButtonPrint.PerformClick();
                    });
                    d.buttonOK.PerformClick();      // opens sapDPreview
                    d.buttonCANCEL.PerformClick();
                });
                Gui.Click(main.MenuItem15);
                main.Close();
                Assert.Equal("2 / 3", label);
                // 3 pages drawn for the preview, then the same 3 printed
                Assert.Equal(new[] { "佐藤　花子", "高橋　三郎", "田中　四郎", "佐藤　花子", "高橋　三郎", "田中　四郎" }, pages.ToArray());
            });
        }

        [Fact]
        public void Without_a_printer_the_print_menus_say_so_and_open_nothing()
        {
            Gui.Run(() =>
            {
                // A machine whose print system has no printer: CUPS is asked at a socket that does
                // not exist (libcups reads CUPS_SERVER once per thread, so this runs on a new one).
                Environment.SetEnvironmentVariable("CUPS_SERVER", "/nonexistent/cups.sock");
                try
                {
                    Data();
                    sapMain main = Gui.Start();
                    var titles = new List<string>();
                    foreach (ToolStripItem item in new ToolStripItem[] { main.MenuItem14, main.MenuItem15, main.MenuItem16, main.toolStripButton02, main.toolStripButton03 })
                    {
                        Gui.Answer(f =>
                        {
                            titles.Add(f.Text + ":" + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.DialogResult = DialogResult.OK;
                        });
                        Gui.Click(item);
                    }
                    main.Close();
                    Assert.Equal(0, PrinterSettings.InstalledPrinters.Count);
                    Assert.Equal(5, titles.Count);
                    Assert.All(titles, t => Assert.Equal("印刷処理不可:プリンターがインストールされていません。", t));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("CUPS_SERVER", null);
                }
            }, true);
        }
    }
}
