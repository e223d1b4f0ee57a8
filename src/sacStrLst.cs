/*
 * Holds a table of records in memory, each a string array made by splitting a line on commas. A
 * 1-based cursor, fAttPoint, is moved by LAdd, LInsert, Restore, Next and Search, and LGet, LSet,
 * IGet and ISet act on the record it points at. Key fields set by KeySet drive Sort, Search and
 * Choice; Choice stores matching indexes that Select copies and ChoiceDelete removes. FileName
 * binds the table to a REC.GFileName entry. Saving is Lock, which can reload under an exclusive
 * stream, then UnLock(true), which rewrites the file as Shift-JIS CRLF lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CalvaNix
{
    /// <summary>
    /// レコード（カンマ区切りの項目）の表。項目番号・レコード番号は 1 から。
    /// キー項目を設定すると、KeySet／Import／ファイル読込の後はキーの昇順に並ぶ。
    /// </summary>
    public class sacStrLst
    {
        static readonly Encoding SJis = Encoding.GetEncoding( 932 );

        List<string[]> fRec = new List<string[]>();
        int[] fKey = new int[0];
        List<int> fChoice = new List<int>();    // Choice で選んだレコード（0 から、昇順）
        bool fRead;                             // 現在レコードを Next で読み済み
        string fPath;
        /// <summary>
        /// Holds the open exclusive stream between Lock and UnLock, so UnLock must only follow
        /// Lock.
        /// </summary>
        FileStream fLock;

        /// <summary>
        /// 現在レコード（1 から、無ければ 0）
        /// </summary>
        public int fAttPoint;

        /// <summary>
        /// レコード数
        /// </summary>
        public int fDataMax { get { return fRec.Count; } }

        /*	レコード操作	*/
        public void LAdd( string l )
        {
            // An empty line becomes one empty field, and the new record becomes the current one.
            fRec.Add( l.Split( ',' ) );
            fAttPoint = fRec.Count;
        }

        public void New()
        {
            LAdd( "" );
        }

        /// <summary>
        /// 現在レコードの前に空レコードを挿入し、それを現在レコードにする。
        /// </summary>
        public void LInsert()
        {
            // With no current record, the blank goes at the front. With fAttPoint 3, it is
            // inserted at index 2, becoming record 3 while the old record 3 becomes 4.
            int i = Math.Max( fAttPoint - 1, 0 );
            fRec.Insert( i, new string[] { "" } );
            fAttPoint = i + 1;
        }

        public void Delete()
        {
            // Requires a current record. The cursor keeps its number, which now points at the
            // following record, or drops to the new last record, or to 0 when the table empties.
            fRec.RemoveAt( fAttPoint - 1 );
            fAttPoint = Math.Min( fAttPoint, fRec.Count );
        }

        public void Clear()
        {
            fRec.Clear();
            // fChoice is cleared too, since its indexes would no longer match any records.
            fChoice.Clear();
            fAttPoint = 0;
        }

        public void Restore( int i )
        {
            // An out-of-range number leaves no current record. fRead is reset so the next Next
            // returns this record, not the one after it.
            fAttPoint = ( i >= 1 && i <= fRec.Count ) ? i : 0;
            fRead = false;
        }

        /// <summary>
        /// 次のレコードを読む（Restore の直後は Restore したレコード）。最後を過ぎると false。
        /// </summary>
        public bool Next()
        {
            // The cursor advances only when the current record was already read or none is set, so
            // from 0 the first Next lands on record 1. After Restore(1), Next gives 1 and then 2.
            // At the last record, Next returns false and the cursor stays put.
            if ( fRead || fAttPoint == 0 )
            {
                if ( fAttPoint >= fRec.Count )
                    return false;
                fAttPoint++;
            }
            fRead = true;
            return true;
        }

        public string LGet()
        {
            // Fields are rejoined with commas, including any empty fields that ISet padded in.
            return fAttPoint == 0 ? "" : string.Join( ",", fRec[fAttPoint - 1] );
        }

        public void LSet( string l )
        {
            // Requires a current record (fAttPoint of 1 or more).
            fRec[fAttPoint - 1] = l.Split( ',' );
        }

        public string IGet( int n )
        {
            if ( fAttPoint == 0 )
                return "";
            return Field( fRec[fAttPoint - 1], n );
        }

        /// <summary>
        /// 項目 n に設定する。項目数が足りなければ空項目を足す。
        /// </summary>
        public void ISet( int n, string s )
        {
            string[] r = fRec[fAttPoint - 1];
            // A 2-field record given ISet(5, "x") grows to 5 fields: 3 and 4 become "" and 5
            // becomes "x". Array.Resize makes a new array, so it is stored back into fRec.
            if ( n > r.Length )
            {
                Array.Resize( ref r, n );
                for ( int i = 0; i < n; i++ )
                    if ( r[i] == null )
                        r[i] = "";
                fRec[fAttPoint - 1] = r;
            }
            r[n - 1] = s;
        }

        public int IGetInt( int n )
        {
            int v;
            // An empty, non-numeric or missing field reads as 0.
            return int.TryParse( IGet( n ).Trim(), out v ) ? v : 0;
        }

        /// <summary>
        /// 現在レコードの項目数
        /// </summary>
        public int GetRow()
        {
            return fAttPoint == 0 ? 0 : fRec[fAttPoint - 1].Length;
        }

        static string Field( string[] r, int n )
        {
            // An out-of-range field number reads as "", so shorter records compare as if padded
            // with empty fields.
            return ( n >= 1 && n <= r.Length ) ? r[n - 1] : "";
        }

        /*	キー	*/
        /// <summary>
        /// キー項目を設定し、キーの昇順に並べ替える。
        /// </summary>
        public void KeySet( params int[] f )
        {
            // The order of the given fields is the sort priority, first field first.
            fKey = f;
            Sort();
        }

        public void KeyClear()
        {
            // Only the keys are dropped; the current record order stays as it is.
            fKey = new int[0];
        }

        int KeyCompare( string[] a, string[] b )
        {
            foreach ( int k in fKey )
            {
                // Ordinal comparison orders by UTF-16 code, so "10" sorts before "9"; numeric keys
                // need equal width to sort by value.
                int c = string.CompareOrdinal( Field( a, k ), Field( b, k ) );
                if ( c != 0 )
                    return c;
            }
            return 0;
        }

        // OrderBy は安定ソート
        public void Sort()
        {
            // A new list is built. fAttPoint keeps its number but may now point at another record,
            // and fChoice indexes still refer to the old order.
            fRec = fRec.OrderBy( r => r, Comparer<string[]>.Create( KeyCompare ) ).ToList();
        }

        public void DSort()
        {
            fRec = fRec.OrderByDescending( r => r, Comparer<string[]>.Create( KeyCompare ) ).ToList();
        }

        /// <summary>
        /// キー項目が値と等しい最初のレコードを現在レコードにする。
        /// </summary>
        public bool Search( params string[] v )
        {
            for ( int i = 0; i < fRec.Count; i++ )
            {
                bool ok = true;
                // The number of keys compared is the smaller of the value count and the key count.
                // Fewer values match on the leading keys only, and no values match the first
                // record.
                for ( int j = 0; j < v.Length && j < fKey.Length && ok; j++ )
                    ok = Field( fRec[i], fKey[j] ) == v[j];
                if ( ok )
                {
                    fAttPoint = i + 1;
                    return true;
                }
            }
            // The cursor is left unchanged when nothing matches.
            return false;
        }

        /// <summary>
        /// キー項目ごとの条件でレコードを選ぶ。'=' 等しい、'U' 以上、'D' 以下（文字列比較）。
        /// </summary>
        public void Choice( string mode, params string[] v )
        {
            fChoice.Clear();
            for ( int i = 0; i < fRec.Count; i++ )
            {
                bool ok = true;
                // mode, v and fKey are walked in step, and the shortest limits how many keys are
                // tested. A mode character other than '=', 'U' or 'D' leaves ok true, so that key
                // does not filter. With keys {1}, Choice("U", "B") keeps records whose field 1 is
                // "B" or sorts after it.
                for ( int j = 0; j < mode.Length && j < v.Length && j < fKey.Length && ok; j++ )
                {
                    int c = string.CompareOrdinal( Field( fRec[i], fKey[j] ), v[j] );
                    if ( mode[j] == '=' ) ok = c == 0;
                    else if ( mode[j] == 'U' ) ok = c >= 0;
                    else if ( mode[j] == 'D' ) ok = c <= 0;
                }
                if ( ok )
                    fChoice.Add( i );
            }
        }

        /// <summary>
        /// 選んだレコードの写しを target に追加する。
        /// </summary>
        public void Select( sacStrLst t )
        {
            foreach ( int i in fChoice )
                t.LAdd( string.Join( ",", fRec[i] ) );
        }

        public void ChoiceDelete()
        {
            // Removing from the highest index down keeps the indexes still to be removed valid.
            for ( int i = fChoice.Count - 1; i >= 0; i-- )
                fRec.RemoveAt( fChoice[i] );
            fChoice.Clear();
            // The cursor number is only clamped to the new size.
            fAttPoint = Math.Min( fAttPoint, fRec.Count );
        }

        /// <summary>
        /// o のレコードを追加する。キー設定中はキー順を保つ。
        /// </summary>
        public void Import( sacStrLst o )
        {
            foreach ( string[] r in o.fRec )
                fRec.Add( (string[])r.Clone() );
            if ( fKey.Length > 0 )
                Sort();
        }

        /*	ファイル	*/
        /// <summary>
        /// REC.GFileName[n] に結び付け、load なら読み込む（ファイルもフォルダも無ければ空の表）。
        /// </summary>
        public void FileName( int n, bool load )
        {
            fPath = REC.GFileName[n];
            if ( load )
                Load( File.Exists( fPath ) ? File.ReadAllBytes( fPath ) : new byte[0], false );
        }

        /// <summary>
        /// ファイルを書込用に確保する。reload なら先に読み直す（他の表が保存した内容を残すため）。
        /// </summary>
        public void Lock( bool reload )
        {
            // Creates the Data folder if needed. OpenOrCreate makes an empty file when none
            // exists, and FileShare.None keeps other opens out until UnLock.
            Directory.CreateDirectory( Path.GetDirectoryName( fPath ) );
            fLock = new FileStream( fPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None );
            if ( reload )
            {
                MemoryStream m = new MemoryStream();
                // Reading through the locked stream leaves its position at the end; UnLock resets
                // the position before writing.
                fLock.CopyTo( m );
                Load( m.ToArray(), false );
            }
        }

        /// <summary>
        /// write なら表をファイルに書き戻し（キー設定中はキー順で）、確保を解く。
        /// </summary>
        public void UnLock( bool write )
        {
            if ( write )
            {
                if ( fKey.Length > 0 )
                    Sort();
                byte[] b = Bytes();
                // Truncating first means a shorter table leaves no old bytes behind.
                fLock.SetLength( 0 );
                fLock.Position = 0;
                fLock.Write( b, 0, b.Length );
            }
            // The stream is closed whether or not anything was written, which releases the lock.
            fLock.Dispose();
            fLock = null;
        }

        /// <summary>
        /// Shift-JIS の CSV を読む。引用符で囲まれた項目は引用符を外す。
        /// </summary>
        public void ReadSJis( string p )
        {
            Load( File.ReadAllBytes( p ), true );
        }

        public void WriteSJis( string p )
        {
            File.WriteAllBytes( p, Bytes() );
        }

        void Load( byte[] b, bool csv )
        {
            Clear();
            // Lines are split on LF with any trailing CR trimmed, so both CRLF and LF files load.
            List<string> lines = SJis.GetString( b ).Split( '\n' ).Select( s => s.TrimEnd( '\r' ) ).ToList();
            // A trailing newline leaves a final empty piece, which is dropped. An empty file
            // therefore loads as no records, while a blank line inside the file stays a one-field
            // empty record.
            if ( lines[lines.Count - 1] == "" )
                lines.RemoveAt( lines.Count - 1 );
            foreach ( string l in lines )
            {
                string[] r = l.Split( ',' );
                if ( csv )
                    for ( int i = 0; i < r.Length; i++ )
                        if ( r[i].Length >= 2 && r[i][0] == '"' && r[i][r[i].Length - 1] == '"' )
                            r[i] = r[i].Substring( 1, r[i].Length - 2 );
                fRec.Add( r );
            }
            if ( fKey.Length > 0 )
                Sort();
            // Points at record 1 (0 if the table is empty) and marks it unread, so a following
            // Next loop starts at the first record.
            Restore( 1 );
        }

        byte[] Bytes()
        {
            StringBuilder sb = new StringBuilder();
            foreach ( string[] r in fRec )
                sb.Append( string.Join( ",", r ) ).Append( "\r\n" );
            return SJis.GetBytes( sb.ToString() );
        }
    }
}
