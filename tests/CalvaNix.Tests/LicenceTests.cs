/*
 * Drives the start-up ID check and the exit flow of the main window through the dialogs they open.
 * Each dialog is answered ahead of the step that opens it, with Gui.Answer or Gui.Press. Results
 * are checked against the form and JSRSYS.INI, starting from Gui.Reset inside Gui.Run.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace CalvaNix.Tests
{
    public class LicenceTests
    {
        // Reads what ID認証 shows, types an ID and presses OK.
        static void TypeId(string id, List<string> boxes)
        {
            // The box's text is recorded before the ID is typed, so the list holds what the dialog
            // showed when it appeared. The cast throws if another form comes up instead.
            Gui.Answer(f => { var d = (sapDLogon)f; boxes.Add(d.textBox1.Text); d.textBox1.Text = id; d.ButtonOK.PerformClick(); });
        }

        [Fact]
        public void Refused_ids_clear_the_box_and_repeated_failures_offer_the_trial_which_stores_nothing()
        {
            Gui.Run(() =>
            {
                Gui.Reset();
                var seen = new List<string>();
                var boxes = new List<string>();
                // Each refused ID is followed by one message box whose text goes to seen. All
                // answers are set up, in the order the dialogs are expected, before main.Show
                // opens the first one.
                foreach (string id in new[] { "ZAL1234", "ZAL09999999", "ZAL12345678", "ZAL10000003" })
                {
                    TypeId(id, boxes);                          // too short, number part too small, refused by the check twice
                    Gui.Press(DialogResult.OK, seen.Add);
                }
                // A fifth attempt with an ID already refused. This time the box answered with Yes
                // is the trial question (seen[4] below).
                TypeId("ZAL12345678", boxes);
                Gui.Press(DialogResult.Yes, seen.Add);          // 試用確認: yes
                var main = new sapMain();
                main.Show();
                Gui.Pump();

                Assert.True(main.Visible);
                // Five empty strings mean the ID dialog came up blank every time, including after
                // each refusal.
                Assert.Equal(new[] { "", "", "", "", "" }, boxes.ToArray());
                Assert.Equal(5, seen.Count);
                Assert.All(seen.GetRange(0, 4), m => Assert.Contains("ＩＤが認証できません。", m));
                Assert.Contains("試用しますか", seen[4]);
                // Accepting the trial writes no ID, so the key still reads "Default".
                Assert.Equal("Default", Common.ReadIni("VersionInfo", "NinsyouID", "JSRSYS.INI"));
                main.Close();
            });
        }
    
        [Fact]
        public void Cancel_in_the_ID_dialog_ends_the_program()
        {
            Gui.Run(() =>
            {
                Gui.Reset();
                Common.WriteIni("VersionInfo", "NinsyouID", "ZALRAVEX-1000-0003", "JSRSYS.INI");   // a stored ID still asks
                Gui.Answer(f => ((sapDLogon)f).ButtonCancel.PerformClick());
                var main = new sapMain();
                main.Show();
                Gui.Pump();
                // Either outcome counts as the program ending: the form disposed, or only hidden.
                Assert.True(main.IsDisposed || !main.Visible);
            });
        }

        [Fact]
        public void Version_info_shows_trial_use_while_no_id_is_stored()
        {
            Gui.Run(() =>
            {
                Gui.Reset();
                sapMain main = Gui.Start();
                string state = null;
                Gui.Answer(f => { state = ((sapDHelp)f).label4.Text; ((sapDHelp)f).ButtonOK.PerformClick(); });
                Gui.Click(main.MenuItem42);
                Assert.Equal("試用されています。", state);
                main.Close();
            });
        }

        [Fact]
        public void Exit_in_entry_mode_asks_first_and_no_keeps_the_window()
        {
            Gui.Run(() =>
            {
                Gui.Reset();
                Directory.CreateDirectory(Path.GetDirectoryName(REC.GFileName[1]));
                File.WriteAllText(REC.GFileName[1], "SAF,000000000,000000000,友人" + new string(',', 46) + "\r\n"
                    + "SAF,000000000,000000001,山田,太郎,様,100-0001,東京都千代田区,,03-0000-0000,,1\r\n", Encoding.GetEncoding(932));
                Common.WriteIni("sapMain", "TOP", "20", "JSRSYS.INI");
                Common.WriteIni("sapMain", "LEFT", "10", "JSRSYS.INI");
                sapMain main = Gui.Start();
                // LEFT supplies X and TOP supplies Y, so the INI values 10 and 20 give Point(10,
                // 20).
                Assert.Equal(new System.Drawing.Point(10, 20), main.Location);   // where the last exit left it
                main.bF8.PerformClick();                        // 入力
                Gui.Pump();
                var seen = new List<string>();
                Gui.Press(DialogResult.No, seen.Add);
                Gui.Click(main.MenuItemEnd);
                Assert.Contains("取消してよろしいですか", seen[0]);
                Assert.True(main.Visible);

                Gui.Press(DialogResult.Yes);
                Gui.Click(main.MenuItemEnd);
                Assert.True(main.IsDisposed || !main.Visible);
                // Closing writes the current width back under sapMain/WIDTH.
                Assert.Equal(main.Width.ToString(), Common.ReadIni("sapMain", "WIDTH", "JSRSYS.INI"));
            });
        }
    }
}
