// TEMPORARY build skeleton: replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;
namespace CalvaNix
{
    public class Common {
        public const int GYOMAX = 0; public class FIELDCOLOR { public object Tag1, Tag2; }
        public const int WM_SYSCOMMAND = 0x0112;
        public static int Len(string s) { throw null; }
        public static string Mid(string s, int start, int len) { throw null; }
        public static int Pos(string s, string find, int start) { throw null; }
        public static string Rep(string s, int n) { throw null; }
        public static int CompStr(string a, string b) { throw null; }
        public static decimal CVal(string s) { throw null; }
        public static string NFmt(decimal v, int digits, int decimals, int comma, int zero) { throw null; }
        public static string NFmt(decimal v, int digits) { throw null; }
        public static bool NumCheck(string s) { throw null; }
        public static string DVal(string s) { throw null; }
        public static bool DateCheck(string s) { throw null; }
        public static string DCFmt(string s, int mode) { throw null; }
        public static string FullStr(string s) { throw null; }
        public static string TateHenkan(string s) { throw null; }
        public static Bitmap GetArrowBitmap(int dir) { throw null; }
        public static int[] FormLocation(Control c) { throw null; }
        public static string ReadIni(string section, string key, string file) { throw null; }
        public static void WriteIni(string section, string key, string value, string file) { throw null; }
        public static bool NinsyouHantei(string key) { throw null; }
        public static string NinsyouStrKetugou(string no) { throw null; }
        public static string NinsyouStrBunkatu(string s) { throw null; }
        public static string OpenDlg(string filter) { throw null; }
        public static string SaveDlg(string name) { throw null; }
        public static void BackupCopy(Form f) { throw null; }
        public static bool RestoreCopy(Form f) { throw null; }
        public static void OpenDoc(string path) { throw null; }
        public static IntPtr SendMsg(IntPtr h, int msg, IntPtr w, IntPtr l) { throw null; }
    }
}
