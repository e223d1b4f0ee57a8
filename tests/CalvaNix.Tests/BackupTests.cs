/*
 * Drives backup (MenuItem17) and restore (MenuItem18) through the main window's menus on seeded
 * lists. A cancelled backup writes nothing, and a backup writes ZALRAVEX.TXT into the chosen
 * folder. After one list is deleted, a cancelled restore keeps the change, while a real restore
 * brings back both the stored and the shown lists.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CalvaNix.Tests
{
    public class BackupTests
    {
        [Fact]
        public void Backup_change_restore_brings_the_lists_back_and_cancel_changes_nothing()
        {
            Gui.Run(() =>
            {
                Gui.Reset();
                ListTests.Seed();
                string bk = Path.Combine(Gui.Dir, "Backup");
                // The Backup folder starts empty, so the check after the cancelled backup holds on
                // a second run too.
                if (Directory.Exists(bk))
                    Directory.Delete(bk, true);
                Directory.CreateDirectory(bk);
                sapMain main = Gui.Start();
                string before = ListTests.Stored();

                // Each answer is queued before its click, in the order the dialogs open.
                Gui.Press(DialogResult.Cancel);             // フォルダを選ばない
                Gui.Click(main.MenuItem17);
                Assert.Empty(Directory.GetFiles(bk));
                Gui.Pick(bk);
                Gui.Press(DialogResult.OK);                 // バックアップしました。
                Gui.Click(main.MenuItem17);
                Assert.True(File.Exists(Path.Combine(bk, "ZALRAVEX.TXT")));

                // Yes confirms deleting the second list, so the stored lists differ from the
                // backup.
                main.treeView1.SelectedNode = main.treeView1.Nodes[1];
                Gui.Press(DialogResult.Yes);
                Gui.Click(main.MenuItem24);                 // 一覧を一つ削除
                string changed = ListTests.Stored();
                Assert.NotEqual(before, changed);

                Gui.Press(DialogResult.Cancel);
                Gui.Click(main.MenuItem18);
                Assert.Equal(changed, ListTests.Stored());
                Assert.Equal(changed, ListTests.Shown(main));

                Gui.Pick(bk);
                Gui.Press(DialogResult.OK);                 // 復元しました。
                Gui.Click(main.MenuItem18);
                Assert.Equal(before, ListTests.Stored());
                Assert.Equal(before, ListTests.Shown(main));
                main.Close();
            });
        }
    }
}
