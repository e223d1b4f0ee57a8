/*
 * Drives an address-book screen with two modes. In tree mode whole lists are created, renamed,
 * cut, copied, pasted, inserted, deleted, exported to CSV and imported from CSV; in entry mode
 * (EntrySw true) the rows of the selected list are edited in a grid. Every change goes into the
 * shared ZALRAVEX table, and most tree operations end with fsTblClr3, which reloads the table,
 * checks it and rebuilds the tree from its header rows, so node order follows header order. Rows
 * move into BodyTbl through fInitDataSet and back through fsUpdate, which rewrites the whole list.
 * Cut and copy only mark a row (BodyTbl field 10 = 1 or 2) or a node (icon 2 or 3), and paste and
 * insert consume that mark. Postal data in YBM is checked at start-up, used to fill in addresses,
 * and rebuilt from a CSV file on a worker thread that reports through OyaListener.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.ComponentModel;

namespace CalvaNix
{
	/// <summary>
	/// Screen logic for the address book. ZALRAVEX holds every list in one table: header rows have field
	/// 3 = "000000000" and carry the list name in field 4; detail rows are numbered from
	/// "000000001". Field 2 is the list's tree node index, padded to 9 digits. YBM holds the postal
	/// code data.
	/// </summary>
	public class sacMain : sacTVForm
	{
		sacStrLst			ZALRAVEX = new sacStrLst();
		sacStrLst			YBM = new sacStrLst();
		/// <summary>
		/// Holds the three arrow images that fsInitControl gives the header buttons; fsButtonDown
		/// treats indices 0, 1 and 2 as unsorted, ascending and descending.
		/// </summary>
		ImageList			btnImageList = new ImageList();

		/// <summary>
		/// Path of the postal CSV chosen in YBMIn. ThreadProc reads the same file again on the
		/// worker thread, so it must be set before the thread starts.
		/// </summary>
		string				filePath = "";
		/// <summary>
		/// Stays true until fsTblClr3 has passed the logon check and loaded YBM once; later reloads
		/// skip both.
		/// </summary>
		bool				fNinsyouInit = true;

		/// <summary>
		/// Progress shared by the worker and the UI loop in YBMIn: 0 to 8 while buckets are
		/// prepared, and 9 once the import has finished or was stopped through EndMessageDsp.
		/// </summary>
		int					threadIdx;
		/// <summary>
		/// Progress window of the postal import, created in YBMIn and closed there once threadIdx
		/// reaches 9.
		/// </summary>
		public	sapIng			ChildForm;
		public	Thread			YBMThread;

		/// <summary>
		/// Exports the detail rows of the selected list (ZALRAVEX fields 4 to 11) as eight-column
		/// lines written with WriteSJis; the header row and field 12 are not written. The list is
		/// found by its node index padded to 9 digits, so node 2 selects rows with field 2 =
		/// "000000002".
		/// </summary>
		private void CsvOut()
		{
			if ( tvList.SelectedNode == null )
				return;

			string			filepath = Common.SaveDlg( tvList.SelectedNode.Text + ".CSV" );

			// An empty path means the dialog was cancelled.
			if ( filepath == "" )
				return;

			// The extension is added only when the path contains no dot at all.
			if ( Common.Pos( filepath, ".", 1 ) == 0 )
				filepath = filepath + ".CSV";

			HeadTbl.ISet( 1, "SAF" );
			HeadTbl.ISet( 2, Common.NFmt( tvList.SelectedNode.Index, 9, 0, 0, 1 ) );
			sacStrLst		csvOkList = new sacStrLst();
			sacStrLst		csvWkList = new sacStrLst();

			// Keys on fields 1, 2 and 3. The Choice range starts at "000000001", so the header
			// row, whose field 3 is "000000000", is left out.
			ZALRAVEX.KeySet( 1, 2, 3, 3 );
			ZALRAVEX.Choice( "==UD", HeadTbl.IGet(1), HeadTbl.IGet(2), "000000001", "999999999" );
			ZALRAVEX.Select( csvWkList );

			for ( int i = 1; i <= csvWkList.fDataMax; i++ )
			{
				csvWkList.Restore( i );
				// Each output line starts as eight empty fields, so every ISet below has a slot to
				// write into.
				csvOkList.LAdd( ",,,,,,," );
				csvOkList.ISet( 1, csvWkList.IGet(4) );
				csvOkList.ISet( 2, csvWkList.IGet(5) );
				csvOkList.ISet( 3, csvWkList.IGet(6) );
				csvOkList.ISet( 4, csvWkList.IGet(7) );
				csvOkList.ISet( 5, csvWkList.IGet(8) );
				csvOkList.ISet( 6, csvWkList.IGet(9) );
				csvOkList.ISet( 7, csvWkList.IGet(10) );
				csvOkList.ISet( 8, csvWkList.IGet(11) );
			}
			csvOkList.WriteSJis( filepath );
		}

		/// <summary>
		/// Imports a CSV file as a new list. Every row must have the same field count, at most 50.
		/// The sapD130 dialog receives the rows and returns a column mapping in FORM.fRetCd, and an
		/// empty result cancels. A node named after the file is then created, and each CSV row
		/// becomes a detail row numbered from "000000001". Exceptions are left to fsMenu, which
		/// reports them as a field-count problem.
		/// </summary>
		private void CsvIn()
		{
			string			filepath = Common.OpenDlg( "*.CSV" );

			if ( filepath == "" )
				return;

			sacStrLst		csvWkList = new sacStrLst();

			csvWkList.ReadSJis( filepath );
			// Checks the field count of the row that is current after reading; a file with more
			// than 50 fields per row is refused.
			if ( csvWkList.GetRow() > 50 )
			{
				MessageBox.Show( FORM, "項目の数が多過ぎて処理できません。", "処理中止", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			bool			recordOk = true;
			// Every row is compared with this first count, and the first mismatch stops the check.
			int				fieldCount = csvWkList.GetRow();

			for ( int i = 1; i <= csvWkList.fDataMax; i++ )
			{
				csvWkList.Restore( i );
				if ( csvWkList.GetRow() != fieldCount )
				{
					recordOk = false;
					break;
				}
			}

			if ( !recordOk )
			{
				MessageBox.Show( FORM, "項目の数が不ぞろいで処理できません。", "処理中止", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			sapD130			dlg = new sapD130();

			// Both are cleared before the dialog opens, so an empty fRetCd afterwards means no
			// mapping was chosen.
			FORM.fRetCd = "";
			FORM.fRetNm = "";
			dlg.fList = csvWkList;
			dlg.Tag = FORM;
			dlg.ShowDialog();
			if ( FORM.fRetCd == "" )
				return;

			// maptList holds the mapping as one line: field k names the CSV column for ZALRAVEX
			// field k + 3, and 0 leaves that field empty. Example: a mapping starting "2,0" puts
			// CSV column 2 into field 4 and leaves field 5 blank.
			sacStrLst		maptList = new sacStrLst();

			maptList.LAdd( FORM.fRetCd );

			// Derives the list name from the file name. A final ".CSV" in any letter case is
			// dropped, then everything up to the last backslash or slash is removed. Example:
			// "D:\work\club.csv" gives "club".
			string str = filepath;

			if ( Common.Len( filepath ) > 4 )
			{
				if ( Common.Mid( str, Common.Len( str ) - 3, 4 ).ToUpper() == ".CSV" )
					str = Common.Mid( filepath, 1, Common.Len( filepath ) - 4 );
			}
			for ( int i = Common.Len(str); i > 0; i-- )
			{
				if ( Common.Mid( str, i, 1 ) == @"\" || Common.Mid( str, i, 1 ) == "/" )
				{
					str = Common.Mid( str, i + 1, Common.Len(str) - i );
					break;
				}
			}

			CreateNode( str );
			HeadTbl.ISet( 1, "SAF" );
			HeadTbl.ISet( 2, Common.NFmt( tvList.SelectedNode.Index, 9, 0, 0, 1 ) );
			HeadTbl.ISet( 3, "000000000" );
			HeadTbl.ISet( 4, str );
			// The list's header row is already stored: CreateNode added it through fsTVEdit.
			ZALRAVEX.Lock( true );
			for ( int i = 1; i <= csvWkList.fDataMax; i++ )
			{
				csvWkList.Restore( i );
				// Each detail row starts as twelve empty fields. Fields 1 to 3 are the list key
				// and the running row number, so the third CSV row gets "000000003".
				ZALRAVEX.LAdd( ",,,,,,,,,,," );
				ZALRAVEX.ISet( 1, HeadTbl.IGet(1) );
				ZALRAVEX.ISet( 2, HeadTbl.IGet(2) );
				ZALRAVEX.ISet( 3, Common.NFmt( i, 9, 0, 0, 1 ) );
				if ( maptList.IGetInt(1) != 0 )
					ZALRAVEX.ISet( 4, csvWkList.IGet(maptList.IGetInt(1)) );
				if ( maptList.IGetInt(2) != 0 )
					ZALRAVEX.ISet( 5, csvWkList.IGet(maptList.IGetInt(2)) );
				if ( maptList.IGetInt(3) != 0 )
					ZALRAVEX.ISet( 6, csvWkList.IGet(maptList.IGetInt(3)) );
				if ( maptList.IGetInt(4) != 0 )
					ZALRAVEX.ISet( 7, csvWkList.IGet(maptList.IGetInt(4)) );
				// A seven-character postal code without a hyphen gets one after the third
				// character, so "1234567" becomes "123-4567", the same form fsEntrySelect
				// produces.
				if ( Common.Len( ZALRAVEX.IGet(7) ) == 7 && Common.Pos( ZALRAVEX.IGet(7), "-", 1 ) == 0 )
					ZALRAVEX.ISet( 7, Common.Mid( ZALRAVEX.IGet(7), 1, 3 ) + "-" + Common.Mid( ZALRAVEX.IGet(7), 4, 4 ) );
				if ( maptList.IGetInt(5) != 0 )
					ZALRAVEX.ISet( 8, csvWkList.IGet(maptList.IGetInt(5)) );
				if ( maptList.IGetInt(6) != 0 )
					ZALRAVEX.ISet( 9, csvWkList.IGet(maptList.IGetInt(6)) );
				if ( maptList.IGetInt(7) != 0 )
					ZALRAVEX.ISet( 10, csvWkList.IGet(maptList.IGetInt(7)) );
				if ( maptList.IGetInt(8) != 0 )
					ZALRAVEX.ISet( 11, csvWkList.IGet(maptList.IGetInt(8)) );
				// Field 12 is set to "1", the value a new blank entry row carries in BodyTbl field
				// 9 and that fsUpdate stores in field 12.
				ZALRAVEX.ISet( 12, "1" );
			}
			ZALRAVEX.UnLock( true );
			// Reloads BodyTbl from ZALRAVEX so the imported rows show at once, then opens the new
			// node's name for editing.
			fInitDataSet();
			tvList.SelectedNode.BeginEdit();
		}

		/// <summary>
		/// Shows a warning and returns false when no printer is installed; PrinterSet, PrintPreview
		/// and Print each check this before opening sapDPrint.
		/// </summary>
		private bool PrinterValid()
		{
			if ( PrinterSettings.InstalledPrinters.Count == 0 )
			{
				MessageBox.Show( FORM, "プリンターがインストールされていません。", "印刷処理不可", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return false;
			}
			return true;
		}
		private void PrinterSet()
		{
			if ( !PrinterValid() )
				return;

			sapDPrint		frmDPrint = new sapDPrint();

			// The dialog gets the selected list's padded node index in fSndCd and the requested
			// action in fRetCd; PrintPreview and Print differ only in that action string.
			frmDPrint.fSndCd = Common.NFmt( tvList.SelectedNode.Index, 9, 0, 0, 1 );
			frmDPrint.fRetCd = "PrinterSet";
			frmDPrint.Tag = FORM;
			frmDPrint.ShowDialog();

			if ( fRetCd == "PrinterSet" )
			{
			}
		}
		private void PrintPreview()
		{
			if ( !PrinterValid() )
				return;

			sapDPrint		frmDPrint = new sapDPrint();

			frmDPrint.fSndCd = Common.NFmt( tvList.SelectedNode.Index, 9, 0, 0, 1 );
			frmDPrint.fRetCd = "PrintPreview";
			frmDPrint.Tag = FORM;
			frmDPrint.ShowDialog();

			if ( fRetCd == "PrintPreview" )
			{
			}
		}
		private void Print()
		{
			if ( !PrinterValid() )
				return;

			sapDPrint		frmDPrint = new sapDPrint();

			frmDPrint.fSndCd = Common.NFmt( tvList.SelectedNode.Index, 9, 0, 0, 1 );
			frmDPrint.fRetCd = "Print";
			frmDPrint.Tag = FORM;
			frmDPrint.ShowDialog();

			if ( fRetCd == "Print" )
			{
			}
		}

		/// <summary>
		/// Callback type ThreadProc uses to report progress: a bucket index as text, or "終了" when
		/// it is done.
		/// </summary>
		public delegate void OyaCallback(string str);

		/// <summary>
		/// Subscribed to OyaAction only for the length of one import in YBMIn; ThreadProc raises it
		/// on the worker thread.
		/// </summary>
		public event OyaCallback OyaListener;

		/// <summary>
		/// Replaces the postal table from a CSV file. The file is read once here to check that
		/// every row has 15 fields. After the user confirms, ThreadProc reads it again on a worker
		/// thread, while this method keeps the disabled form responsive by pumping messages and
		/// updating the progress bar every 50 ms until threadIdx reaches 9.
		/// </summary>
		private void YBMIn()
		{
			filePath = Common.OpenDlg( "*.CSV" );
			if ( filePath == "" )
				return;

			// The extension is added only when the path contains no dot at all.
			if ( Common.Pos( filePath, ".", 1 ) == 0 )
				filePath = filePath + ".CSV";

			sacStrLst		paramList = new sacStrLst();
			paramList.ReadSJis( filePath );

			bool			recordOk = true;

			for ( int i = 1; i <= paramList.fDataMax; i++ )
			{
				paramList.Restore( i );
				if ( paramList.GetRow() != 15 )
				{
					recordOk = false;
					break;
				}
			}

			if ( !recordOk )
			{
				MessageBox.Show( FORM, "項目の数が一致しません。", "処理中止", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			// The checked copy is dropped here; ThreadProc reads its own copy from filePath.
			paramList.Clear();

			DialogResult	Res = MessageBox.Show
			(
				FORM,
				"「KEN_ALL.CSV」形式のＳＪＩＳファイルを取り込みます。\nこの処理は数分から数十分を要します。\n処理を実行しますか？",
				"継続の確認",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2
			);
			if ( Res != DialogResult.Yes )
				return;

			// Disables the main form so no other command can act while YBM is being rebuilt.
			FORM.Enabled = false;

			OyaListener += new OyaCallback( OyaAction );
			// 先に 0 にする。小さなファイルでは、ワーカーが下のループより先に 9 を立てて終わる。
			threadIdx = 0;
			// 中止 (Abort) は ThreadProc の外へ出さない。Mono では捕まえないとプログラムごと落ちる。
			YBMThread = new Thread( () => { try { ThreadProc(); } catch ( Exception ) { } } );
			YBMThread.Start();

			ChildForm						= new sapIng();
			ChildForm.Text					= "郵便番号データ読込処理";
			ChildForm.progressBar1.Visible	= true;
			ChildForm.progressBar1.Minimum	= 0;
			ChildForm.progressBar1.Maximum	= 9;
			ChildForm.Tag					= FORM;
			ChildForm.Show();

			// Ends only when OyaAction or EndMessageDsp sets threadIdx to 9. Application.DoEvents
			// keeps the progress window and its close handling working meanwhile.
			while ( threadIdx != 9 )
			{
				Application.DoEvents();
				ChildForm.progressBar1.Value = threadIdx;
				Thread.Sleep( 50 );	// Javaの Sleep( ms ) に相当。
			}

			// Removing a new delegate instance works because delegate equality compares target and
			// method, so this undoes the += above.
			OyaListener -= new OyaCallback( OyaAction );
			ChildForm.Close();
			ChildForm.Dispose();
			FORM.Enabled	= true;
			FORM.Activate();
		}

		/// <summary>
		/// Splits the rows into ten buckets of one million by the integer value of field 3: 1234567
		/// goes to bucket 1 and 9999999 to bucket 9, and rows at 10000000 or above are not kept.
		/// Each bucket is keyed on field 3 and its index reported. YBM is then cleared and refilled
		/// bucket by bucket under a lock and keyed on field 3 again, and "終了" ends the wait in
		/// YBMIn.
		/// </summary>
		private void ThreadProc()
		{
			sacStrLst		paramList = new sacStrLst();
			paramList.ReadSJis( filePath );

			sacStrLst[]		paramArray	= new sacStrLst[10];

			for ( int i = 0; i < 10; i++ )
				paramArray[i] = new sacStrLst();

			for ( int i = 1; i <= paramList.fDataMax; i++ )
			{
				paramList.Restore( i );
				if ( paramList.IGetInt(3) < 1000000 )
				{
					paramArray[0].LAdd( paramList.LGet() );
				}
				else if ( paramList.IGetInt(3) < 2000000 )
				{
					paramArray[1].LAdd( paramList.LGet() );
				}
				else if ( paramList.IGetInt(3) < 3000000 )
				{
					paramArray[2].LAdd( paramList.LGet() );
				}
				else if ( paramList.IGetInt(3) < 4000000 )
				{
					paramArray[3].LAdd( paramList.LGet() );
				}
				else if ( paramList.IGetInt(3) < 5000000 )
				{
					paramArray[4].LAdd( paramList.LGet() );
				}
				else if ( paramList.IGetInt(3) < 6000000 )
				{
					paramArray[5].LAdd( paramList.LGet() );
				}
				else if ( paramList.IGetInt(3) < 7000000 )
				{
					paramArray[6].LAdd( paramList.LGet() );
				}
				else if ( paramList.IGetInt(3) < 8000000 )
				{
					paramArray[7].LAdd( paramList.LGet() );
				}
				else if ( paramList.IGetInt(3) < 9000000 )
				{
					paramArray[8].LAdd( paramList.LGet() );
				}
				else if ( paramList.IGetInt(3) < 10000000 )
				{
					paramArray[9].LAdd( paramList.LGet() );
				}
			}

			for ( int i = 0; i < 10; i++ )
			{
				// Keys every bucket on field 3 and reports the bucket index, which OyaAction turns
				// into the progress bar value.
				paramArray[i].KeySet(3);
				OyaListener( Convert.ToString(i) );
				Application.DoEvents();
			}
			// YBM is rebuilt only after all buckets are prepared, and they are imported in bucket
			// order 0 to 9.
			YBM.FileName( 2, false );
			YBM.Lock(false);
			YBM.Clear();
			for ( int i = 0; i < 10; i++ )
				YBM.Import( paramArray[i] );
			YBM.KeySet(3);
			YBM.Restore(1);
			YBM.UnLock(true);
			for ( int i = 1; i < 10; i++ )
				paramArray[i].Clear();
			OyaListener( "終了" );
		}

		public void OyaAction(String str)
		{
			// Any text other than "終了" must be a decimal bucket index, or Convert.ToInt32 throws
			// on this thread. The last bucket (9) shows as 8: only "終了" may end the progress loop,
			// which otherwise let the form go while YBM was still being rewritten.
			if ( str != "終了" )
				threadIdx = Math.Min( Convert.ToInt32( str ), 8 );
			if ( str == "終了" )
				threadIdx = 9;
		}

		/// <summary>
		/// Decides whether the progress window may close. It may close at once when the import is
		/// done. Otherwise the user must confirm: Yes aborts the worker and sets threadIdx to 9 so
		/// the polling loop in YBMIn ends, and No returns false.
		/// </summary>
		private bool EndMessageDsp()
		{
			if ( threadIdx == 9 )
				return true;
			fResult = MessageBox.Show( ChildForm, "処理を中止してもよろしいですか？", "中止の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 );
			if ( fResult == DialogResult.No )
				return false;
			YBMThread.Abort();
			threadIdx = 9;
			return true;
		}

		/// <summary>
		/// Cancels the close of the progress window when EndMessageDsp refuses it.
		/// </summary>
		public void ChildForm_FormClosing( Object sender, FormClosingEventArgs e )
		{
			if ( EndMessageDsp() )
				return;
			e.Cancel = true;
		}

		public void ChildButton_Click( Object sender, System.EventArgs e )
		{
			ChildForm.Close();
		}
		/// <summary>
		/// Menu and toolbar state while a cut or copy mark is pending: paste (item 23,
		/// toolStripButton06) and insert (item 25, toolStripButton08) stay enabled, and the other
		/// edit and file commands are disabled.
		/// </summary>
		private void KiriCopyEnabled()
		{
			((sapMain)FORM).MenuItem10.Enabled			= false;
			((sapMain)FORM).MenuItem30.Enabled			= false;
			((sapMain)FORM).MenuItem21.Enabled			= false;
			((sapMain)FORM).MenuItem22.Enabled			= false;
			((sapMain)FORM).MenuItem23.Enabled			= true;
			((sapMain)FORM).MenuItem24.Enabled			= false;
			((sapMain)FORM).MenuItem25.Enabled			= true;
			((sapMain)FORM).MenuItem26.Enabled			= false;
			((sapMain)FORM).ContextMenu21.Enabled		= false;
			((sapMain)FORM).ContextMenu22.Enabled		= false;
			((sapMain)FORM).ContextMenu23.Enabled		= true;
			((sapMain)FORM).ContextMenu24.Enabled		= false;
			((sapMain)FORM).ContextMenu25.Enabled		= true;
			((sapMain)FORM).toolStripButton01.Enabled	= false;
			((sapMain)FORM).toolStripButton02.Enabled	= false;
			((sapMain)FORM).toolStripButton03.Enabled	= false;
			((sapMain)FORM).toolStripButton04.Enabled	= false;
			((sapMain)FORM).toolStripButton05.Enabled	= false;
			((sapMain)FORM).toolStripButton06.Enabled	= true;
			((sapMain)FORM).toolStripButton07.Enabled	= false;
			((sapMain)FORM).toolStripButton08.Enabled	= true;
		}

		/// <summary>
		/// Marks an item for cutting without moving anything yet. In entry mode fsEscape first
		/// clears every other row's mark, then row G gets field 10 = "1"; nothing is marked when G
		/// is past the last row. In tree mode the selected node gets icon 2. HaritukeSyori or
		/// InsertSyori later consume the mark.
		/// </summary>
		private void KiritoriSyori()
		{
			if ( EntrySw )
			{
				fsEscape();
				if ( G > BodyTbl.fDataMax )
					return;
				BodyTbl.Restore(G);
				BodyTbl.ISet( 10, "1" );
				KiriCopyEnabled();
				fsFieldDsp();
				return;
			}
			if ( tvList.SelectedNode == null )
				return;
			tvList.SelectedNode.SelectedImageIndex = 2;
			tvList.SelectedNode.ImageIndex = 2;
			KiriCopyEnabled();
			tvList.Invalidate();
		}

		/// <summary>
		/// Works like KiritoriSyori, but the mark is "2" on a row or icon 3 on a node, so the
		/// source stays in place when it is pasted.
		/// </summary>
		private void CopySyori()
		{
			if ( EntrySw )
			{
				fsEscape();
				if ( G > BodyTbl.fDataMax )
					return;
				BodyTbl.Restore(G);
				BodyTbl.ISet( 10, "2" );
				KiriCopyEnabled();
				fsFieldDsp();
				return;
			}
			if ( tvList.SelectedNode == null )
				return;
			tvList.SelectedNode.SelectedImageIndex = 3;
			tvList.SelectedNode.ImageIndex = 3;
			KiriCopyEnabled();
			tvList.Invalidate();
		}

		/// <summary>
		/// Pastes the pending mark. In entry mode the first marked row's line overwrites the row
		/// under the cursor (G1 + Wg - 1), or is appended when that row does not exist. The first
		/// marked row left after that is deleted if it was cut, or unmarked if it was copied.
		/// Example: rows A, B, C with B cut and the cursor on row 4 give A, C, B. In tree mode the
		/// marked list becomes the last list.
		/// </summary>
		private void HaritukeSyori()
		{
			string		kiriText;

			if ( EntrySw )
			{
				kiriText = "";
				for ( int i = 1; i <= BodyTbl.fDataMax; i++ )
				{
					BodyTbl.Restore(i);
					if ( BodyTbl.IGetInt(10) == 1 || BodyTbl.IGetInt(10) == 2 )
					{
						kiriText = BodyTbl.LGet();
						break;
					}
				}
				if ( kiriText == "" )
					return;

				// A row that already exists at the cursor is overwritten, not pushed down;
				// InsertSyori is the variant that inserts.
				if ( BodyTbl.fDataMax < (G1 + Wg - 1) )
				{
					BodyTbl.LAdd( kiriText );
				}
				else
				{
					BodyTbl.Restore( G1 + Wg - 1 );
					BodyTbl.LSet( kiriText );
				}
				// The pasted line still carries the source's mark. Resetting it matters when the
				// target lies above the source, since the scan below would otherwise find the
				// pasted copy first.
				BodyTbl.ISet( 10, "0" );
				for ( int i = 1; i <= BodyTbl.fDataMax; i++ )
				{
					BodyTbl.Restore(i);
					if ( BodyTbl.IGetInt(10) == 1 )
					{
						BodyTbl.Delete();
						break;
					}
					if ( BodyTbl.IGetInt(10) == 2 )
					{
						BodyTbl.ISet( 10, "0" );
						break;
					}
				}
				if ( BodyTbl.fDataMax < G )
					oldFieldText = "";
				fsFieldDsp();
				fMenuAndToolSet( true );
				return;
			}

			// mx is the index of the marked node and ix its icon (2 for cut, 3 for copy). Every
			// marked node gets its normal icons back, and when several are marked the last one in
			// tree order is used.
			int			mx = -1;
			int			ix = 0;
			int			maxIndex;
			sacStrLst		ZALRAVEXTemp = new sacStrLst();

			for ( int i = 0; i < tvList.Nodes.Count; i++ )
			{
				if ( tvList.Nodes[i].ImageIndex == 2 || tvList.Nodes[i].ImageIndex == 3 )
				{
					mx = i;
					ix = tvList.Nodes[i].ImageIndex;
					tvList.Nodes[i].SelectedImageIndex = 1;
					tvList.Nodes[i].ImageIndex = 0;
				}
			}
			if ( mx == -1 )
				return;

			// Collects the header and all detail rows of the marked list into ZALRAVEXTemp; for a
			// cut they are also removed from ZALRAVEX.
			HeadTbl.ISet( 1, "SAF" );
			HeadTbl.ISet( 2, Common.NFmt( mx, 9, 0, 0, 1 ) );
			ZALRAVEX.Lock(true);
			ZALRAVEX.KeySet( 1, 2, 3, 3 );
			ZALRAVEX.Choice( "==UD", HeadTbl.IGet(1), HeadTbl.IGet(2), "000000000", "999999999" );
			ZALRAVEX.Select( ZALRAVEXTemp );
			if ( ix == 2 )
				ZALRAVEX.ChoiceDelete();

			// This renumbers field 2 of every row. It relies on ZALRAVEX being ordered by list and row,
			// so each header comes before its details. Example: headers for lists 0, 2, 3 become
			// 0, 1, 2 once list 1 has been cut away.
			maxIndex = -1;
			for ( int i = 1; i <= ZALRAVEX.fDataMax; i++ )
			{
				ZALRAVEX.Restore( i );
				if ( ZALRAVEX.IGetInt(3) == 0 )
					maxIndex++;
				ZALRAVEX.ISet( 2, Common.NFmt( maxIndex, 9, 0, 0, 1 ) );
			}

			// The collected rows get the number after the last list, maxIndex + 1. With lists 0 to
			// 2, a copy of list 1 becomes list 3; a cut of list 1 becomes list 2 after the others
			// close up to 0 and 1.
			for ( int i = 1; i <= ZALRAVEXTemp.fDataMax; i++ )
			{
				ZALRAVEXTemp.Restore(i);
				ZALRAVEXTemp.ISet( 2, Common.NFmt( maxIndex + 1, 9, 0, 0, 1 ) );
			}
			ZALRAVEX.Import( ZALRAVEXTemp );
			ZALRAVEX.UnLock(true);
			// fsTblClr3 reloads ZALRAVEX and rebuilds the tree from its header rows, so the nodes
			// show the new order.
			fsTblClr3();
			fMenuAndToolSet(EntrySw);
			tvList.Invalidate();
		}
		
		/// <summary>
		/// In entry mode removes row G from BodyTbl only; ZALRAVEX changes when fsUpdate writes the
		/// list. In tree mode, after confirmation, deletes the selected list's header and details
		/// and renumbers field 2 of the remaining rows by header order, so deleting list 1 of lists
		/// 0, 1, 2 turns list 2 into list 1.
		/// </summary>
		private void DeleteSyori()
		{
			if ( EntrySw )
			{
				if ( BodyTbl.fDataMax < G )
					return;
				BodyTbl.Restore(G);
				BodyTbl.Delete();
				if ( BodyTbl.fDataMax < G )
					oldFieldText = "";
				C = Gst;
				fsFieldDsp();
				return;
			}

			if ( tvList.SelectedNode == null )
				return;

			fResult = MessageBox.Show
			(
				FORM,
				"「" + tvList.SelectedNode.Text + "」の住所録を削除します。よろしいですか？",
				"削除の確認",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2
			);

			if ( fResult == DialogResult.No )
				return;

			sacStrLst		ZALRAVEXTemp = new sacStrLst();
			HeadTbl.ISet( 1, "SAF" );
			HeadTbl.ISet( 2, Common.NFmt( tvList.SelectedNode.Index, 9, 0, 0, 1 ) );
			ZALRAVEX.Lock(true);
			ZALRAVEX.KeySet( 1, 2, 3, 3 );
			ZALRAVEX.Choice( "==UD", HeadTbl.IGet(1), HeadTbl.IGet(2), "000000000", "999999999" );
			ZALRAVEX.ChoiceDelete();

			int maxIndex = -1;
			for ( int i = 1; i <= ZALRAVEX.fDataMax; i++ )
			{
				ZALRAVEX.Restore( i );
				if ( ZALRAVEX.IGetInt(3) == 0 )
					maxIndex++;
				ZALRAVEX.ISet( 2, Common.NFmt( maxIndex, 9, 0, 0, 1 ) );
			}
			ZALRAVEX.UnLock(true);
			fsTblClr3();
			fMenuAndToolSet(EntrySw);
			tvList.Invalidate();
			// Redraws the grid when no rows remain at all.
			if ( ZALRAVEX.fDataMax == 0 )
				fsFieldDsp();
		}

		/// <summary>
		/// Inserts instead of overwriting. In entry mode without a mark, a blank row (field 9 =
		/// "1") is inserted at row G unless row G already is such a row, so repeated presses add
		/// only one. With a mark, the marked line is inserted at the cursor row or appended past
		/// the end, then the source is deleted or unmarked as in HaritukeSyori. In tree mode the
		/// marked list is moved or copied to the selected node's position.
		/// </summary>
		private void InsertSyori()
		{
			string		kiriText;

			if ( EntrySw )
			{
				kiriText = "";
				for ( int i = 1; i <= BodyTbl.fDataMax; i++ )
				{
					BodyTbl.Restore(i);
					if ( BodyTbl.IGetInt(10) == 1 || BodyTbl.IGetInt(10) == 2 )
					{
						kiriText = BodyTbl.LGet();
						break;
					}
				}
				if ( kiriText == "" )
				{
					if ( BodyTbl.fDataMax < G )
						return;
					BodyTbl.Restore(G);
					if ( BodyTbl.LGet() ==  ",,,,,,,,1," )
						return;
					BodyTbl.LInsert();
					BodyTbl.LSet( ",,,,,,,,1," );
					C = Gst;
				}
				else
				{
					if ( BodyTbl.fDataMax < (G1 + Wg - 1) )
					{
						BodyTbl.LAdd( kiriText );
					}
					else
					{
						BodyTbl.Restore( G1 + Wg - 1 );
						BodyTbl.LInsert();
						BodyTbl.LSet( kiriText );
					}

					// Clears the mark on the inserted copy, so the scan below finds the source row
					// even when the insert shifted it down by one.
					BodyTbl.ISet( 10, "0" );
					for ( int i = 1; i <= BodyTbl.fDataMax; i++ )
					{
						BodyTbl.Restore(i);
						if ( BodyTbl.IGetInt(10) == 1 )
						{
							BodyTbl.Delete();
							break;
						}
						if ( BodyTbl.IGetInt(10) == 2 )
						{
							BodyTbl.ISet( 10, "0" );
							break;
						}
					}
				}
				fsFieldDsp();
				fMenuAndToolSet(true);
				return;
			}

			int			mx = -1;
			int			ix = 0;
			sacStrLst		ZALRAVEXTemp = new sacStrLst();

			for ( int i = 0; i < tvList.Nodes.Count; i++ )
			{
				if ( tvList.Nodes[i].ImageIndex == 2 || tvList.Nodes[i].ImageIndex == 3 )
				{
					mx = i;
					ix = tvList.Nodes[i].ImageIndex;
					tvList.Nodes[i].SelectedImageIndex = 1;
					tvList.Nodes[i].ImageIndex = 0;
				}
			}
			if ( mx == -1 )
				return;

			if ( tvList.SelectedNode == null )
				return;

			HeadTbl.ISet( 1, "SAF" );
			HeadTbl.ISet( 2, Common.NFmt( mx, 9, 0, 0, 1 ) );
			ZALRAVEX.Lock(true);
			ZALRAVEX.KeySet( 1, 2, 3, 3 );
			ZALRAVEX.Choice( "==UD", HeadTbl.IGet(1), HeadTbl.IGet(2), "000000000", "999999999" );
			ZALRAVEX.Select( ZALRAVEXTemp );
			if ( ix == 2 )
				ZALRAVEX.ChoiceDelete();
			// The moved or copied rows take the selected node's index.
			for ( int i = 1; i <= ZALRAVEXTemp.fDataMax; i++ )
			{
				ZALRAVEXTemp.Restore(i);
				ZALRAVEXTemp.ISet( 2, Common.NFmt( tvList.SelectedNode.Index, 9, 0, 0, 1 ) );
			}

			// Shifts the selected list and every list after it up by one, leaving the selected
			// index free: with lists 0 to 3 and node 1 selected, lists 1, 2 and 3 become 2, 3 and
			// 4. The counter starts at the selected index and rises at each header, so the rows
			// must be in list order.
			int index = tvList.SelectedNode.Index;
			for ( int i = 1; i <= ZALRAVEX.fDataMax; i++ )
			{
				ZALRAVEX.Restore(i);
				if ( ZALRAVEX.IGetInt(2) >= tvList.SelectedNode.Index )
				{
					if ( ZALRAVEX.IGetInt(3) == 0 )
						index++;
					ZALRAVEX.ISet( 2, Common.NFmt( index, 9, 0, 0, 1 ) );
				}
			}

			ZALRAVEX.Import( ZALRAVEXTemp );
			// The final pass renumbers field 2 from the headers in table order, which closes the
			// gap a cut leaves; fsTblClr3 then rebuilds the tree from the result.
			index = -1;
			for ( int i = 1; i <= ZALRAVEX.fDataMax; i++ )
			{
				ZALRAVEX.Restore( i );
				if ( ZALRAVEX.IGetInt(3) == 0 )
					index++;
				ZALRAVEX.ISet( 2, Common.NFmt( index, 9, 0, 0, 1 ) );
			}

			ZALRAVEX.UnLock(true);
			fsTblClr3();
			fMenuAndToolSet(EntrySw);
			tvList.Invalidate();
		}

		public override void fsNoEntry( int no )
		{
		}

		/// <summary>
		/// Selects the node under the mouse and decides whether the tree's context menu can be
		/// used. While a mark is pending (ContextMenu23 enabled), the menu stays usable and its
		/// insert item is enabled only over a node. Otherwise the menu is disabled unless the click
		/// hit a node that is now selected.
		/// </summary>
		public override void fsTVMouseDown()
		{
			TreeNode		nd = tvList.GetNodeAt( mDownX, mDownY );

			if ( nd != null )
				tvList.SelectedNode = nd;

			if ( ((sapMain)FORM).ContextMenu23.Enabled )
			{
				if ( nd == null )
					((sapMain)FORM).ContextMenu25.Enabled = false;
				else
					((sapMain)FORM).ContextMenu25.Enabled = true;
			}
			else
			{
				contextMenu.Enabled = false;
				if ( nd == null )
					return;
				if ( nd != tvList.SelectedNode )
					return;
			}
			contextMenu.Enabled = true;
		}

		public override void fsContextMenuSet( object sender )
		{
		}

		/// <summary>
		/// Keeps the postal lookup button (fButton[4]) disabled in entry mode when the base class
		/// turns the buttons off, and enabled in every other case.
		/// </summary>
		public override void fsIrButtonSet( bool b )
		{
			base.fsIrButtonSet( b );
			if ( EntrySw && b == false )
				fButton[4].Enabled = false;
			else
				fButton[4].Enabled = true;
		}

		/// <summary>
		/// Cancels a pending cut or copy. In entry mode it clears field 10 on every row; in tree
		/// mode it restores icons 0 and 1 on every node. Menus are reset afterwards.
		/// </summary>
		public override void fsEscape()
		{
			if ( EntrySw )
			{
				for ( int i = 1; i <= BodyTbl.fDataMax; i++ )
				{
					BodyTbl.Restore(i);
					BodyTbl.ISet( 10, "0" );
				}
				fMenuAndToolSet(EntrySw);
				fsFieldDsp();
				return;
			}
			for ( int i = 0; i < tvList.Nodes.Count; i++ )
			{
				tvList.Nodes[i].ImageIndex = 0;
				tvList.Nodes[i].SelectedImageIndex = 1;
			}
			fMenuAndToolSet(EntrySw);
			tvList.Invalidate();
		}

		/// <summary>
		/// Appends a node, selects it and stores its header row through fsTVEdit. Because the node
		/// is last, its index is the new list number, for example 3 when three lists already exist.
		/// </summary>
		private void CreateNode( string nstr )
		{
			TreeNode		node = new TreeNode( nstr );

			node.ImageIndex = 0;
			node.SelectedImageIndex = 1;
			tvList.Nodes.Add( node );
			tvList.SelectedNode = node;
			fsTVEdit( nstr );
		}

		/// <summary>
		/// Dispatches menu and context-menu items by their control Name to the operations above.
		/// The restore item clears the tree and grid and reloads everything through fsTblClr3 when
		/// Common.RestoreCopy reports success. Exceptions from the CSV and postal imports are
		/// turned into warnings here.
		/// </summary>
		public override bool fsMenu( object sender )
		{
			string			menuStr = ((ToolStripMenuItem) sender).Name;

			switch ( menuStr )
			{
			case "MenuItem11":	// 新しい住所録/F5
				CreateNode( "新しい住所録" );
				tvList.SelectedNode.BeginEdit();
				return false;
			case "MenuItem12":	// ＣＳＶ形式で保存
				CsvOut();
				return false;
			case "MenuItem13":	// ＣＳＶ形式で読込
				try
				{
					CsvIn();
				}
				catch ( Exception )
				{
					MessageBox.Show( FORM, "入力できるデータタイプではありません。\r\n項目の数が不ぞろいか、あるいは多過ぎます。", "処理中止", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					break;
				}
				break;
			case "MenuItem14":	// プリンター設定...
				PrinterSet();
				return false;
			case "MenuItem15":	// 印刷プレビュー...
				PrintPreview();
				return false;
			case "MenuItem16":	// 印刷...F3
				Print();
				return false;
			case "MenuItem17":	// バックアップ...
				Common.BackupCopy( FORM );
				return false;
			case "MenuItem18":	// 復元...
				if ( Common.RestoreCopy( FORM ) )
				{
					Application.DoEvents();
					tvList.Nodes.Clear();
					BodyTbl.Clear();
					fsFieldDsp();
					fsTblClr3();
				}
				return true;
			case "MenuItem19":	// 郵便番号/F4
				try
				{
					YBMIn();
				}
				catch ( Exception )
				{
					MessageBox.Show( FORM, "取り込みできるデータタイプではありません。", "処理中止", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				}
				break;
			case "MenuItemEnd":	// 終了
				bEndSw = true;
				return false;
			case "MenuItem21":	// 切取/F1
			case "ContextMenu21":
				KiritoriSyori();
				return true;
			case "MenuItem22":	// 複写/F2
			case "ContextMenu22":
				CopySyori();
				return true;
			case "MenuItem23":	// 貼付/F6
			case "ContextMenu23":
				HaritukeSyori();
				// fsTypeChange clears the node marks and enables the row commands according to
				// whether the cursor row holds data.
				fsTypeChange( G );
				return true;
			case "MenuItem24":	// 削除/F7
			case "ContextMenu24":
				DeleteSyori();
				fsTypeChange( G );
				return true;
			case "MenuItem25":	// 挿入/F8
			case "ContextMenu25":
				InsertSyori();
				return true;
			case "MenuItem26":	// 差出人登録
				// The sender dialog gets YBM, and the selected list's padded index through fSndCd.
				sapDialog		dlgSender = new sapD110( YBM );

				dlgSender.fSndCd = Common.NFmt( tvList.SelectedNode.Index, 9, 0, 0, 1 );
				dlgSender.Tag = FORM;
				dlgSender.ShowDialog();
				break;
			case "MenuItem41":	// ヘルプ...
				Common.OpenDoc( Application.StartupPath + "\\ZALRAVEXHelp.chm" );
				break;
			case "MenuItem42":	// バージョン情報...
				sapDHelp		dlgHelp = new sapDHelp();

				dlgHelp.Tag = FORM;
				dlgHelp.ShowDialog();
				break;
			default:
				return true;
			}
			return false;
		}

		/// <summary>
		/// Toolbar counterpart of fsMenu. Here paste and delete call fsTypeChange only in entry
		/// mode, while the menu path always calls it.
		/// </summary>
		public override bool fsTool( object sender )
		{
			if ( sender == ((sapMain)FORM).toolStripButton01 )
			{
				CreateNode( "新しい住所録" );
				tvList.SelectedNode.BeginEdit();
				return false;
			}
			if ( sender == ((sapMain)FORM).toolStripButton02 )
			{
				Print();
				return false;
			}
			if ( sender == ((sapMain)FORM).toolStripButton03 )
			{
				PrintPreview();
				return false;
			}
			if ( sender == ((sapMain)FORM).toolStripButton04 )
			{
				KiritoriSyori();
				return true;
			}
			if ( sender == ((sapMain)FORM).toolStripButton05 )
			{
				CopySyori();
				return true;
			}
			if ( sender == ((sapMain)FORM).toolStripButton06 )
			{
				HaritukeSyori();
				if ( EntrySw )
					fsTypeChange( G );
				return true;
			}
			if ( sender == ((sapMain)FORM).toolStripButton07 )
			{
				DeleteSyori();
				if ( EntrySw )
					fsTypeChange( G );
				return true;
			}
			if ( sender == ((sapMain)FORM).toolStripButton08 )
			{
				InsertSyori();
				return true;
			}
			return true;
		}

		/// <summary>
		/// Disables every menu group, toolbar button and context item while fsPromptSet waits for
		/// the update confirmation.
		/// </summary>
		public	void	fMenuAndToolProtect()
		{
			((sapMain)FORM).MenuItem10.Enabled			= false;
			((sapMain)FORM).MenuItem20.Enabled			= false;
			((sapMain)FORM).MenuItem30.Enabled			= false;
			((sapMain)FORM).toolStripButton01.Enabled	= false;
			((sapMain)FORM).toolStripButton02.Enabled	= false;
			((sapMain)FORM).toolStripButton03.Enabled	= false;
			((sapMain)FORM).toolStripButton04.Enabled	= false;
			((sapMain)FORM).toolStripButton05.Enabled	= false;
			((sapMain)FORM).toolStripButton06.Enabled	= false;
			((sapMain)FORM).toolStripButton07.Enabled	= false;
			((sapMain)FORM).toolStripButton08.Enabled	= false;
			((sapMain)FORM).ContextMenu21.Enabled		= false;
			((sapMain)FORM).ContextMenu22.Enabled		= false;
			((sapMain)FORM).ContextMenu23.Enabled		= false;
			((sapMain)FORM).ContextMenu24.Enabled		= false;
			((sapMain)FORM).ContextMenu25.Enabled		= false;
		}

		/// <summary>
		/// Sets menus and tools for three states: entry mode, tree mode with no selected node, and
		/// tree mode with a selected node. In entry mode it returns early while any row carries a
		/// cut or copy mark, so the KiriCopyEnabled state stays until the mark is consumed or
		/// cleared. The tree is disabled in entry mode, and paste is disabled in all three states
		/// because it needs a mark.
		/// </summary>
		public override void fMenuAndToolSet( bool bEntry )
		{
			if ( bEntry )
				for ( int i = 1; i <= BodyTbl.fDataMax; i++ )
				{
					BodyTbl.Restore(i);
					if ( BodyTbl.IGetInt(10) == 1 || BodyTbl.IGetInt(10) == 2 )
						return;
				}
			tvList.Enabled								= !bEntry;
			((sapMain)FORM).MenuItem10.Enabled			= true;
			((sapMain)FORM).MenuItem20.Enabled			= true;
			((sapMain)FORM).MenuItem30.Enabled			= true;
			if ( bEntry )
			{
				((sapMain)FORM).MenuItem11.Enabled			= false;
				((sapMain)FORM).MenuItem12.Enabled			= false;
				((sapMain)FORM).MenuItem13.Enabled			= false;
				((sapMain)FORM).MenuItem14.Enabled			= false;
				((sapMain)FORM).MenuItem15.Enabled			= false;
				((sapMain)FORM).MenuItem16.Enabled			= false;
				((sapMain)FORM).MenuItem17.Enabled			= false;
				((sapMain)FORM).MenuItem18.Enabled			= false;
				((sapMain)FORM).MenuItem19.Enabled			= false;
				((sapMain)FORM).MenuItem21.Enabled			= true;
				((sapMain)FORM).MenuItem22.Enabled			= true;
				((sapMain)FORM).MenuItem23.Enabled			= false;
				((sapMain)FORM).MenuItem24.Enabled			= true;
				((sapMain)FORM).MenuItem25.Enabled			= true;
				((sapMain)FORM).MenuItem26.Enabled			= true;
				((sapMain)FORM).ContextMenu21.Enabled		= true;
				((sapMain)FORM).ContextMenu22.Enabled		= true;
				((sapMain)FORM).ContextMenu23.Enabled		= false;
				((sapMain)FORM).ContextMenu24.Enabled		= true;
				((sapMain)FORM).ContextMenu25.Enabled		= true;
				((sapMain)FORM).toolStripButton01.Enabled	= false;
				((sapMain)FORM).toolStripButton02.Enabled	= false;
				((sapMain)FORM).toolStripButton03.Enabled	= false;
				((sapMain)FORM).toolStripButton04.Enabled	= true;
				((sapMain)FORM).toolStripButton05.Enabled	= true;
				((sapMain)FORM).toolStripButton06.Enabled	= false;
				((sapMain)FORM).toolStripButton07.Enabled	= true;
				((sapMain)FORM).toolStripButton08.Enabled	= true;
				return;
			}

			if ( tvList.SelectedNode == null )
			{
				((sapMain)FORM).MenuItem11.Enabled			= true;
				((sapMain)FORM).MenuItem12.Enabled			= false;
				((sapMain)FORM).MenuItem13.Enabled			= true;
				((sapMain)FORM).MenuItem14.Enabled			= false;
				((sapMain)FORM).MenuItem15.Enabled			= false;
				((sapMain)FORM).MenuItem16.Enabled			= false;
				((sapMain)FORM).MenuItem17.Enabled			= false;
				((sapMain)FORM).MenuItem18.Enabled			= true;
				((sapMain)FORM).MenuItem19.Enabled			= true;
				((sapMain)FORM).MenuItem21.Enabled			= false;
				((sapMain)FORM).MenuItem22.Enabled			= false;
				((sapMain)FORM).MenuItem23.Enabled			= false;
				((sapMain)FORM).MenuItem24.Enabled			= false;
				((sapMain)FORM).MenuItem25.Enabled			= false;
				((sapMain)FORM).MenuItem26.Enabled			= false;
				((sapMain)FORM).ContextMenu21.Enabled		= false;
				((sapMain)FORM).ContextMenu22.Enabled		= false;
				((sapMain)FORM).ContextMenu23.Enabled		= false;
				((sapMain)FORM).ContextMenu24.Enabled		= false;
				((sapMain)FORM).ContextMenu25.Enabled		= false;
				((sapMain)FORM).toolStripButton01.Enabled	= true;
				((sapMain)FORM).toolStripButton02.Enabled	= false;
				((sapMain)FORM).toolStripButton03.Enabled	= false;
				((sapMain)FORM).toolStripButton04.Enabled	= false;
				((sapMain)FORM).toolStripButton05.Enabled	= false;
				((sapMain)FORM).toolStripButton06.Enabled	= false;
				((sapMain)FORM).toolStripButton07.Enabled	= false;
				((sapMain)FORM).toolStripButton08.Enabled	= false;
				return;
			}

			((sapMain)FORM).MenuItem11.Enabled			= true;
			((sapMain)FORM).MenuItem12.Enabled			= true;
			((sapMain)FORM).MenuItem13.Enabled			= true;
			((sapMain)FORM).MenuItem14.Enabled			= true;
			((sapMain)FORM).MenuItem15.Enabled			= true;
			((sapMain)FORM).MenuItem16.Enabled			= true;
			((sapMain)FORM).MenuItem17.Enabled			= true;
			((sapMain)FORM).MenuItem18.Enabled			= true;
			((sapMain)FORM).MenuItem19.Enabled			= true;
			((sapMain)FORM).MenuItem21.Enabled			= true;
			((sapMain)FORM).MenuItem22.Enabled			= true;
			((sapMain)FORM).MenuItem23.Enabled			= false;
			((sapMain)FORM).MenuItem24.Enabled			= true;
			((sapMain)FORM).MenuItem25.Enabled			= false;
			((sapMain)FORM).MenuItem26.Enabled			= true;
			((sapMain)FORM).ContextMenu21.Enabled		= true;
			((sapMain)FORM).ContextMenu22.Enabled		= true;
			((sapMain)FORM).ContextMenu23.Enabled		= false;
			((sapMain)FORM).ContextMenu24.Enabled		= true;
			((sapMain)FORM).ContextMenu25.Enabled		= false;
			((sapMain)FORM).toolStripButton01.Enabled	= true;
			((sapMain)FORM).toolStripButton02.Enabled	= true;
			((sapMain)FORM).toolStripButton03.Enabled	= true;
			((sapMain)FORM).toolStripButton04.Enabled	= true;
			((sapMain)FORM).toolStripButton05.Enabled	= true;
			((sapMain)FORM).toolStripButton06.Enabled	= false;
			((sapMain)FORM).toolStripButton07.Enabled	= true;
			((sapMain)FORM).toolStripButton08.Enabled	= false;
		}

		/// <summary>
		/// Writes name s into the selected list's header row. An existing header is copied first so
		/// its other fields survive, then deleted and added again with field 4 = s. When there is
		/// no header yet, the current HeadTbl line is the base.
		/// </summary>
		public override void fsTVEdit( string s )
		{
			HeadTbl.ISet( 1, "SAF" );
			HeadTbl.ISet( 2, Common.NFmt( tvList.SelectedNode.Index, 9, 0, 0, 1 ) );
			HeadTbl.ISet( 3, "000000000" );
			ZALRAVEX.Lock(true);
			ZALRAVEX.KeySet( 1, 2, 3, 3 );
			if ( ZALRAVEX.Search( HeadTbl.IGet(1), HeadTbl.IGet(2), "000000000", "000000000" ) )
				HeadTbl.LSet( ZALRAVEX.LGet() );
			ZALRAVEX.Choice( "==UD", HeadTbl.IGet(1), HeadTbl.IGet(2), "000000000", "000000000" );
			ZALRAVEX.ChoiceDelete();
			HeadTbl.ISet( 4, s );
			ZALRAVEX.LAdd( HeadTbl.LGet() );
			ZALRAVEX.UnLock(true);
		}

		public override void fsTVSelect()
		{
			fInitDataSet();
		}

		/// <summary>
		/// Resets the sort arrows of the seven header buttons and sets all of them except postal
		/// button 4 to b; fsIrButtonSet controls button 4. BodyTbl's sort keys are cleared.
		/// </summary>
		private void fsButtonActive( bool b )
		{
			for ( int i = 1; i <= 7; i++ )
			{
				fButton[i].ImageIndex = 0;
				if ( i != 4 )
					fButton[i].Enabled = b;
			}
			BodyTbl.KeyClear();
		}

		/// <summary>
		/// Opens the detail dialog for the row beside button idx, BodyTbl row G1 + idx - 1; with G1
		/// = 11, button 2 edits row 12. The row's line goes out in FORM.fSndCd. A non-empty fRetCd
		/// is the edited line, which replaces the row and is saved at once through fsUpdate.
		/// </summary>
		private void tButtonDown( int idx )
		{
			if ( BodyTbl.fDataMax < G1 + idx - 1 )
				return;
			BodyTbl.Restore(G1 + idx - 1);
			FORM.fSndCd = BodyTbl.LGet();
			FORM.fRetCd = "";
			FORM.fRetNm = "";
			sapD120			dlgDetail = new sapD120( YBM );
			dlgDetail.Tag = FORM;
			dlgDetail.ShowDialog();
			if ( FORM.fRetCd != "" )
			{
				BodyTbl.LSet( FORM.fRetCd );
				fsUpdate();
				fsFieldDsp();
			}
		}

		/// <summary>
		/// Row buttons open the detail dialog. Outside entry mode a header button cycles its sort:
		/// unsorted goes to ascending (icon 1, Sort), ascending to descending (icon 2, DSort), and
		/// descending back to ascending. Every other header loses its arrow, so only one column
		/// sorts at a time. In entry mode only the postal button acts: it needs an existing cursor
		/// row and opens the modeless lookup window, with C = 4 telling fsEntrySelect which field
		/// gets the result.
		/// </summary>
		public override int fsButtonDown( object sender )
		{
			for ( int i = 1; i <= Ge; i++ )
			{
				if ( (Button) sender == tButton[i] )
				{
					tButtonDown( i );
					return 22;
				}
			}
			if ( !EntrySw )
			{
				Button		btn = (Button) sender;
				int			wrk = btn.ImageIndex;

				for ( int i = 1; i <= 7; i++ )
					fButton[i].ImageIndex = 0;
				if ( wrk == 0 )
					btn.ImageIndex = 1;
				else if ( wrk == 1 )
					btn.ImageIndex = 2;
				else if ( wrk == 2 )
					btn.ImageIndex = 1;
				for ( int i = 1; i <= 7; i++ )
				{
					if ( fButton[i].ImageIndex == 1 )
					{
						BodyTbl.KeySet( i, 1 );
						BodyTbl.Sort();
					}
					if ( fButton[i].ImageIndex == 2 )
					{
						BodyTbl.KeySet( i, 1 );
						BodyTbl.DSort();
					}
				}
				fsFieldDsp();
				BodyTbl.KeyClear();
			}
			else if ( (Button) sender == fButton[4] )
			{
				if ( BodyTbl.fDataMax < G )
				{
					MessageBox.Show( FORM, "氏名が入力されていません。\n最初に氏名の入力を行ってください。", "", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					return 22;
				}
				C = 4;
				sapYbm			frmYBM = new sapYbm( YBM );

				FORM.fRetCd = "";
				FORM.fRetNm = "";
				frmYBM.Tag = FORM;
				frmYBM.Show();
			}
			return 22;
		}

		/// <summary>
		/// For the postal column, puts the lookup result from FORM.fRetCd into Wrkx and adds the
		/// hyphen to a seven-character code ("1234567" becomes "123-4567"); other columns get 0.
		/// </summary>
		public override int fsEntrySelect( object sender )
		{
			switch ( C )
			{
			case 4:
				if ( Common.Len(FORM.fRetCd) == 7 )
					Wrkx = Common.Mid( FORM.fRetCd, 1, 3 ) + "-" + Common.Mid( FORM.fRetCd, 4, 4 );
				else
					Wrkx = FORM.fRetCd;
				return 12;
			default:
				return 0;
			}
		}

		public override void fsOptionClick( object sender )
		{
		}

		public override void fsCheckClick( object sender )
		{
		}

		public override void fsComboClick( object sender )
		{
		}

		/// <summary>
		/// Enters edit mode: white field backgrounds, also stored in each control's FIELDCOLOR
		/// Tag2, the seven field definitions, header buttons disabled, and EntrySw set.
		/// </summary>
		public override void fsFieldInit()
		{
			for ( int i = 1; i <= 7; i++ )
			{
				for ( int j = 1; j <= ((sapMain)FORM)._maxGyou; j++ )
				{
					FDNo[i, j].BackColor				= Color.White;
					FDNo[i, j].Parent.BackColor			= Color.White;
					((Common.FIELDCOLOR) FDNo[i, j].Tag).Tag2			= FDNo[i, j].BackColor;
					((Common.FIELDCOLOR) FDNo[i, j].Parent.Tag).Tag2	= FDNo[i, j].Parent.BackColor;
				}
			}

			fsFeSet(  1,  2,   1,  1,  2, 0, 40 ); // 氏名１
			fsFeSet(  2,  2,   2,  2,  0, 0, 40 ); // 氏名２
			fsFeSet(  3,  2,   3,  3,  0, 0, 10 ); // 敬称
			fsFeSet(  4,  1,   4,  4,  0, 0,  8 ); // 郵便番号
			fsFeSet(  5,  2,   5,  5,  0, 0, 50 ); // 住所１
			fsFeSet(  6,  2,   6,  6,  0, 0, 50 ); // 住所２
			fsFeSet(  7,  1,   7,  7,  0, 0, 15 ); // 電話番号

			fsButtonActive(false);
			EntrySw = true;
		}

		/// <summary>
		/// Leaves edit mode: grey backgrounds, the same seven fields defined again with 7 as the
		/// second argument, header buttons enabled, and EntrySw cleared.
		/// </summary>
		public override void fsFieldProtect()
		{
			for ( int i = 1; i <= 7; i++ )
			{
				for ( int j = 1; j <= ((sapMain)FORM)._maxGyou; j++ )
				{
					FDNo[i, j].BackColor			= Color.WhiteSmoke;
					FDNo[i, j].Parent.BackColor		= Color.WhiteSmoke;
				}
			}

			fsFeSet(  1,  7,   1,  1,  2, 0, 40 ); // 氏名１
			fsFeSet(  2,  7,   2,  2,  0, 0, 40 ); // 氏名２
			fsFeSet(  3,  7,   3,  3,  0, 0, 10 ); // 敬称
			fsFeSet(  4,  7,   4,  4,  0, 0,  8 ); // 郵便番号
			fsFeSet(  5,  7,   5,  5,  0, 0, 50 ); // 住所１
			fsFeSet(  6,  7,   6,  6,  0, 0, 50 ); // 住所２
			fsFeSet(  7,  7,   7,  7,  0, 0, 15 ); // 電話番号

			fsButtonActive(true);
			EntrySw = false;
		}

		public void fsSInit()
		{
			fsFdSet(  7,   1,   7,		int.MaxValue,	((sapMain)FORM)._maxGyou,	0,			0,			0,			0);
		}

		/// <summary>
		/// Binds the base class's field, button, scroll bar, tree and context menu slots to the
		/// sapMain controls and starts in tree mode. The header buttons get GetArrowBitmap(-1), (0)
		/// and (1) at image indices 0, 1 and 2.
		/// </summary>
		public override void fsInitControl()
		{
			for ( int i = 1; i <= ((sapMain)FORM)._maxGyou; i++ )
			{
				FDNo[1, i]						= ((sapMain)FORM).textBox[1, i];
				FDNo[2, i]						= ((sapMain)FORM).textBox[2, i];
				FDNo[3, i]						= ((sapMain)FORM).textBox[3, i];
				FDNo[4, i]						= ((sapMain)FORM).textBox[4, i];
				FDNo[5, i]						= ((sapMain)FORM).textBox[5, i];
				FDNo[6, i]						= ((sapMain)FORM).textBox[6, i];
				FDNo[7, i]						= ((sapMain)FORM).textBox[7, i];
				FDNo[1, i].ContextMenuStrip		= ((sapMain)FORM).ContextMenu20;
				FDNo[2, i].ContextMenuStrip		= ((sapMain)FORM).ContextMenu20;
				FDNo[3, i].ContextMenuStrip		= ((sapMain)FORM).ContextMenu20;
				FDNo[4, i].ContextMenuStrip		= ((sapMain)FORM).ContextMenu20;
				FDNo[5, i].ContextMenuStrip		= ((sapMain)FORM).ContextMenu20;
				FDNo[6, i].ContextMenuStrip		= ((sapMain)FORM).ContextMenu20;
				FDNo[7, i].ContextMenuStrip		= ((sapMain)FORM).ContextMenu20;
			}

			fButton[1]							= ((sapMain)FORM).button1;
			fButton[2]							= ((sapMain)FORM).button2;
			fButton[3]							= ((sapMain)FORM).button3;
			fButton[4]							= ((sapMain)FORM).button4;
			fButton[5]							= ((sapMain)FORM).button5;
			fButton[6]							= ((sapMain)FORM).button6;
			fButton[7]							= ((sapMain)FORM).button7;
			for ( int i = 1; i <= ((sapMain)FORM)._maxGyou; i++ )
			{
				tButton[i]							= ((sapMain)FORM).tButton[i];
				tButton[i].ImageList				= ((sapMain)FORM).imageList1;
				tButton[i].ImageIndex				= 0;
				tButton[i].ImageAlign				= ContentAlignment.MiddleCenter;
				tButton[i].TextImageRelation		= TextImageRelation.ImageBeforeText;
			}

			fIrMax								= 0;
			fsFieldProtect();
			fScrollV							= ((sapMain)FORM).vScrollBar1;
			tvList								= ((sapMain)FORM).treeView1;
			contextMenu							= ((sapMain)FORM).ContextMenu20;
			mDelSw								= true;
			EntrySw								= false;
			fsSInit();
			HeadTbl.FileName( 4, false );
			BodyTbl.FileName( 4, false );
			btnImageList.ImageSize				= new Size( 8, 8 );
			btnImageList.TransparentColor		= Color.Magenta;
			btnImageList.Images.Add( Common.GetArrowBitmap( -1 ) );
			btnImageList.Images.Add( Common.GetArrowBitmap( 0 ) );
			btnImageList.Images.Add( Common.GetArrowBitmap( 1 ) );
			for ( int i = 1; i <= 7; i++ )
			{
				fButton[i].ImageList			= btnImageList;
				fButton[i].ImageIndex			= 0;
				fButton[i].ImageAlign			= ContentAlignment.MiddleRight;
				fButton[i].TextImageRelation	= TextImageRelation.ImageBeforeText;
			}
		}

		public override void fsIrDown()
		{
		}

		public override bool fsEntryNext()	// "true"で復帰
		{
			return true;
		}
		/// <summary>
		/// Stores the edited value Wrkx into column C of row G, appending a blank row first when G
		/// is past the end. When a name is entered and the honorific is empty, it is copied from
		/// the previous row, or set to "様" on row 1, so each new row repeats the honorific above
		/// it.
		/// </summary>
		public override void fsItemMove()
		{
			if ( BodyTbl.fDataMax < G )
				BodyTbl.LAdd( ",,,,,,,,1," );
			BodyTbl.Restore(G);
			switch ( C )
			{
			case 1:
				BodyTbl.ISet( 1, Wrkx );
				FDNo[C,Wg].Text = BodyTbl.IGet(1);
				if ( BodyTbl.IGet(3) == "" )
				{
					string oldKeisyo = "様";
					if ( G > 1 )
					{
						BodyTbl.Restore(G - 1);
						oldKeisyo = BodyTbl.IGet(3);
						BodyTbl.Restore(G);
					}
					BodyTbl.ISet( 3, oldKeisyo );
					FDNo[3,Wg].Text = BodyTbl.IGet(3);
				}
				break;
			case 2:
				BodyTbl.ISet( 2, Wrkx );
				FDNo[C,Wg].Text = BodyTbl.IGet(2);
				break;
			case 3:
				BodyTbl.ISet( 3, Wrkx );
				FDNo[C,Wg].Text = BodyTbl.IGet(3);
				break;
			case 4:
				BodyTbl.ISet( 4, Wrkx );
				FDNo[C,Wg].Text = BodyTbl.IGet(4);
				break;
			case 5:
				BodyTbl.ISet( 5, Wrkx );
				FDNo[C,Wg].Text = BodyTbl.IGet(5);
				break;
			case 6:
				BodyTbl.ISet( 6, Wrkx );
				FDNo[C,Wg].Text = BodyTbl.IGet(6);
				break;
			case 7:
				BodyTbl.ISet( 7, Wrkx );
				FDNo[C,Wg].Text = BodyTbl.IGet(7);
				break;
			default:
				break;
			}
		}

		/// <summary>
		/// The grid's context menu can be used only in entry mode.
		/// </summary>
		public override void fsMouseClick()
		{
			if ( EntrySw )
				contextMenu.Enabled = true;
			else
				contextMenu.Enabled = false;
		}

		public override void fsFinalCheck()
		{
		}

		/// <summary>
		/// Builds the function-key prompt. In entry mode with rows it asks for confirmation: marks
		/// are cleared, menus are locked, F6 erase is offered only when there is more than one row,
		/// and F9 cancel and F12 update are offered. In tree mode only F8 input is offered, and
		/// only with a selected node and no node marked for cutting.
		/// </summary>
		public override void fsPromptSet()
		{
			((sapTVForm) FORM).l990.Text = "";
			if ( EntrySw )
			{
				if ( BodyTbl.fDataMax > 0 )
				{
					for ( int i = 1; i <= BodyTbl.fDataMax; i++ )
					{
						BodyTbl.Restore(i);
						BodyTbl.ISet( 10, "0" );
					}
					fsFieldDsp();
					fMenuAndToolProtect();
					ADelFlg = false;
					DDelFlg = true;
					fsButtonClr( 5 );
					if ( BodyTbl.fDataMax > 1 )
						fsButtonSet( 6, "F6:消去" );
					else
						fsButtonClr( 6 );
					fsButtonClr( 8 );
					fsButtonSet( 9, "F9:取消" );
					fsButtonSet( 12, "F12:更新" );
					((sapTVForm) FORM).l990.Text = "更新しますか？";
					return;
				}
			}
			else
			{
				ADelFlg = false;
				DDelFlg = false;
				fsButtonClr( 5 );
				fsButtonClr( 6 );
				bool	cut = false;
				for ( int i = 0; i < tvList.Nodes.Count; i++ )
				{
					if ( tvList.Nodes[i].ImageIndex == 2 )
						cut = true;
				}
				if ( tvList.SelectedNode != null && !cut )
					fsButtonSet( 8, "F8:入力" );
				else
					fsButtonClr( 8 );
				fsButtonClr( 9 );
				fsButtonClr( 12 );
			}
		}

		public override void fsLastPrev()
		{
		}

		public override void fsReturnDsp()
		{
			C = 0;
		}

		public override bool fsAllDelb()
		{
			return true;
		}

		public override bool fsDtlDelb()
		{
			return true;
		}

		public override void fsDelCancel()
		{
			fsFieldInit();
		}

		/*	データベースへの処理	*/
		public override bool fsUpdate()
		{
			if ( fDelSw )
				return true;

			int				i;

			HeadTbl.ISet( 1, "SAF" );
			HeadTbl.ISet( 2, Common.NFmt( tvList.SelectedNode.Index, 9, 0, 0, 1 ) );
			HeadTbl.ISet( 3, "000000000" );
			HeadTbl.ISet( 4, tvList.SelectedNode.Text );
			ZALRAVEX.Lock(true);
			if ( ZALRAVEX.Search( HeadTbl.IGet(1), HeadTbl.IGet(2), "000000000", "000000000" ) )
				HeadTbl.LSet( ZALRAVEX.LGet() );
			ZALRAVEX.KeySet( 1, 2, 3, 3 );
			ZALRAVEX.Choice( "==UD", HeadTbl.IGet(1), HeadTbl.IGet(2), "000000000", "999999999" );
			ZALRAVEX.ChoiceDelete();
			ZALRAVEX.LAdd( HeadTbl.LGet() );
			// Detail rows carry 12 fields. BodyTbl fields 1 to 9 map to ZALRAVEX fields 4 to 12, and
			// the mark in field 10 is not stored.
			for ( i = 1; i <= BodyTbl.fDataMax; i++ )
			{
				BodyTbl.Restore(i);
				ZALRAVEX.LAdd( ",,,,,,,,,,," );
				ZALRAVEX.ISet( 1, HeadTbl.IGet(1) );
				ZALRAVEX.ISet( 2, HeadTbl.IGet(2) );
				ZALRAVEX.ISet( 3, Common.NFmt( i, 9, 0, 0, 1 ) );
				ZALRAVEX.ISet( 4, BodyTbl.IGet(1) );
				ZALRAVEX.ISet( 5, BodyTbl.IGet(2) );
				ZALRAVEX.ISet( 6, BodyTbl.IGet(3) );
				ZALRAVEX.ISet( 7, BodyTbl.IGet(4) );
				ZALRAVEX.ISet( 8, BodyTbl.IGet(5) );
				ZALRAVEX.ISet( 9, BodyTbl.IGet(6) );
				ZALRAVEX.ISet( 10, BodyTbl.IGet(7) );
				ZALRAVEX.ISet( 11, BodyTbl.IGet(8) );
				ZALRAVEX.ISet( 12, BodyTbl.IGet(9) );
			}
			ZALRAVEX.UnLock(true);
			return true;
		}

		public override void fsTblClr1()
		{
			GMax	= Gmx;
			Ckmd	= false;
		}

		/// <summary>
		/// Clears the row-0 fields outside columns Gst to Ged, or all of them when Gst is 0.
		/// </summary>
		public override void fsTblClr2()
		{
			for ( int m = 1; m <= FDMax; m++ )
				if ( Gst == 0 || m < Gst || m > Ged )
					FDNo[m, 0].Text = "";
		}

		/// <summary>
		/// Reloads ZALRAVEX and rebuilds the tree from the header rows (field 3 = 0) in table
		/// order; on the first run it then does the logon check and loads YBM. A load error or an
		/// invalid record sets bEndSw and stops the method.
		/// </summary>
		public override void fsTblClr3()
		{
			bool			recordOk = true;
			
			try
			{
				ZALRAVEX.Clear();
				ZALRAVEX.FileName( 1, true );
				int i;
				for ( i = 1; i <= ZALRAVEX.fDataMax; i++ )
				{
					ZALRAVEX.Restore(i);
					// Each record must be either a 12-field detail with a non-zero field 3 or a
					// 50-field header with field 3 zero, and fields 1 to 3 must be 3, 9 and 9
					// characters long. The first bad record stops the check.
					if ( ZALRAVEX.GetRow() != 12 && ZALRAVEX.GetRow() != 50 )
						recordOk = false;
					if ( !recordOk )
						break;

					if ( ZALRAVEX.GetRow() == 50 && ZALRAVEX.IGetInt(3) != 0 )
						recordOk = false;
					if ( !recordOk )
						break;

					if ( ZALRAVEX.GetRow() == 12 && ZALRAVEX.IGetInt(3) == 0 )
						recordOk = false;
					if ( !recordOk )
						break;

					if ( ZALRAVEX.IGet(1).Length != 3 ||
						 ZALRAVEX.IGet(2).Length != 9 ||
						 ZALRAVEX.IGet(3).Length != 9 )
						recordOk = false;
					if ( !recordOk )
						break;
				}

				if ( !recordOk )
				{
					MessageBox.Show( FORM, "整合性を欠いたデータです。処理を継続できません。\r\n「Data」フォルダ内のデータを消去する等の対応が必要です。", "", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					bEndSw = true;
					return;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( FORM, "データフォルダからデータを取得できません。処理を中止します。\n\n(" + e.Message + ")", "", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				bEndSw = true;
				return;
			}
			BodyTbl.Clear();
			HeadTbl.Clear();
			// HeadTbl restarts from a blank line. fsTVEdit and fsUpdate use it as the header row
			// when no header is found, and the check above requires headers to have 50 fields.
			HeadTbl.New();
			HeadTbl.LSet( ",,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,," );
			tvList.Nodes.Clear();
			for ( int i = 1; i <= ZALRAVEX.fDataMax; i++ )
			{
				ZALRAVEX.Restore(i);
				if ( ZALRAVEX.IGetInt(3) == 0 )
				{
					TreeNode	node = new TreeNode( ZALRAVEX.IGet(4) );

					node.ImageIndex = 0;
					node.SelectedImageIndex = 1;
					tvList.Nodes.Add( node );
					tvList.SelectedNode = node;
				}
			}
			// The loop leaves the last node selected; this moves the selection to the first list
			// before its rows are loaded.
			if ( tvList.Nodes.Count > 0 )
				tvList.SelectedNode = tvList.Nodes[0];
			fInitDataSet();

			if ( !fNinsyouInit )
				return;

			// まず、過去のログインで、すでに入力されている認証キーとの
			// 突合せを行い、ＯＫならログオンダイアログの再表示はしない。
			//
			string		strNinsyouID	= Common.ReadIni( "VersionInfo", "NinsyouID", "JSRSYS.INI" );
			string		strNinsyouKey	= Common.NinsyouStrBunkatu( strNinsyouID );

			// The logon dialog appears when the stored ID is empty, is "Default", or fails
			// Common.NinsyouHantei. An empty fRetCd from the dialog ends the program through
			// bEndSw.
			if ( strNinsyouID == "" || strNinsyouID == "Default" || !Common.NinsyouHantei( strNinsyouKey ) )
			{
				// メインフォームを表示してからログオンダイアログを起動する事で、
				// ダイアログの親フォームの影に隠れたりせず、前面に出る。
				//
				FORM.Visible = true;

				sapDLogon		dlgLogon = new sapDLogon();

				dlgLogon.Tag = FORM;
				dlgLogon.fRetCd = "";
				dlgLogon.ShowDialog();
				if ( dlgLogon.fRetCd == "" )
				{
					bEndSw = true;
					return;
				}
			}

			fNinsyouInit = false;

			recordOk = true;

			try
			{
				// Every postal record must have 15 fields, the same count YBMIn requires of an
				// import file. YBM is then keyed on field 3, the field fsLogicCheck searches.
				YBM.Clear();
				YBM.FileName( 2, true );

				int i;
				for ( i = 1; i <= YBM.fDataMax; i++ )
				{
					YBM.Restore( i );
					if ( YBM.GetRow() != 15 )
						recordOk = false;
					if ( !recordOk )
						break;
				}

				if ( !recordOk )
				{
					MessageBox.Show( FORM, "郵便番号データが整合性を欠いています。処理を継続できません。\r\n「Data」フォルダ内のデータを消去する等の対応が必要です。", "", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					bEndSw = true;
					return;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( FORM, "データフォルダからデータを取得できません。処理を中止します。\n\n(" + e.Message + ")", "", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				bEndSw = true;
				return;
			}
			YBM.KeySet(3);
		}

		/// <summary>
		/// Loads the selected list's details into BodyTbl: ZALRAVEX fields 4 to 12 go to fields 1
		/// to 9, and field 10 starts as an empty mark "0". The title shows fTvText when it is set,
		/// otherwise the node name. Menus are reset only when no node carries a cut or copy icon,
		/// so a pending mark survives a change of selection.
		/// </summary>
		public override void fInitDataSet()
		{
			BodyTbl.Clear();
			((sapTVForm)FORM).lTitle.Text = "";
			if ( tvList.SelectedNode == null )
				return;
			if ( fTvText == "" )
				((sapTVForm)FORM).lTitle.Text = tvList.SelectedNode.Text;
			else
				((sapTVForm)FORM).lTitle.Text = fTvText;

			HeadTbl.ISet( 1, "SAF" );
			HeadTbl.ISet( 2, Common.NFmt( tvList.SelectedNode.Index, 9, 0, 0, 1 ) );
			HeadTbl.ISet( 3, "000000000" );
			HeadTbl.ISet( 4, tvList.SelectedNode.Text );
			sacStrLst		ZALRAVEXTemp = new sacStrLst();
			ZALRAVEX.KeySet( 1, 2, 3, 3 );
			ZALRAVEX.Choice( "==UD", HeadTbl.IGet(1), HeadTbl.IGet(2), "000000001", "999999999" );
			ZALRAVEX.Select( ZALRAVEXTemp );
			for ( int i = 1; i <= ZALRAVEXTemp.fDataMax; i++ )
			{
				ZALRAVEXTemp.Restore(i);
				BodyTbl.LAdd( ",,,,,,,,," );
				BodyTbl.ISet( 1, ZALRAVEXTemp.IGet(4) );
				BodyTbl.ISet( 2, ZALRAVEXTemp.IGet(5) );
				BodyTbl.ISet( 3, ZALRAVEXTemp.IGet(6) );
				BodyTbl.ISet( 4, ZALRAVEXTemp.IGet(7) );
				BodyTbl.ISet( 5, ZALRAVEXTemp.IGet(8) );
				BodyTbl.ISet( 6, ZALRAVEXTemp.IGet(9) );
				BodyTbl.ISet( 7, ZALRAVEXTemp.IGet(10) );
				BodyTbl.ISet( 8, ZALRAVEXTemp.IGet(11) );
				BodyTbl.ISet( 9, ZALRAVEXTemp.IGet(12) );
				BodyTbl.ISet( 10, "0" );
			}
			fsInitHensuuSet();
			fsFieldDsp();
			fsButtonActive(true);

			for ( int m = 0; m < tvList.Nodes.Count; m++ )
				if ( tvList.Nodes[m].ImageIndex == 2 || tvList.Nodes[m].ImageIndex == 3 )
					return;
			fMenuAndToolSet(EntrySw);
		}

		/// <summary>
		/// Clears every node mark. In entry mode it enables cut, copy, delete and insert only while
		/// cursor row G holds data.
		/// </summary>
		public override void fsTypeChange( int gindex )
		{
			int				i;

			for ( i = 0; i < tvList.Nodes.Count; i++ )
			{
				tvList.Nodes[i].SelectedImageIndex = 1;
				tvList.Nodes[i].ImageIndex = 0;
			}
			if ( !EntrySw )
				return;
			bool			enb;

			if ( G > BodyTbl.fDataMax )
				enb = false;
			else
				enb = true;

			((sapMain)FORM).toolStripButton04.Enabled	= enb;
			((sapMain)FORM).toolStripButton05.Enabled	= enb;
			((sapMain)FORM).toolStripButton07.Enabled	= enb;
			((sapMain)FORM).toolStripButton08.Enabled	= enb;
			((sapMain)FORM).MenuItem21.Enabled			= enb;
			((sapMain)FORM).MenuItem22.Enabled			= enb;
			((sapMain)FORM).MenuItem24.Enabled			= enb;
			((sapMain)FORM).MenuItem25.Enabled			= enb;
			((sapMain)FORM).ContextMenu21.Enabled		= enb;
			((sapMain)FORM).ContextMenu22.Enabled		= enb;
			((sapMain)FORM).ContextMenu24.Enabled		= enb;
			((sapMain)FORM).ContextMenu25.Enabled		= enb;
		}

		/// <summary>
		/// Validates the field in column C. R = 1 rejects it (an empty name or a malformed postal
		/// code) and R = 0 accepts it; the default case leaves R unchanged.
		/// </summary>
		public override void fsLogicCheck()
		{
			switch ( CKNo[C] )
			{
			case 1:		/*	氏名１	*/
				fsCheck0();
				if ( FDNo[C,Wg].TextLength < 1 )
				{
					R = 1;
					return;
				}
				break;
			case 2:		/*	氏名２	*/
				fsCheck0();
				break;
			case 3:		/*	敬称	*/
				fsCheck0();
				break;
			case 4:		/*	郵便番号	*/
				fsCheck0();
				// Works on the cursor row. When the code is unchanged and an address already
				// exists, only a lookup result in FORM.fRetNm replaces the address.
				BodyTbl.Restore(G1 + Wg - 1);
				if ( BodyTbl.IGet(4) == Wrkx && Common.Len( FDNo[C+1,Wg].Text ) > 1 )
				{
					if ( FORM.fRetNm != "" )
					{
						BodyTbl.ISet( 5, FORM.fRetNm );
						FDNo[C+1,Wg].Text = BodyTbl.IGet(5);
						FORM.fRetNm = "";
					}
				}
				else if ( Wrkx != "" )
				{
					// Accepts seven characters without a hyphen or eight with one: "1234567" and
					// "123-4567" pass, and "12345" fails.
					if ( ( Common.Pos( Wrkx, "-", 1 ) == 0 && Common.Len( Wrkx ) != 7 ) ||
						 ( Common.Pos( Wrkx, "-", 1 ) != 0 && ( Common.Len( Wrkx ) != 8 && Common.Len( Wrkx ) != 0 ) ) )
					{
						R = 1;
						return;
					}
					if ( FORM.fRetNm == "" )
					{
						// Without a lookup result, the hyphen is removed before the YBM search, so
						// "123-4567" becomes "1234567". A hit fills the address with YBM fields 7,
						// 8 and 9 joined, and a miss clears it. A code entered without a hyphen is
						// then shown with one.
						int			hyphenPos = Common.Pos( Wrkx, "-", 1 );
						string		bareCode = "";

						if ( hyphenPos > 0 )
							bareCode = Common.Mid( Wrkx, 1, hyphenPos - 1 ) + Common.Mid( Wrkx, hyphenPos + 1, Common.Len( Wrkx ) - hyphenPos );
						else
							bareCode = Wrkx;

						if ( YBM.Search( bareCode ) )
							BodyTbl.ISet( 5, YBM.IGet(7) + YBM.IGet(8) + YBM.IGet(9) );
						else
							BodyTbl.ISet( 5, "" );

						if ( Common.Len( Wrkx ) > 4 && hyphenPos == 0 )
							Wrkx = Common.Mid( Wrkx, 1, 3 ) + "-" + Common.Mid( Wrkx, 4, Common.Len( Wrkx ) - 3 );
					}
					else
						BodyTbl.ISet( 5, FORM.fRetNm );
					FDNo[C+1,Wg].Text = BodyTbl.IGet(5);
					FORM.fRetNm = "";
				}
				break;
			case 5:		/*	住所	*/
				fsCheck0();
				break;
			case 6:		/*	住所	*/
				fsCheck0();
				break;
			case 7:		/*	電話番号	*/
				fsCheck0();
				break;
			case 8:
				fsCheck0();
				break;
			case 9:
				fsCheck0();
				break;
			case 10:
				fsCheck0();
				break;
			case 11:
				fsCheck0();
				break;
			case 12:
				fsCheck0();
				break;
			case 13:
				fsCheck0();
				break;
			case 14:
				fsCheck0();
				break;
			case 15:
				fsCheck0();
				break;
			case 16:
				fsCheck0();
				break;
			case 17:
				fsCheck0();
				break;
			case 18:
				fsCheck0();
				break;
			case 19:
				fsCheck0();
				break;
			case 20:
				fsCheck0();
				break;

			default:
				fsCheck0();
				return;
			}
			R = 0;
		}

		/// <summary>
		/// Redraws the visible rows G1 to G2. For each slot, columns Gst to Ged are cleared and the
		/// row button reset, then filled again when BodyTbl has that row. Slots count from 1: with
		/// G1 = 11, row 13 goes to slot 3.
		/// </summary>
		public override void fsFieldDsp()
		{
			for ( int i = G1; i <= G2; i++ )
			{
				int			wgindex;

				for ( int j = Gst; j <= Ged; j++ )
				{
					wgindex = i - G1 + 1;
					FDNo[j, wgindex].Text = "";
				}
				wgindex = i - G1 + 1;
				tButton[wgindex].ImageIndex = 0;
				if ( BodyTbl.fDataMax >= i )
				{
					BodyTbl.Restore(i);
					fsDetailDsp( wgindex );
				}
			}
		}

		/// <summary>
		/// Fills the seven columns of one slot from the current BodyTbl row and shows its mark on
		/// the row button: icon 2 for a cut, 3 for a copy, 0 otherwise.
		/// </summary>
		public void fsDetailDsp( int wgindex )
		{
			FDNo[1, wgindex].Text = BodyTbl.IGet(1);
			FDNo[2, wgindex].Text = BodyTbl.IGet(2);
			FDNo[3, wgindex].Text = BodyTbl.IGet(3);
			FDNo[4, wgindex].Text = BodyTbl.IGet(4);
			FDNo[5, wgindex].Text = BodyTbl.IGet(5);
			FDNo[6, wgindex].Text = BodyTbl.IGet(6);
			FDNo[7, wgindex].Text = BodyTbl.IGet(7);
			for ( int i = 1; i <= FDMax; i++ )
			{
				if ( BodyTbl.IGetInt(10) == 1 || BodyTbl.IGetInt(10) == 2 )
				{
					switch ( BodyTbl.IGetInt(10) )
					{
					case 1:
						tButton[wgindex].ImageIndex = 2;
						continue;
					case 2:
						tButton[wgindex].ImageIndex = 3;
						continue;
					default:
						continue;
					}
				}
				tButton[wgindex].ImageIndex = 0;
				break;
			}
		}

		/// <summary>
		/// Maps MsgNo to the status line text; only 1, 4 and 29 have a message.
		/// </summary>
		public override void fsMsgDsp()
		{
			switch ( MsgNo )
			{
			case 1:		Msgx = "氏名を省略することはできません。";			break;
			case 2:		Msgx = "";											break;
			case 3:		Msgx = "";											break;
			case 4:		Msgx = "郵便番号として不適格です。";				break;
			case 5:		Msgx = "";											break;
			case 6:		Msgx = "";											break;
			case 7:		Msgx = "";											break;
			case 8:		Msgx = "";											break;
			case 9:		Msgx = "";											break;
			case 10:	Msgx = "";											break;
			case 11:	Msgx = "";											break;
			case 12:	Msgx = "";											break;
			case 13:	Msgx = "";											break;
			case 14:	Msgx = "";											break;
			case 15:	Msgx = "";											break;
			case 16:	Msgx = "";											break;
			case 17:	Msgx = "";											break;
			case 18:	Msgx = "";											break;
			case 19:	Msgx = "";											break;
			case 20:	Msgx = "";											break;
			case 21:	Msgx = "";											break;
			case 22:	Msgx = "";											break;
			case 23:	Msgx = "";											break;
			case 24:	Msgx = "";											break;
			case 25:	Msgx = "";											break;
			case 26:	Msgx = "";											break;
			case 27:	Msgx = "";											break;
			case 28:	Msgx = "";											break;
			case 29:	Msgx = "異　常：データベースへの更新時にエラーになりました。";		break;
			default:	Msgx = "";											break;
			}
			((sapTVForm)FORM).l999.Text = Msgx;
		}

		/// <summary>
		/// Asks before closing only in entry mode, with mDelSw set and no earlier end request; any
		/// answer other than Yes cancels the close.
		/// </summary>
		public override void fsFinalWait( CancelEventArgs e )
		{
			if ( bEndSw )
				return;
			if ( !EntrySw )
				return;
			if ( mDelSw )
			{
				fResult = MessageBox.Show( FORM, "変更されている場合、変更内容が失われますがよろしいですか？", "終了の確認", MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 );
				if ( fResult != DialogResult.Yes )
				{
					e.Cancel = true;
					FORM.Activate();
				}
			}
		}

		public override void fsFinal()			// 終了処理
		{
		}
	}
}
