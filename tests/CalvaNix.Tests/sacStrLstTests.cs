/*
 * Exercises the sacStrLst record table: keyed sorting and search, range choice with select and
 * delete, cursor movement, import, field growth, file round trips under Lock/UnLock, and Shift-JIS
 * CSV reading. The Table and All helpers build a table from lines and flatten it back into one
 * semicolon-joined string.
 */
using System.IO;
using System.Text;
using Xunit;
namespace CalvaNix.Tests
{
    public class sacStrLstTests
    {
        static sacStrLst Table( params string[] lines )
        {
            sacStrLst t = new sacStrLst();
            foreach ( string l in lines ) t.LAdd( l );
            return t;
        }

        static string All( sacStrLst t )
        {
            StringBuilder sb = new StringBuilder();
            // Records are numbered from 1, so Restore(i) followed by LGet reads record i for each
            // i up to fDataMax.
            for ( int i = 1; i <= t.fDataMax; i++ ) { t.Restore( i ); sb.Append( t.LGet() ).Append( ';' ); }
            return sb.ToString();
        }

        [Fact]
        public void KeySet_sorts_stably_and_Search_finds_first_match()
        {
            sacStrLst t = Table( "SAF,000000001,000000000,B", "SAF,000000000,000000002,x", "SAF,000000000,000000000,A", "SAF,000000000,000000002,y" );
            // Records x and y share the whole key and keep their insertion order, which shows the
            // sort is stable.
            t.KeySet( 1, 2, 3, 3 );
            Assert.Equal( "SAF,000000000,000000000,A;SAF,000000000,000000002,x;SAF,000000000,000000002,y;SAF,000000001,000000000,B;", All( t ) );
            Assert.True( t.Search( "SAF", "000000000", "000000002", "000000002" ) );
            Assert.Equal( 2, t.fAttPoint );
            Assert.False( t.Search( "SAF", "000000002" ) );
            t.KeySet( 2 );
            // Sorting on field 2 alone puts the 000000001 record first, so DSort is descending,
            // and the tied records keep their earlier order.
            t.DSort();
            Assert.Equal( "SAF,000000001,000000000,B;SAF,000000000,000000000,A;SAF,000000000,000000002,x;SAF,000000000,000000002,y;", All( t ) );
        }

        [Fact]
        public void Choice_modes_Select_and_ChoiceDelete()
        {
            sacStrLst t = Table( "SAF,000000000,000000000,L0", "SAF,000000000,000000001,a", "SAF,000000000,000000002,b", "SAF,000000001,000000000,L1", "SAF,000000001,000000001,c" );
            t.KeySet( 1, 2, 3, 3 );
            sacStrLst w = new sacStrLst();
            t.Choice( "==UD", "SAF", "000000000", "000000001", "999999999" );
            t.Select( w );
            Assert.Equal( "SAF,000000000,000000001,a;SAF,000000000,000000002,b;", All( w ) );
            // This range removes both L0 and a, so both bounds are inclusive, and records under
            // 000000001 in field 2 are untouched.
            t.Choice( "==UD", "SAF", "000000000", "000000000", "000000001" );
            t.ChoiceDelete();
            Assert.Equal( "SAF,000000000,000000002,b;SAF,000000001,000000000,L1;SAF,000000001,000000001,c;", All( t ) );
        }

        [Fact]
        public void Restore_then_Next_reads_the_restored_record_first()
        {
            sacStrLst t = Table( "1", "2", "3" );
            // After Restore(2), the next call to Next yields record 2 itself rather than moving
            // past it.
            t.Restore( 2 );
            Assert.True( t.Next() );
            Assert.Equal( 2, t.fAttPoint );
            Assert.True( t.Next() );
            Assert.Equal( "3", t.IGet( 1 ) );
            // At the end, Next returns false and leaves fAttPoint on the last record.
            Assert.False( t.Next() );
            Assert.Equal( 3, t.fAttPoint );
            Assert.False( new sacStrLst().Next() );
        }

        [Fact]
        public void Import_keeps_key_order_and_fields_grow_on_ISet()
        {
            sacStrLst t = Table( "SAF,000000000,000000000", "SAF,000000002,000000000" );
            t.KeySet( 1, 2, 3, 3 );
            t.Import( Table( "SAF,000000001,000000000" ) );
            Assert.Equal( "SAF,000000000,000000000;SAF,000000001,000000000;SAF,000000002,000000000;", All( t ) );
            // The cursor is on the last record. ISet on field 5 pads the line with an empty field
            // 4, which IGetInt reads as 0.
            t.ISet( 5, "x" );
            Assert.Equal( "SAF,000000002,000000000,,x", t.LGet() );
            Assert.Equal( 5, t.GetRow() );
            Assert.Equal( 0, t.IGetInt( 4 ) );
            Assert.Equal( 2, t.IGetInt( 2 ) );
        }

        [Fact]
        public void Files_round_trip_and_Lock_rereads_what_another_table_saved()
        {
            string dir = Path.Combine( Path.GetTempPath(), "strlst" + System.Guid.NewGuid().ToString( "N" ) );
            string keep = REC.GFileName[1];
            // REC.GFileName is static, so slot 1 is pointed at a fresh temp directory and restored
            // in finally.
            REC.GFileName[1] = Path.Combine( dir, "Data", "ZALRAVEX.TXT" );
            try
            {
                sacStrLst a = new sacStrLst();
                a.FileName( 1, true );
                Assert.Equal( 0, a.fDataMax );
                a.Lock( true );
                a.LAdd( "SAF,住所,000000000" );
                a.UnLock( true );

                sacStrLst b = new sacStrLst();
                b.FileName( 1, true );
                Assert.Equal( "SAF,住所,000000000", b.LGet() );
                b.Lock( true );
                b.LAdd( "SAF,2,000000001" );
                b.UnLock( true );

                // Lock makes table a reread the file, so it now counts b's record too. The file
                // holds both records as CRLF lines in code page 932.
                a.Lock( true );
                Assert.Equal( 2, a.fDataMax );
                a.UnLock( false );
                Assert.Equal( "SAF,住所,000000000\r\nSAF,2,000000001\r\n", File.ReadAllText( REC.GFileName[1], Encoding.GetEncoding( 932 ) ) );
            }
            finally
            {
                REC.GFileName[1] = keep;
                if ( Directory.Exists( dir ) ) Directory.Delete( dir, true );
            }
        }

        [Fact]
        public void ReadSJis_strips_quotes_of_quoted_fields()
        {
            string p = Path.GetTempFileName();
            // Quoted fields lose their quotes but keep inner spaces, and IGetInt parses "0600000"
            // as 600000.
            File.WriteAllBytes( p, Encoding.GetEncoding( 932 ).GetBytes( "01101,\"060  \",\"0600000\",\"ﾎｯｶｲﾄﾞｳ\",\"北海道\"\r\n" ) );
            sacStrLst t = new sacStrLst();
            t.ReadSJis( p );
            File.Delete( p );
            Assert.Equal( 1, t.fDataMax );
            Assert.Equal( "01101,060  ,0600000,ﾎｯｶｲﾄﾞｳ,北海道", t.LGet() );
            Assert.Equal( 600000, t.IGetInt( 3 ) );
        }
    }
}
