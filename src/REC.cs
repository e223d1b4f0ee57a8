using System.IO;

namespace CalvaNix
{
    /// <summary>
    /// 共通レコード情報（コンピュータ名とデータファイル名）
    /// </summary>
    public static class REC
    {
        /// <summary>
        /// コンピュータ名の先頭文字（Program.Main が設定）
        /// </summary>
        public static string GComputerName;

        /// <summary>
        /// データファイル名。Program.Main が先頭に Application.StartupPath を付けるので、各名前は
        /// 区切り文字で始まる。1 = 住所録（ZALRAVEX）、2 = 郵便番号（YBM）、4 = 作業テーブル（読み書きしない）。
        /// </summary>
        public static string[] GFileName = new string[]
        {
            DataFile( "SAFSYS.TXT" ),
            DataFile( "ZALRAVEX.TXT" ),
            DataFile( "YBM.TXT" ),
            DataFile( "SAFPRT.TXT" ),
            DataFile( "SAFWORK.TXT" ),
        };

        static string DataFile( string name )
        {
            return Path.DirectorySeparatorChar + "Data" + Path.DirectorySeparatorChar + name;
        }
    }
}
