using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xunit;
namespace CalvaNix.Tests
{
    public class DialogTests
    {
        // Pages kara..made as sacDPrint.pd_PrintPreview makes them: it goes on while viewMade >= the
        // next record. The buttons are pressed once the dialog is up; results are checked after it.
        static (int pages, string label, bool insatu) Preview(string button)
        {
            var owner = new sacDPrint();
            var pd = new PrintDocument();
            int pages = 0;
            string label = "";
            pd.PrintPage += (s, e) => { pages++; e.HasMorePages = owner.viewMade >= 3 + pages; };
            var dlg = new sapDPreview(owner, new sacStrLst(), pd, 3, 5);
            dlg.Shown += (s, e) => dlg.BeginInvoke((MethodInvoker)(() =>
            {
                dlg.previewControl1.Refresh();
                dlg.ButtonNext.PerformClick();
                dlg.ButtonNext.PerformClick();
                dlg.ButtonNext.PerformClick();
                label = dlg.LPage.Text;
                (button == "print" ? dlg.ButtonPrint : dlg.ButtonClose).PerformClick();
            }));
            dlg.ShowDialog();
            return (pages, label, dlg.bInsatu);
        }

        [Fact]
        public void Preview_shows_kara_to_made_and_only_print_sets_bInsatu()
        {
            // Mono's preview needs a valid printer (the CUPS PDF printer here).
            if (!new PrinterSettings().IsValid) return;
            var printed = Preview("print");
            Assert.Equal((3, "3 / 3", true), printed);
            Assert.False(Preview("close").insatu);
        }

        // The logon dialog with a dummy owner as Tag; act runs once it is up.
        static string Logon(Action<sapDLogon> act)
        {
            using (var owner = new Form())
            {
                var dlg = new sapDLogon { Tag = owner };
                dlg.Shown += (s, e) => dlg.BeginInvoke((MethodInvoker)(() => act(dlg)));
                dlg.ShowDialog();
                return dlg.fRetCd;
            }
        }

        [Fact]
        public void Logon_trial_OK_passes_without_storing_and_cancel_returns_empty()
        {
            string before = Common.ReadIni("VersionInfo", "NinsyouID", "JSRSYS.INI");
            Assert.Equal("NinsyouOK", Logon(d => { d.checkBox1.Checked = true; d.ButtonOK.PerformClick(); }));
            Assert.Equal("", Logon(d => d.ButtonCancel.PerformClick()));
            Assert.Equal(before, Common.ReadIni("VersionInfo", "NinsyouID", "JSRSYS.INI"));
        }
    }
}
