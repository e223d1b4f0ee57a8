/*
 * Lets the user assign columns of a loaded table to numbered fields and hands the resulting
 * mapping back to the calling form. fsTblClr2 fills a ListView with one column per field of
 * BodyTbl and one row per record. HeadTbl holds a single row whose field n stores the 1-based
 * column chosen for field n. Clicking the list opens a sap100 picker, and fsEntrySelect then
 * writes the picked name into the column header and updates HeadTbl. fsUpdateCheck validates every
 * record against fields 1 to 6 of that mapping, fsUpdate returns HeadTbl's row through the
 * caller's fRetCd, and the caller stays disabled from fsInitControl until fsFinal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalvaNix
{
    public class sacD130 : sacDialog
    {

        // ****************************************************************
        //		登録画面部品 入力許可／禁止の処理
        // ****************************************************************
        public override void fsNoEntry(int no)
        {
        }

        // ****************************************************************
        //		ボタンを押した時の処理
        // ****************************************************************
        public override int fsButtonDown(object sender)
        {
            // Returns the fixed value 22 whatever the sender is; no button is handled individually
            // in this dialog.
            return 22;
        }
        // ****************************************************************
        //		入力部品が選択された時の処理
        // ****************************************************************
        public override int fsEntrySelect(object sender)
        {
            // Column (1-based) the picked field was mapped to before this selection; 0 means it
            // had none, so the header clear below is skipped.
            int lvColumn_tmp = HeadTbl.IGetInt((int)Common.CVal(FORM.fRetCd));

            if(lvColumn_tmp-1>=0)
            {
                // Clears the old column's header so that a field's name appears over one column
                // only.
                LVList.Columns[(lvColumn_tmp - 1)].Text = "";
            }

            // lvColumn is 0-based here; the header takes the name the picker left in FORM.fRetNm.
            LVList.Columns[lvColumn].Text = FORM.fRetNm;

            // Stored 1-based and two digits wide: choosing the fifth column (lvColumn 4) for field
            // 2 stores "05" as field 2.
            HeadTbl.ISet((int)Common.CVal(FORM.fRetCd), Common.NFmt(lvColumn + 1, 2));

            // Keeps one field per column: any other field already mapped to the same column is
            // reset to "0". In the example, a field 3 that held 5 becomes unmapped while field 2
            // keeps 5, and its old header text is overwritten by the new name.
            for (int i = 1; i <= HeadTbl.GetRow(); i++)
            {
                if( ( i != (int)Common.CVal(FORM.fRetCd) ) && (HeadTbl.IGetInt(i) == (lvColumn+1) ) )
                {
                    HeadTbl.ISet(i, "0");
                }
            }

            // Always 0 once the mapping has been updated.
            return 0;
        } // end of function

        // ****************************************************************
        //		オプションボタンをクリックした時の処理
        // ****************************************************************
        public override void fsOptionClick(object sender)
        {
        } // end of function

        // ****************************************************************
        //		コンボボックスがクリックされた時の処理
        // ****************************************************************
        public override void fsComboClick(object sender)
        {
        } // end of function

        /// <summary>
        /// Opens the sap100 picker with this form in its Tag; fsEntrySelect later reads the choice
        /// from FORM.fRetCd and FORM.fRetNm.
        /// </summary>
        public override void fsLVClick(object sender)
        {
            Form child = new sap100();

            // Both values are blanked before the picker opens so that a value left from an earlier
            // pick is not taken as a new one.
            FORM.fRetCd = "";
            FORM.fRetNm = "";
            child.Tag = FORM;
            // Show does not block, so this method returns while the picker is still open.
            child.Show();

        } // end of function

        //  =====================================================
        //      フィールド情報セット
        //  =====================================================
        public void fsFieldInit()
        {
        }// end of function

        //  =====================================================
        //      *Sinit()
        //  =====================================================
        public void fsSInit()
        {
            // 入力部品の並びは登録画面部品の登録によります

            // *** 項　　目 No ***
            fsFdSet(1, 0, 0, 0, 0, 0, 0, 0, 0);
            // *** 入力１ No ***
            fsFeSet(1, 1, 1, 1, 0, 0, 10);

        }
        // /// <summary>
        // /// フォーム初期化
        // /// </summary>
        public override void fsInitControl()
        {
            ((Form)FORM.Tag).Enabled = false;
            // The calling form, held in FORM.Tag, has just been disabled and stays so until
            // fsFinal enables it again.
            FORM.Text = "CSV項目設定";

            //　色つき部品名の設定
            FDNo[1, GYOMAX] = ((sapD130)FORM).Text1;

            // fbButton slots 9 and 12 are bound to Cancel and OK; sacDLogon uses the same slots.
            fbButton[9] = ((sapD130)FORM).buttonCANCEL;
            fbButton[12] = ((sapD130)FORM).buttonOK;
            // LVList is the grid shared by fsTblClr2, fsEntrySelect and fsUpdateCheck.
            LVList = ((sapD130)FORM).listView1;


            mDelSw = true;
            // *** *Sinit() ***
            fsSInit();
            bUpdate = false;

            HeadTbl.FileName(4, false);
            BodyTbl.FileName(4, false);

        }

        // ****************************************************************
        //		概要	：	項目ボタンがクリックされた		<Virtual>
        //		戻り値	：	True : ＯＫ			false : ＮＧ
        // ****************************************************************
        public override bool fsMenuPopup()
        {
            // Returns false once G is beyond BodyTbl.fDataMax, the number of records that
            // fsTblClr2 loops over.
            if (G > BodyTbl.fDataMax) return false;

            return true;
        }
        // 戻り値：True ： 画面を閉じる
        //        （False：画面を開いたままにする）
        // 
        public override bool fsEntryNext()
        {
            return true;
        }
        // End Function

        // ****************************************************************
        //		概要	：	項目移動画面 Virtual
        // ****************************************************************
        public override void fsItemMove()
        {
        }
        // ****************************************************************
        //		概要	：	マウスのクリック処理		<Virtual>
        // ****************************************************************
        public override void fsMouseClick()
        {
        }
        // ****************************************************************
        //		概要	：	最終チェック
        //		備考	：	呼び出し画面でオーバライド
        // ****************************************************************
        public override void fsFinalCheck()
        {
            return;
        }
        // ****************************************************************
        //		概要	：	左下のガイダンス
        // ****************************************************************
        public override void fsPromptSet()
        {
        }
        // End Function
        // ****************************************************************
        //		概要	：	前データ処理			<Virtual>
        // ****************************************************************
        public override void fsLastPrev()
        {
        }
        // End Function

        // ****************************************************************
        //		概要	：	リターン時のリセット			<Virtual>
        //		引 数	：	なし			
        // ****************************************************************
        public override void fsReturnDsp()
        {
            C = 0;
        }

        /// <summary>
        /// Returns false after a message box when the name field is unmapped or any record breaks a
        /// length or format rule, and true otherwise.
        /// </summary>
        public override bool fsUpdateCheck()
        {
            // Field 1 (name) is mandatory; an unmapped name stops the check before any record is
            // read.
            if(HeadTbl.IGetInt(1)==0)
            {
                // FORM is the owner, so the box is shown over this dialog.
                MessageBox.Show(FORM, "氏名が選択されていません。\n必須です。いずれかを選択して下さい。", "選択項目チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // 一度クリア
            for (int i = 1 ; i <= BodyTbl.fDataMax ; i++ )
            {
                // Every cell is reset to white first so that yellow marks from an earlier failed
                // check do not remain on rows that now pass.
                BodyTbl.Restore(i);
                for(int j = 1 ; j <= BodyTbl.GetRow() ; j++ )
                {
                    // ListView items and subitems are 0-based while records and fields are
                    // 1-based, hence the -1 offsets.
                    LVList.Items[i-1].SubItems[j-1].BackColor = System.Drawing.Color.White;
                }
            }

            // チェック
            string ChkMsg1 = "";
            // Each ChkMsg takes only the first message for its field, while every offending cell
            // is still marked yellow, so the final box names each problem once.
            string ChkMsg2 = "";
            string ChkMsg3 = "";
            string ChkMsg4 = "";
            string ChkMsg5 = "";
            string ChkMsg6 = "";

            // Second pass over the same records, made after all colours were reset.
            for (int i = 1; i <= BodyTbl.fDataMax; i++)
            {
                // Restore(i) makes record i current for IGet; HeadTbl.IGetInt(n) turns field n
                // into the record column it was mapped to.
                BodyTbl.Restore(i);

                // 項目１：氏名
                if (Common.Len(Common.FullStr(BodyTbl.IGet(HeadTbl.IGetInt(1)))) > 40)
                {
                    if (ChkMsg1 == "") ChkMsg1 = "氏名の桁数が大き過ぎるものがあって処理できません。";
                    // The stored 1-based column becomes a subitem index: a name mapped to "03"
                    // colours SubItems[2].
                    LVList.Items[i-1].SubItems[HeadTbl.IGetInt(1)-1].BackColor = System.Drawing.Color.Yellow;
                }
                // A name that is empty after FullStr also fails; if an overlong name already set
                // ChkMsg1, that first message is kept.
                if (Common.Len(Common.FullStr(BodyTbl.IGet(HeadTbl.IGetInt(1)))) < 1)
                {
                    if (ChkMsg1 == "") ChkMsg1 = "氏名がセットされていないものがあって処理できません。";
                    LVList.Items[i-1].SubItems[HeadTbl.IGetInt(1)-1].BackColor = System.Drawing.Color.Yellow;
                }

                // 項目２：連名
                if (Common.Len(Common.FullStr(BodyTbl.IGet(HeadTbl.IGetInt(2)))) > 40)
                {
                    // Unlike the name, the joint name may be empty; only the 40 limit applies.
                    if (ChkMsg2 == "") ChkMsg2 = "連名の桁数が大き過ぎるものがあって処理できません。";
                    LVList.Items[i-1].SubItems[HeadTbl.IGetInt(2)-1].BackColor = System.Drawing.Color.Yellow;
                }

                // 項目３：尊称
                if (Common.Len(Common.FullStr(BodyTbl.IGet(HeadTbl.IGetInt(3)))) > 10)
                {
                    // The honorific limit is 10, against 40 for names and 50 for addresses.
                    if (ChkMsg3 == "") ChkMsg3 = "尊称の桁数が大き過ぎるものがあって処理できません。";
                    LVList.Items[i-1].SubItems[HeadTbl.IGetInt(3)-1].BackColor = System.Drawing.Color.Yellow;
                }

                // 項目４：郵便番号
                string ZIP = BodyTbl.IGet(HeadTbl.IGetInt(4));
                // Since && binds tighter than ||, a postal code fails when its Common.Len is not
                // 0, 7 or 8, or when Common.Len differs from ZIP.Length; an empty code passes.
                if (Common.Len(ZIP) != 0 && Common.Len(ZIP) != 7 && Common.Len(ZIP) != 8 || Common.Len(ZIP)!=ZIP.Length )
                {
                    if (ChkMsg4 == "") ChkMsg4 = "郵便番号は半角7桁か8桁でなければなりません。";
                    LVList.Items[i-1].SubItems[HeadTbl.IGetInt(4)-1].BackColor = System.Drawing.Color.Yellow;
                }
                // An 8-long code must also contain a hyphen: "123-4567" passes this test and
                // "12345678" is marked. Both postal tests share ChkMsg4.
                if (Common.Len(ZIP) == 8 && Common.Pos(ZIP, "-",1) == 0)
                {
                    if (ChkMsg4 == "") ChkMsg4 = "郵便番号は半角7桁か8桁でなければなりません。";
                    LVList.Items[i-1].SubItems[HeadTbl.IGetInt(4)-1].BackColor = System.Drawing.Color.Yellow;
                }

                // 項目５：住所１
                if (Common.Len(Common.FullStr(BodyTbl.IGet(HeadTbl.IGetInt(5)))) > 50)
                {
                    // Both address fields use the 50 limit but keep separate messages.
                    if (ChkMsg5 == "") ChkMsg5 = "住所１の桁数が大き過ぎるものがあって処理できません。";
                    LVList.Items[i-1].SubItems[HeadTbl.IGetInt(5)-1].BackColor = System.Drawing.Color.Yellow;
                }


                // 項目６：住所２
                if (Common.Len(Common.FullStr(BodyTbl.IGet(HeadTbl.IGetInt(6)))) > 50)
                {
                    if (ChkMsg6 == "") ChkMsg6 = "住所２の桁数が大き過ぎるものがあって処理できません。";
                    LVList.Items[i-1].SubItems[HeadTbl.IGetInt(6)-1].BackColor = System.Drawing.Color.Yellow;
                }
            }

            // メッセージ表示
            string msg = "";
            // Messages join in field order 1 to 6, each after a CRLF, so the box text begins with
            // a line break.
            if (ChkMsg1 != "") msg += "\r\n" + ChkMsg1;
            if (ChkMsg2 != "") msg += "\r\n" + ChkMsg2;
            if (ChkMsg3 != "") msg += "\r\n" + ChkMsg3;
            if (ChkMsg4 != "") msg += "\r\n" + ChkMsg4;
            if (ChkMsg5 != "") msg += "\r\n" + ChkMsg5;
            if (ChkMsg6 != "") msg += "\r\n" + ChkMsg6;

            // Any collected message fails the whole check, even if only one record was at fault.
            if (msg != "")
            {
                MessageBox.Show(FORM, msg , "選択項目チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;

        }

        // ****************************************************************
        //		概要	：	入力確定
        //		引 数	：	なし
        //		戻り値	：	True
        //		備考	：	update  時だけ呼び出される
        // ****************************************************************
        public override bool fsUpdate()
        {
            ((sapBase)FORM.Tag).fRetCd = HeadTbl.LGet();
            // The caller (FORM.Tag) has just received HeadTbl's whole row as one string from LGet.
            FORM.Close();

            // canCell時は、通さない
            bEndSw = true;

            return true;
        }
        // end of fsUpdate

        // ***********************************************************
        //	行数とチェックモードの初期化
        // ***********************************************************
        public override void fsTblClr1()
        {
            GMax = Gmx;
            Ckmd = false;
        }

        // ***********************************************************
        //	一覧データの読込と表示
        // ***********************************************************
        public override void fsTblClr2()
        {

            // The records come from the sapD130 form's fList and replace BodyTbl; they are not
            // read in this method.
            BodyTbl = ((sapD130)FORM).fList;
            HeadTbl.Clear();
            HeadTbl.New();
            // Nine commas give ten empty fields, so every field index starts out with no column
            // assigned.
            HeadTbl.LSet(",,,,,,,,,");

             
            LVList.Items.Clear();
            // Items.Clear removes only rows; LVList.Clear also drops the columns, which are
            // rebuilt below.
            LVList.Clear();

            int i;
            // One 100-pixel column per field of a record; GetRow is used as the field count here
            // and in fsUpdateCheck.
            for (i = 1; i <= BodyTbl.GetRow(); i++)
            {
                LVList.Columns.Add("", 100, HorizontalAlignment.Left);
            }

            string[] items = new string[BodyTbl.GetRow()];
            // fDataMax is the record count; Restore(j) makes record j current before its fields
            // are copied.
            for (int j = 1; j <= BodyTbl.fDataMax; j++)
            {
                BodyTbl.Restore(j);
                for (i = 1; i <= BodyTbl.GetRow(); i++)
                {
                    // IGet is 1-based while the array is 0-based.
                    items[i - 1] = BodyTbl.IGet(i);
                }
                ListViewItem item = new ListViewItem(items);
                // Needed so that the per-cell BackColor set in fsUpdateCheck is shown; with it
                // true the item's own style applies to every subitem.
                item.UseItemStyleForSubItems = false;
                ListViewItem[] items1 = { item };
                LVList.Items.AddRange(items1);
            }
            fsFieldInit();
        }

        public override void fsTblClr3()
        {
        }


        // ****************************************************************
        //		概要	：	取引ﾀｲﾌﾟ変更時の設定			<Virtual>
        // ****************************************************************
        public override void fsTypeChange(int gindex) // gindex  index of kmtctBox
        {
        }

        // ****************************************************************
        //		概要	：	Insert ボタンｸﾘｯｸ
        // ****************************************************************
        public override void fsInsert(Object obj)
        {
        }
        // End Function
        // ****************************************************************
        //		概要	：	Ｆ削除ボタンｸﾘｯｸ			<<Virtual>>
        // ****************************************************************
        public override void fsDelete(Object obj)
        {
        }
        // End Function

        // ****************************************************************
        //		概要	：	入力ﾁｪｯｸ
        // ****************************************************************
        public override void fsLogicCheck()
        {
            // Every CKNo value runs fsCheck0; values 1 to 20 then set R to 0, while any other
            // value returns from the default branch before R is set.
            switch (CKNo[C])
            {
                case 1: fsCheck0(); break;
                case 2: fsCheck0(); break;
                case 3: fsCheck0(); break;
                case 4: fsCheck0(); break;
                case 5: fsCheck0(); break;
                case 6: fsCheck0(); break;
                case 7: fsCheck0(); break;
                case 8: fsCheck0(); break;
                case 9: fsCheck0(); break;
                case 10: fsCheck0(); break;
                case 11: fsCheck0(); break;
                case 12: fsCheck0(); break;
                case 13: fsCheck0(); break;
                case 14: fsCheck0(); break;
                case 15: fsCheck0(); break;
                case 16: fsCheck0(); break;
                case 17: fsCheck0(); break;
                case 18: fsCheck0(); break;
                case 19: fsCheck0(); break;
                case 20: fsCheck0(); break;
                default: fsCheck0(); return;
            }
            R = 0; // Ａ：ｵｰｹｰ Ｂ;ｷｬﾝｾﾙ Ｃ ﾘﾀｰﾝ Ｄ：動かしたくない
        }
        // ****************************************************************
        //		概要	：	入力部品への表示		<Virtual>
        // ****************************************************************
        public override void fsFieldDsp()
        {
        }
        public void fsDetailDsp(int i, int j)
        {
        }
        // ****************************************************************
        //		概要	：	メッセージ表示	
        //		戻り値	：	なし
        // ****************************************************************
        public override void fsMsgDsp()
        {
            // Each case, and the default, sets Msgx to an empty string before fsMessageShow is
            // called under the title "警告確認".
            switch (MsgNo)
            {
                case 1:

                    Msgx = "";
                    break;
                case 2:

                    Msgx = "";
                    break;
                case 3:

                    Msgx = "";
                    break;
                case 4:

                    Msgx = "";
                    break;
                case 5:

                    Msgx = "";
                    break;
                case 6:

                    Msgx = "";
                    break;
                case 7:

                    Msgx = "";
                    break;
                case 8:

                    Msgx = "";
                    break;
                case 9:

                    Msgx = "";
                    break;
                case 10:

                    Msgx = "";
                    break;
                case 11:

                    Msgx = "";
                    break;
                case 12:

                    Msgx = "";
                    break;
                case 13:

                    Msgx = "";
                    break;
                case 14:

                    Msgx = "";
                    break;
                case 15:

                    Msgx = "";
                    break;
                case 16:

                    Msgx = "";
                    break;
                case 17:

                    Msgx = "";
                    break;
                case 18:

                    Msgx = "";
                    break;
                case 19:

                    Msgx = "";
                    break;
                case 20:

                    Msgx = "";
                    break;
                case 21:

                    Msgx = "";
                    break;
                case 22:

                    Msgx = "";
                    break;
                case 23:

                    Msgx = "";
                    break;
                case 24:

                    Msgx = "";
                    break;
                case 25:

                    Msgx = "";
                    break;
                case 26:

                    Msgx = "";
                    break;
                case 27:

                    Msgx = "";
                    break;
                case 28:

                    Msgx = "";
                    break;
                case 29:

                    Msgx = "";
                    break;
                default:

                    Msgx = "";
                    break;
            }

            fsMessageShow("警告確認", Msgx);

        }
        // ****************************************************************
        //		概要	：	後処理			<Virtual>
        // ****************************************************************
        public override void fsFinal()
        {
            ((Form)FORM.Tag).Visible = true;
            ((Form)FORM.Tag).Enabled = true;
            ((Form)FORM.Tag).Activate();
        }
        //End Function

    }
}
