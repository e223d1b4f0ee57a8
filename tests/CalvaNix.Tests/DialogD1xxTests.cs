using System.Windows.Forms;
using Xunit;
namespace CalvaNix.Tests
{
    public class DialogD1xxTests
    {
        [Fact]
        public void D120_shows_owners_record_and_hands_the_edit_back_on_OK()
        {
            var owner = new sapBase();
            owner.fSndCd = "山田　太郎,,様,123-4567,東京都,,,,0,0";
            owner.Show();
            var d = new sapD120(new sacStrLst());
            d.Tag = owner;
            d.Show();
            Application.DoEvents();
            Assert.Equal("山田　太郎", d.Text1.Text);
            Assert.Equal("123-4567", d.Text4.Text);
            Assert.True(d.radioButton2.Checked);    // 9 番目が 1 以外
            Assert.False(owner.Enabled);            // 開いている間は呼び出し元を止める

            d.buttonOK.PerformClick();
            Application.DoEvents();
            Assert.StartsWith("山田　太郎,,様,123-4567,東京都,", owner.fRetCd);
            Assert.True(owner.Enabled);
            owner.Close();
        }

        [Fact]
        public void D130_lists_every_CSV_column_and_row()
        {
            var owner = new sapBase();
            owner.Show();
            var list = new sacStrLst();
            list.LAdd("山田,1234567,東京都");
            list.LAdd("鈴木,7654321,大阪府");
            var d = new sapD130 { fList = list, Tag = owner };
            d.Show();
            Application.DoEvents();
            Assert.Equal(3, d.listView1.Columns.Count);
            Assert.Equal(2, d.listView1.Items.Count);
            Assert.Equal("大阪府", d.listView1.Items[1].SubItems[2].Text);
            d.Close();
            owner.Close();
        }
    }
}
