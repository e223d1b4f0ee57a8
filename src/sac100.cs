/*
 * Shows a fixed list of eight personal-record items in a two-column grid and hands the clicked
 * item back to the calling form. fsInitControl binds the grid cells and the two sort buttons,
 * disables the caller, and sets up the field layout. fsTblClr2 loads the items into BodyTbl, and
 * fsFieldDsp paints the records from G1 to G2. The header buttons reorder BodyTbl in place and
 * repaint. fsMouseClick writes the chosen item into the caller's fRetCd and fRetNm and triggers
 * the caller's Entry, and fsFinal re-enables and reactivates the caller.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CalvaNix
{
	/// <summary>
	/// 項目選択処理
	/// </summary>
	public class sac100:sacForm
    {
        /// <summary>
        /// Arrow images shared by both sort buttons. The image index doubles as the button state: 0
        /// is unsorted, 1 makes fsButtonDown call Sort, and 2 makes it call DSort.
        /// </summary>
        ImageList btnImageList = new ImageList();

		public override void fsNoEntry(int no)
		{
		}
		/// <summary>
		/// Re-sorts the list by the clicked header and repaints it, keeping at most one header
		/// button in a sorted state.
		/// </summary>
		public override int fsButtonDown(object sender)
		{
			Button b=(Button) sender;
			// Read before both buttons are zeroed below, because the reset also clears the clicked
			// button. Example: a second click on button1 finds a=1 and sets it to 2, while button2
			// goes back to 0.
			int a=b.ImageIndex;
			((sap100)FORM).button1.ImageIndex=0;
			((sap100)FORM).button2.ImageIndex=0;
			// States cycle 0, 1, 2, 1, 2 and so on. A button goes back to 0 only when the other
			// button is clicked.
			if (a==0) 
			{
				b.ImageIndex=1;
			}
			else if(a==1)
			{
				b.ImageIndex=2;
			}
			else if(a==2)
			{
				b.ImageIndex=1;
			}
			// Only the clicked button can be non-zero at this point, so at most one of the four
			// branches runs.
			if (((sap100)FORM).button1.ImageIndex==1)
			{
				// Field 1 is the primary key and field 2 breaks ties.
				BodyTbl.KeySet(new int[]{1, 2});
				BodyTbl.Sort();
			}
			if (((sap100)FORM).button2.ImageIndex==1)
			{
				// Button2 sorts on the label first, with the item number as tie-breaker.
				BodyTbl.KeySet(new int[]{2, 1});
				BodyTbl.Sort();
			}
			if (((sap100)FORM).button1.ImageIndex==2)
			{
				BodyTbl.KeySet(new int[]{1, 2});
				BodyTbl.DSort();
			}
			if (((sap100)FORM).button2.ImageIndex==2)
			{
				BodyTbl.KeySet(new int[]{2, 1});
				BodyTbl.DSort();
			}
			// Repaints rows G1 to G2 so the grid shows the new order.
			fsFieldDsp();
			return 22;
		}
		public override int fsEntrySelect(object sender)
		{
			return 0;
		}
		public override void fsOptionClick(object sender)
		{
		}
		public override void fsCheckClick(object sender)
		{
		}
		public override void fsComboClick(object sender)
		{
		}
		public void fsFieldInit()
		{
		}
		public void fsSInit()
		{
			// Registers the field layout and the two grid columns with the base form. It is called
			// from fsInitControl after the grid cells are bound to FDNo.
			fsFdSet(2, 1, 2, 999, 30, 0, 0, 0, 0);
			fsFeSet( 1, 7, 1, 1, 2, 0, 30);
			fsFeSet( 2, 7, 2, 2, 0, 0, 5);
		}
		public override void fsInitControl()
		{
			((Form)FORM.Tag).Enabled=false;
			((sap100)FORM).lTitle.Text="項目選択";
			// Binds 30 grid rows. FDNo[1, i] and FDNo[2, i] are the two text cells of row i, and
			// the hand cursor marks them as clickable.
			for(int i=1;i<=30;i++) 
			{
				FDNo[1, i]=((sap100)FORM).textBox[1, i];
				FDNo[2, i]=((sap100)FORM).textBox[2, i];
				FDNo[1, i].Cursor = Cursors.Hand;
				FDNo[2, i].Cursor = Cursors.Hand;
			}
			fButton[1]=((sap100)FORM).button1;
			fButton[2]=((sap100)FORM).button2;
			fIrMax=0;
			fScrollV=((sap100)FORM).vScrollBar1;
			mDelSw=false;
			EntrySw=false;
			fsSInit();
			HeadTbl.FileName(4, false);
			BodyTbl.FileName(4, false);
			//ボタン初期化
			btnImageList.ImageSize=new System.Drawing.Size(8,8);
			btnImageList.TransparentColor=Color.Magenta;
			// Added in this order so that image index 0, 1 and 2 line up with the three states
			// fsButtonDown reads.
			btnImageList.Images.Add(Common.GetArrowBitmap(-1));
			btnImageList.Images.Add(Common.GetArrowBitmap(0));
			btnImageList.Images.Add(Common.GetArrowBitmap(1));
			// Both header buttons start at state 0, showing the first image to the right of their
			// text.
			for(int i = 1;i <= 2;i++) 
			{
				fButton[i].ImageList=btnImageList;
				fButton[i].ImageIndex=0;
				fButton[i].ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
				fButton[i].TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			}
		}
		public override void fsIrDown()
		{
		}
		public override bool fsEntryNext()
		{
			return true;
		}
		public override void fsItemMove()
		{
		}
		public override void fsMouseClick()
		{
			// G1 + Wg - 1 is the record index under grid row Wg. Example: G1=1 and Wg=9 gives 9,
			// which is past the 8 loaded items, so the click is ignored.
			if (BodyTbl.fDataMax < G1 + Wg - 1)return;
			for(int i = 1;i <= 2;i++) 
			{
				// Highlights both cells of the clicked row, and their container panels, before
				// control passes back.
				FDNo[i, Wg].BackColor=System.Drawing.Color.Aqua;
				FDNo[i, Wg].Parent.BackColor=System.Drawing.Color.Aqua;
			}
			// 返すのは項目番号（表の 1 項目目）。並べ替えやスクロールの後は行位置 Wg と一致しない。
			BodyTbl.Restore(G1 + Wg - 1);
			((sapBase)FORM.Tag).fRetCd=Common.NFmt(BodyTbl.IGetInt(1), 2,0,0,0);
			((sapBase)FORM.Tag).fRetNm=FDNo[2, Wg].Text;
			// DoEvents lets the highlight paint, and the 100 ms sleep keeps it visible before the
			// caller takes over.
			System.Windows.Forms.Application.DoEvents();
			System.Threading.Thread.Sleep(100);
			// Marks this screen as finished. Message 37 then goes to the caller's Entry, and the
			// position that fsExecute returns replaces the caller's fPoint.
			bEndSw=true;
			((sapBase)FORM.Tag).Entry.Msg=37;
			((sapBase)FORM.Tag).Entry.fPoint=((sapBase)FORM.Tag).Entry.fsExecute(((sapBase)FORM.Tag).Entry.fPoint, this);
		}
		public override void fsFinalCheck()
		{
		}
		public override void fsPromptSet()
		{
			// Clears both delete flags and all function keys, leaving only F9 for cancel, and
			// shows the selection prompt.
			ADelFlg=false;
			DDelFlg=false;
			fsButtonAllClr();
			fsButtonSet(9, "F9:取消");
			((sapForm)FORM).l990.Text="選択して下さい。";
		}
        public override void fsLastPrev()
        {
        }
        public override void fsReturnDsp()
        {
            // Resets C, the index that fsLogicCheck uses into CKNo, to the start.
            C = 0;
        }
        #region 明細削除
        /// <summary>
        /// Reports success without removing anything, because the list is fixed and has no stored
        /// rows.
        /// </summary>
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
			// Only re-runs fsFieldInit, which is empty in this class.
			fsFieldInit();
		}
		#endregion
		/// <summary>
		/// Writes nothing. The selection is returned through fsMouseClick instead.
		/// </summary>
		public override bool fsUpdate()
		{
			return true;
		}
		#region テーブルクリア
		//各テーブルをクリアする
		public override void fsTblClr1()
		{
			// グリッドにデータをセット
			GMax=Gmx;
			// ＤＢ読込みチェック
			Ckmd = false;
		}

		public override void fsTblClr2()
		{
			// Both tables are emptied before the fixed items are added, so repeated calls never
			// duplicate rows.
			BodyTbl.Clear();
			HeadTbl.Clear();
			HeadTbl.New();
			HeadTbl.LSet("");
			//項目クリア
			for(int i = 1;i <= FDMax;i++) 
			{
				// A Gst of 0 clears every field index. Otherwise only the fields outside the grid
				// columns Gst to Ged are cleared.
				if (Gst==0 || i < Gst || i > Ged)
				{
					FDNo[i, 0].Text="";
				}
			}
			//グリッドクリア
			for(int i = Gst;i <= Ged;i++) 
			{
				for(int j = 1;j <= Ge;j++) 
				{
					FDNo[i, j].Text="";
					if (i==Gst)
					{
						// Column Gst of each grid row gets that row's number, for example NFmt(3,
						// 5) for row 3. The other grid columns are left blank.
						FDNo[i, j].Text=Common.NFmt(j, 5);
					}
				}
			}
			// 個人
			BodyTbl.LAdd("  1,氏名");
			// Each line is "number,label". Field 1 is the item number that fsMouseClick returns,
			// and field 2 is the label that fsDetailDsp shows.
			BodyTbl.LAdd("  2,連名");
			BodyTbl.LAdd("  3,尊称");
			BodyTbl.LAdd("  4,郵便番号");
			BodyTbl.LAdd("  5,住所１");
			BodyTbl.LAdd("  6,住所２");
			BodyTbl.LAdd("  7,電話番号");
			BodyTbl.LAdd("  8,携帯番号");
			// GMax becomes 8, the loaded row count. Gmx keeps this value so fsTblClr1 can restore
			// GMax later.
			GMax=BodyTbl.fDataMax;
			Gmx=GMax;
			// 項目と表題のクリア
			fsFieldInit();
		}
		public override void fsTblClr3()
		{
		}
		#endregion
		#region 項目削除
		// 項目を削除
		public override void fsTypeChange(int gindex)
		{
		}
		#endregion
		#region ロジックチェック
		public override void fsLogicCheck()
		{
            // Every case only runs fsCheck0. An unlisted CKNo value returns early and leaves R
            // untouched, while a listed value falls through to R = 0.
            switch (CKNo[C])
            {
                default:
                    fsCheck0();
                    return;
                case 1:// －－－－－ FDNo＝1 -----
                    fsCheck0();
                    break;
                case 2:// －－－－－ FDNo＝2 -----
                    fsCheck0();
                    break;
                case 3:// －－－－－ FDNo＝3 -----
                    fsCheck0();
                    break;
                case 4:// －－－－－ FDNo＝4 -----
                    fsCheck0();
                    break;
                case 5:// －－－－－ FDNo＝5 -----
                    fsCheck0();
                    break;
                case 6:// －－－－－ FDNo＝6 -----
                    fsCheck0();
                    break;
                case 7:// －－－－－ FDNo＝7 -----
                    fsCheck0();
                    break;
                case 8:// －－－－－ FDNo＝8 -----
                    fsCheck0();
                    break;
                case 9:// －－－－－ FDNo＝9 -----
                    fsCheck0();
                    break;
                case 10:// －－－－－ FDNo＝10 ----
                    fsCheck0();
                    break;
                case 11:// －－－－－ FDNo＝11 ----
                    fsCheck0();
                    break;
                case 12:// －－－－－ FDNo＝12 ----
                    fsCheck0();
                    break;
                case 13:// －－－－－ FDNo＝13 ----
                    fsCheck0();
                    break;
                case 14:// －－－－－ FDNo＝14 ----
                    fsCheck0();
                    break;
                case 15:// －－－－－ FDNo＝15 ----
                    fsCheck0();
                    break;
                case 16:// －－－－－ FDNo＝16 ----
                    fsCheck0();
                    break;
                case 17:// －－－－－ FDNo＝17 ----
                    fsCheck0();
                    break;
                case 18:// －－－－－ FDNo＝18 ----
                    fsCheck0();
                    break;
                case 19:// －－－－－ FDNo＝19 ----
                    fsCheck0();
                    break;
                case 20:// －－－－－ FDNo＝20 ----
                    fsCheck0();
                    break;
            }
            R = 0;
		}
		#endregion
		#region 項目セット
		// 各テーブルから項目にセットする
		public override void fsFieldDsp()
		{
			int D;
			// Maps record index a to grid row a - G1 + 1. Example: with G1=3, record 3 fills row
			// 1. Rows past fDataMax keep only their number.
			for(int a = G1;a <= G2;a++) 
			{
				for (int D2 = Gst; D2 <= Ged; D2++)
				{
					FDNo[D2, a - G1 + 1].Text="";
				}
				D=a - G1 + 1;
				// Column Gst shows the position a, not the item number. This is why fsMouseClick
				// reads field 1 from the table.
				FDNo[Gst, D].Text=Common.NFmt(a, 3,0,0,0);
				if (BodyTbl.fDataMax >= a)
				{
					BodyTbl.Restore(a);
					fsDetailDsp(a, D);
				}
			}
			// Called with null so the option hook runs after each repaint. It is empty here.
			fsOptionClick(null);
		}
		public void fsDetailDsp(int i, int j)
		{
			// fsFieldDsp has already restored record i, so IGet reads that record's label.
			FDNo[2, j].Text=BodyTbl.IGet(2);
		}
		#endregion
		#region メッセージ表示
		public override void fsMsgDsp()
		{
			// Only number 29 has text. Every other number clears the message line l999.
			switch(MsgNo)
			{
				case 1:
					Msgx="";
					break;
				case 2:
					Msgx="";
					break;
				case 3:
					Msgx="";
					break;
				case 4:
					Msgx="";
					break;
				case 5:
					Msgx="";
					break;
				case 6:
					Msgx="";
					break;
				case 7:
					Msgx="";
					break;
				case 8:
					Msgx="";
					break;
				case 9:
					Msgx="";
					break;
				case 10:
					Msgx="";
					break;
				case 11:
					Msgx="";
					break;
				case 12:
					Msgx="";
					break;
				case 13:
					Msgx="";
					break;
				case 14:
					Msgx="";
					break;
				case 15:
					Msgx="";
					break;
				case 16:
					Msgx="";
					break;
				case 17:
					Msgx="";
					break;
				case 18:
					Msgx="";
					break;
				case 19:
					Msgx="";
					break;
				case 20:
					Msgx="";
					break;
				case 21:
					Msgx="";
					break;
				case 22:
					Msgx="";
					break;
				case 23:
					Msgx="";
					break;
				case 24:
					Msgx="";
					break;
				case 25:
					Msgx="";
					break;
				case 26:
					Msgx="";
					break;
				case 27:
					Msgx="";
					break;
				case 28:
					Msgx="";
					break;
				case 29:
					Msgx="異　常：データベースへの更新時にエラーになりました。";
					break;
				default:
					Msgx="";
					break;
			}
			((sapForm)FORM).l999.Text = Msgx;
		}
		#endregion
		#region 終了処理
		/// <summary>
		/// Undoes the Enabled = false set in fsInitControl and brings the caller back to the front.
		/// </summary>
		public override void fsFinal()
		{
            ((Form)FORM.Tag).Visible = true;
            ((Form)FORM.Tag).Enabled = true;
			((Form)FORM.Tag).Activate();
		}
		#endregion
    }
}
