/*
 * Starts the application inside Gui.Run after Gui.Reset, checks the main window it returns and the
 * INI value start-up leaves behind, then closes the window.
 */
using System.Windows.Forms;
using Xunit;

namespace CalvaNix.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_passes_the_trial_box_and_shows_the_main_window()
        {
            Gui.Run(() =>
            {
                Gui.Reset();
                sapMain main = Gui.Start();
                Assert.True(main.Visible);
                Assert.IsType<sacMain>(main.Entry);
                Assert.Empty(main.treeView1.Nodes);
                Assert.NotNull(main.textBox[7, 1]);
                // Start must leave the VersionInfo/NinsyouID entry of JSRSYS.INI reading
                // "Default".
                Assert.Equal("Default", Common.ReadIni("VersionInfo", "NinsyouID", "JSRSYS.INI"));
                main.Close();
            });
        }
    }
}
