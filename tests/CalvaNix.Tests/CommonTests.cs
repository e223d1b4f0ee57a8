/*
 * Checks Common's helpers directly, without opening a window: byte-counted string functions,
 * number formatting, INI reading and writing, and the licence checks.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
namespace CalvaNix.Tests
{
    public class CommonTests
    {
        [Fact]
        public void Len_Mid_Pos_count_ShiftJIS_bytes()
        {
            // Under Shift-JIS, a and b take one byte each and 山 and 田 take two, so the string is 7
            // bytes and 田 starts at byte 5; positions are 1-based.
            Assert.Equal(7, Common.Len("ab山田c"));
            Assert.Equal("b山", Common.Mid("ab山田c", 2, 3));
            Assert.Equal("b山", Common.Mid("ab山田c", 2, 4)); // 田の前半だけは含めない
            Assert.Equal("田c", Common.Mid("ab山田c", 4, 9));  // 山の後半から始まる分は含めない
            Assert.Equal(5, Common.Pos("ab山田c", "田", 1));
            // Byte 6 is the second half of 田, so a search starting there finds nothing.
            Assert.Equal(0, Common.Pos("ab山田c", "田", 6));
            Assert.Equal(0, Common.Pos("ab山田c", "x", 1));
        }

        [Fact]
        public void NFmt_zero_fills_or_right_aligns()
        {
            // As these asserts expect, the arguments are value, width, decimals, a grouping flag
            // and a zero-fill flag, and the two-argument form zero-fills.
            Assert.Equal("000000003", Common.NFmt(3, 9, 0, 0, 1));
            Assert.Equal("03", Common.NFmt(3, 2));
            Assert.Equal("   42", Common.NFmt(42, 5, 0, 0, 0));
            Assert.Equal("1,234.50", Common.NFmt(1234.5m, 8, 2, 1, 0));
        }

        [Fact]
        public void Ini_reads_Default_when_missing_and_ignores_name_case()
        {
            string path = Path.Combine(Application.StartupPath, "JSRSYS.Ini");
            // The file is removed first, so the first read finds no file and gets Default.
            File.Delete(path);
            try
            {
                Assert.Equal("Default", Common.ReadIni("Sec", "Key", "JSRSYS.INI"));
                Common.WriteIni("Sec", "Key", "1", "JSRSYS.Ini");
                Common.WriteIni("Other", "Key", "2", "JSRSYS.INI");
                // Writing the same key again replaces its value.
                Common.WriteIni("Sec", "Key", "3", "JSRSYS.INI");
                Assert.Equal("3", Common.ReadIni("Sec", "Key", "JSRSYS.INI"));
                // Section, key and file names are matched without regard to case.
                Assert.Equal("2", Common.ReadIni("other", "KEY", "jsrsys.ini"));
                Assert.Equal("Default", Common.ReadIni("Sec", "None", "JSRSYS.INI"));
                // Three writes under differently cased file names still leave a single file.
                Assert.Single(Directory.GetFiles(Application.StartupPath, "*.*"), f => Path.GetFileName(f).ToUpper() == "JSRSYS.INI");
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void Licence_refuses_invalid_and_round_trips()
        {
            foreach (string s in new[] { "", "Default", "1234567", "123456789", "1234567A", "ABCDEFGH", "10000003", null })
            {
                Assert.False(Common.NinsyouHantei(s));
            }
            // NinsyouStrBunkatu gives back what NinsyouStrKetugou made, and gives an empty string
            // for values it did not make.
            Assert.Equal("ABCDEFGH", Common.NinsyouStrBunkatu(Common.NinsyouStrKetugou("ABCDEFGH")));
            Assert.Equal("", Common.NinsyouStrBunkatu("Default"));
            Assert.Equal("", Common.NinsyouStrBunkatu(""));
            Assert.Equal("", Common.NinsyouStrBunkatu("ZALRAVEX-?"));
        }
    }
}
