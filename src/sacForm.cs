/*
 * Base class for keyboard-driven entry screens. It attaches handlers to the controls on the form
 * and turns each key, click, scroll and selection into a number in the inherited Msg field. It
 * then passes that number to fsExecute along with the resume point kept in fPoint. fsExecute is a
 * state machine over ExecStep that walks a field cursor C through the input boxes in FDNo and a
 * row cursor G through the repeated detail rows counted by BodyTbl. It validates each entry, calls
 * the virtual hooks a screen overrides, and returns the point where the next event must resume.
 * All of this state sits in public fields shared by the steps, the hooks and the scroll, blink and
 * cursor helpers, and fsFdSet, fsFeSet and the FDNo boxes must be set up before fsExecute first
 * runs with point 0, which clears the screen and attaches the events once.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;


namespace CalvaNix
{
    /// <summary>
    /// sacFormクラス
    /// <para>機能概要</para>
    /// <para>機能説明　画面チェック</para>
    /// </summary>
    /// <remarks></remarks>
    public class sacForm : sacBase
    {
        #region    "Windows API宣言"


        /// <summary>
        /// Sequential layout keeps the three fields in declared order, so an instance can be
        /// marshalled as a native notification header: source window handle, control id and
        /// notification code.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class NMHDR
        {
            public IntPtr hwndFrom;
            public uint idFrom;
            public uint code;
        }

        #endregion

        /// <summary>
        /// 情報処理の処理段階
        /// </summary>
        private enum ExecStep
        {
            /// <summary>
            /// Each value is one case of the loop inside fsExecute; a case does its work, stores
            /// the next value in step and loops, so the order here has no effect on behaviour, only
            /// the assignments do.
            /// </summary>
            AllClear,           //画面クリア
            ResetCursor,        //項目位置クリア
            ResetPage,          //表示位置初期化
            NextItem,           //次の入力項目
            CheckRange,         //入力範囲判定
            PreEntry,           //表示前処理（リピート付き移動）
            ShowItem,           //表示前処理（構造移動）
            ItemMove,           //項目移動処理
            ItemCheck,          //入力内容チェック
            InputCheck,         //入力後判定
            LogicCheck,         //入力後処理
            ButtonMove,         //移動ボタン判定
            NoError,            //入力エラーなし
            PrevItem,           //前の入力項目
            PrevCheck,          //前項目移動判定
            EnterKey,           //確定・終了キー
            MouseClick,         //マウスクリック
            TreeSelect,         //ツリービュー選択
            CounterUp,          //項目カウンタアップ
            AreaEnd,            //入力エリア終了
            NormalEnd,          //通常終了
            Prompt,             //プロンプト表示
            WaitEntry,          //入力待ち
            InputMode,          //入力モード
            NumberEntry,        //番号直接入力
            ShiftTab,           //SHIFT+TAB
            EndConfirm,         //終了確認
            MouseReset,         //マウスクリック前処理
            Update,             //更新
            AllDelete,          //全行削除
            AllDeleteAnswer,    //全行削除の判断
            LineDelete,         //行削除
            LineNoEntry,        //削除行番号入力
            LineDeleteConfirm,  //行削除確認
            LineDeleteAnswer,   //行削除の判断
            PageUp,             //上ボタン
            PageDown,           //下ボタン
            LineUp,             //一行上
            LineDown,           //一行下
            RepeatButton,       //リピート部移動ボタン
            FrameResize,        //表示行数変更
            WindowClose         //終了処理
        }

        /// <summary>
        /// BodyTbl.fDataMax is the count of detail rows and bounds every row number used by the
        /// steps, the scroll bars and the delete path; Restore positions the table on a row and
        /// Clear and Delete remove rows.
        /// </summary>
        public sacStrLst HeadTbl = new sacStrLst(); //ヘッダー部テーブル
        public sacStrLst BodyTbl = new sacStrLst(); //ボディー部テーブル

        /// <summary>
        /// Per-field specification indexed by field number, written by fsFeSet; with 101 slots the
        /// field numbers 1 to 100 fit, and Typ drives the branching in the state machine (0 is
        /// parsed as a number, 3 gets date checks and a calendar, 2 gets IME on, and 7, 8 and 9 are
        /// passed over when moving forward).
        /// </summary>
        public int[] Typ = new int[101]; //タイプ
        public int[] CKNo = new int[101]; //チェック番号
        /// <summary>
        /// Column R holds the message shown when fsLogicCheck leaves R set to 1, 2 or 3; fsFeSet
        /// fills columns 1 to 3 and a 0 there means the error sends the cursor back without a
        /// message.
        /// </summary>
        public int[,] ERNo = new int[101,4]; //メッセージ番号
        /// <summary>
        /// MLen is both the limit checked in ItemCheck and the MaxLength that fsFieldReset puts on
        /// the box.
        /// </summary>
        public int[] MLen = new int[101]; //最大桁数		

        /// <summary>
        /// When false, a Typ 7 field ends input instead of being passed over, and a direct row
        /// number in NumberEntry closes the window after fsMouseClick instead of waiting.
        /// </summary>
        public bool EntrySw = true; //入力の有無

        /// <summary>
        /// Receives focus in place of the real box when FTyp is above 0 and the cursor is inside
        /// the repeat block.
        /// </summary>
        public TextBox FFDNo = new TextBox(); //入力項目(透明)
        /// <summary>
        /// Indexed [field, row]: row 0 holds fields outside the repeat block, rows 1 to Ge the
        /// on-screen slots of fields Gst to Ged; for sideways-scrolling fields the first index is
        /// the display column, not C.
        /// </summary>
        public TextBox[,] FDNo = new TextBox[101, 101]; //入力項目

        /// <summary>
        /// fsIrButtonSet enables or disables entries 1 to fIrMax, so fIrMax may not exceed 20.
        /// </summary>
        public Button[] fButton = new Button[21]; //コマンドボタン
        public RadioButton[] fOption = new RadioButton[11]; //オプションボタン

        public VScrollBar fScrollV = new VScrollBar(); //縦スクロールバー
        public HScrollBar fScrollH = new HScrollBar(); //横スクロールバー

        public TreeView tvList = new TreeView(); //生入力ユーザーリストツリー

        /// <summary>
        /// Filled only by tvMouseDown with the tree view's client coordinates of the last press.
        /// </summary>
        public int mDownX; //マウス位置(X座標)
        public int mDownY; //マウス位置(Y座標)
        /// <summary>
        /// Object_MouseDown raises a click only when the pressed box differs from this one, so
        /// pressing the same box twice in a row reaches fsExecute once.
        /// </summary>
        private object fMouseLeave; //最終マウス滞在ポジション
        /// <summary>
        /// Set while fsExecute runs; any event raised during a step, such as Activated after a
        /// message box, returns without doing anything.
        /// </summary>
        public bool bEventProcessing; //イベント処理中フラグ
        /// <summary>
        /// Guards fsTblAllClr so fsEventSet attaches handlers once; a second attach would make
        /// every handler run twice per event.
        /// </summary>
        bool bEventSet; //イベント設定済み（fsEventSet は一度だけ）

        public sacPrint Prt; //印刷

        /// <summary>
        /// Above 0, repeat fields take input through FFDNo; at 0 fsCursorSet, fsCursorReset and
        /// fsFieldReset touch the repeat boxes row by row.
        /// </summary>
        public int FTyp; //定型書式表示区分
        public int FDMax; //入力項目数
        /// <summary>
        /// Result left by fsLogicCheck: 0 means no error, 9 means jump to field Rc, any other value
        /// picks column R of ERNo for the message.
        /// </summary>
        public int R; //有効戻り値
        public int MsgNo; //メッセージ番号
        public int Rc; //返却値
        /// <summary>
        /// Row chosen for line delete; fsDtlBlink and fsDtlBlinkClr use DelNo - G1 + 1 as the
        /// screen slot, so both must see the same DelNo and G1.
        /// </summary>
        public int DelNo; //削除対象番号
        public int svMsg; //メッセージ退避
        public int fwIndex; //添字退避
        /// <summary>
        /// G is the current repeat row counted from 1, G1 to G2 the rows on screen and Wg = G - G1
        /// + 1 its slot; with G1 = 11 and Ge = 5, G2 is 15 and G = 13 sits in slot 3.
        /// </summary>
        public int G; //繰り返し項目位置
        /// <summary>
        /// Gst of 0 means the screen has no repeat block; every step tests Gst == 0 for that case
        /// before using Gst and Ged.
        /// </summary>
        public int Gst; //繰り返し先頭フィールド
        public int Ged; //繰り返し末尾フィールド
        /// <summary>
        /// GMax is the row limit the cursor moves within; several steps reset it from Gmx, and
        /// fsTblScroll caps G2 at it.
        /// </summary>
        public int GMax; //繰り返し回数(実測)
        public int Gmx; //繰り返し回数(最大)
        public int Ge; //繰り返し表示行数
        public int Gsa; //桁数変化(未使用)
        public int G1; //繰り返し先頭行数
        public int G2; //繰り返し末尾行数
        public int Wg; //繰り返し表示位置
        /// <summary>
        /// For sideways scrolling, fields Cst to Ced share Ce display columns, C1 to C2 are those
        /// shown and Wc = C - C1 + 1 clamped to 1..Ce; with Cst = 10, Ce = 4, C1 = 12 the window is
        /// 12 to 15 and C = 14 uses column 14 - 12 + 10 = 12 of FDNo.
        /// </summary>
        public int C; //項目カーソル
        /// <summary>
        /// Cst of 0 means no sideways scrolling; C1 and C2 are then 0 and the zCol mapping falls
        /// back to C.
        /// </summary>
        public int Cst; //先頭項目位置
        public int Ced; //末尾項目位置
        public int Ce; //表示項目数
        public int C1; //先頭表示項目位置
        public int C2; //末尾表示項目位置
        public int Wc; //項目表示位置
        public int lvLine; //リストビュー設定位置
        public int lvColumn;
        /// <summary>
        /// ItemMove sets Wrkn to -9999999999 and Wrkx to 60 '@' characters before reading a field,
        /// so an untouched pair means the field was empty; InputCheck and fsCheck0 test for these
        /// exact values.
        /// </summary>
        public decimal Wrkn; //入力値の数値
        public string Wrkx; //入力値の文字型
        /// <summary>
        /// Holds the date converted by Common.DCFmt with format 1 after ItemCheck accepts a Typ 3
        /// field.
        /// </summary>
        public string Wrkd; //入力値の日付値(YYYYMMDD)
        public string Msgx; //入力メッセージ格納域
        /// <summary>
        /// Row number typed into F990 in input mode, used by NumberEntry to jump to that row.
        /// </summary>
        public int EntryNo; //直接指定項目番号
        public int fIrNo; //入力項目番号
        public int fIrMax; //入力項目数
        /// <summary>
        /// Set to 2600 on entering ItemMove and to 6300 on point 6300; the paging and resize steps
        /// read it to decide whether to return to the item or to the wait for a command.
        /// </summary>
        public int fReturnNo; //移動前キー
        /// <summary>
        /// True during the pass that AreaEnd starts after fsFinalCheck: ShowItem then skips
        /// focusing and each field is checked in turn with Msg 12; any error sets it false and
        /// stops at that field.
        /// </summary>
        public bool Ckmd; //項目移動判定
        /// <summary>
        /// ADelFlg enables the F5 all-row delete and DDelFlg the F6 line delete; when false the key
        /// just ends at NormalEnd.
        /// </summary>
        public bool ADelFlg; //全行削除フラグ
        public bool DDelFlg; //部分削除フラグ
        /// <summary>
        /// Raised around the fsUpdate calls of both delete paths and lowered whether or not the
        /// save succeeds, so fsUpdate can tell a delete from an ordinary update.
        /// </summary>
        public bool fDelSw; //削除スイッチ
        public bool fInsSw; //挿入スイッチ
        /// <summary>
        /// When true, the end key first asks for confirmation with No as the default.
        /// </summary>
        public bool mDelSw; //途中終了スイッチ
        /// <summary>
        /// Cleared at point 0; a hook that sets it makes Update or MouseClick close the window.
        /// </summary>
        public bool bEndSw; //プログラム終了スイッチ
        /// <summary>
        /// Set just before the close caused by the end key or by confirming with no rows.
        /// </summary>
        public bool bEndSign; //終了フラグ

        public string Sql; //SELECT文
        public string fCalendar; //カレンダー値
        private DialogResult fResult;//フォーム状態
        /// <summary>
        /// At most one calendar is on the form: ShowItem and ItemMove dispose the previous one
        /// before another is created.
        /// </summary>
        public MonthCalendar monthCalendar; //カレンダー
        /// <summary>
        /// 明細更新時処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsSubExecute()//オーバーライド対応
        {
        }

        /// <summary>
        /// リストビュークリック時処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fslvClick()//オーバーライド対応
        {
        }

        /// <summary>
        /// 移動キークリック時処理(埋込み指示子)
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsIrDown()//オーバーライド対応
        {
        }

        /// <summary>
        /// 移動キークリック時処理(引数追加版)
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsIrDown(int n)//オーバーライド対応
        {
        }

        /// <summary>
        /// 選択時処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual int fsEntrySelect(object sender)//オーバーライド対応
        {
            // The value returned becomes Msg in ItemCheck; with 0, when Ckmd is false InputCheck
            // sends the cursor back to the same item through PreEntry.
            return 0;
        }

        /// <summary>
        /// オプションクリック時処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsOptionClick(object sender)
        {
        }

        /// <summary>
        /// チェックボタンクリック時処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsCheckClick(object sender)
        {
        }

        /// <summary>
        /// コンボクリック時処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsComboClick(object sender)
        {
        }

        /// <summary>
        /// 入力終了時処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual bool fsEntryNext()
        {
            // Called on Enter in ItemCheck; false keeps the cursor on the field by going to
            // ShowItem, true lets InputCheck run the logic check.
            return true;
        }

        /// <summary>
        /// 論理チェック処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsLogicCheck()//オーバーライド対応
        {
        }

        /// <summary>
        /// メッセージ表示処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsMsgDsp()//オーバーライド対応
        {
        }

        /// <summary>
        /// ボタン移動判定処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual int fsButtonDown(object sender) //オーバーライド対応
        {
            // ButtonMove and RepeatButton treat only 37 as a request to run fsEntrySelect; this
            // default of 22 sends them back to the item or the prompt.
            return 22;
        }

        /// <summary>
        /// 直接番号指定時処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsNoEntry(int No)
        {
        }

        /// <summary>
        /// 移動方法判定処理
        /// (項目移動後処理)
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsItemMove()
        {
        }

        /// <summary>
        /// ボタン表示処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsButtonSet()
        {
        }

        /// <summary>
        /// マウスクリック例外処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsMouseClick()
        {
        }

        /// <summary>
        /// 最終チェック時処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsFinalCheck()
        {
        }

        /// <summary>
        /// プロンプト処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsPromptSet()
        {
        }

        /// <summary>
        /// EOF時処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsLastPrev()
        {
        }

        /// <summary>
        /// 更新時処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual bool fsUpdate()//オーバーライド対応
        {
            // True means the data was saved; false makes every caller show message 29 and return
            // 6300, leaving the screen in input mode.
            return true;
        }

        /// <summary>
        /// 更新正常終了時処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsReturnDsp()
        {
        }

        /// <summary>
        /// 削除取消処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsDelCancel()
        {
        }

        /// <summary>
        /// 明細行削除判定処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual bool fsDtlDelb()
        {
            // Gate for the line delete: true shows the confirmation, false shows the
            // not-registered message and the prompt.
            return true;
        }

        /// <summary>
        /// 範囲削除判定処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual bool fsAllDelb()
        {
            // Used as the gate by both the all-row delete and the first step of the line delete.
            return true;
        }

        /// <summary>
        /// 表示セット処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsFieldDsp()//オーバーライド対応
        {
        }

        /// <summary>
        /// 入力タイプセット時処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsTypeChange(int gindex)
        {
        }

        /// <summary>
        /// 画面クリア処理
        /// (ヘッダー部再表示型用)
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsTblClr1()
        {
        }

        /// <summary>
        /// 画面クリア処理
        /// (ボディー部再表示型用)
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsTblClr2()
        {
        }

        /// <summary>
        /// 画面クリア処理
        /// (テーブル再読み込み用)
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsTblClr3()
        {
        }

        /// <summary>
        /// 初期引数設定処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public override void fsInitControl()
        {
        }

        /// <summary>
        /// TreeView 項目選択処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsTVSelect()
        {
        }

        /// <summary>
        /// 挿入処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsInsert(object sender)
        {
        }

        /// <summary>
        /// 行削除処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public virtual void fsDelete(object sender)
        {
        }

        /// <summary>
        /// 終了時処理	
        /// <para>引数　　　： </para>	
        /// <para>戻値　　　： </para>	
        /// </summary>	
        /// <remarks></remarks>	
        public virtual void fsFinalWait(System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>	
        /// 終了時処理	
        /// <para>引数　　　： </para>	
        /// <para>戻値　　　： </para>	
        /// </summary>	
        /// <remarks></remarks>	
        public virtual void fsFinal()
        {
        }

        #region プログラムレイアウト（コマンドオプション共通）
        /// <summary>
        /// 共通コマンドボタンレイアウト処理
        /// <para>引数１　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void fsButtonAllClr()
        {
            ((sapForm)FORM).F990.Focus(); //入力ボックスに制御移行

            ((sapForm)FORM).bF5.Text = "";
            ((sapForm)FORM).bF5.Enabled = false;
            ((sapForm)FORM).bF6.Text = "";
            ((sapForm)FORM).bF6.Enabled = false;
            ((sapForm)FORM).bF8.Text = "";
            ((sapForm)FORM).bF8.Enabled = false;
            ((sapForm)FORM).bF9.Text = "";
            ((sapForm)FORM).bF9.Enabled = false;
            ((sapForm)FORM).bF12.Text = "";
            ((sapForm)FORM).bF12.Enabled = false;
        }

        /// <summary>
        /// コマンドボタン表示クリア処理
        /// <para>引数１　　： n No.</para>
        /// </summary>
        /// <remarks></remarks>
        public void fsButtonClr(int n)
        {
            // Only function keys 5, 6, 8, 9 and 12 have buttons; any other n leaves the buttons as
            // they are.
            switch (n)
            {
                case 5:
                    ((sapForm)FORM).bF5.Text = "";
                    ((sapForm)FORM).bF5.Enabled = false;
                    break;
                case 6:
                    ((sapForm)FORM).bF6.Text = "";
                    ((sapForm)FORM).bF6.Enabled = false;
                    break;
                case 8:
                    ((sapForm)FORM).bF8.Text = "";
                    ((sapForm)FORM).bF8.Enabled = false;
                    break;
                case 9:
                    ((sapForm)FORM).bF9.Text = "";
                    ((sapForm)FORM).bF9.Enabled = false;
                    break;
                case 12:
                    ((sapForm)FORM).bF12.Text = "";
                    ((sapForm)FORM).bF12.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// コマンドボタン表示セット処理
        /// <para>引数１　　： n No.</para>
        /// <para>引数２　　： str 押下時の値</para>
        /// </summary>
        /// <remarks></remarks>
        public void fsButtonSet(int n, string str)
        {
            // Same keys as fsButtonClr; the label is also how fsButtonReset recognises the current
            // button set.
            switch (n)
            {
                case 5:
                    ((sapForm)FORM).bF5.Text = str;
                    ((sapForm)FORM).bF5.Enabled = true;
                    break;
                case 6:
                    ((sapForm)FORM).bF6.Text = str;
                    ((sapForm)FORM).bF6.Enabled = true;
                    break;
                case 8:
                    ((sapForm)FORM).bF8.Text = str;
                    ((sapForm)FORM).bF8.Enabled = true;
                    break;
                case 9:
                    ((sapForm)FORM).bF9.Text = str;
                    ((sapForm)FORM).bF9.Enabled = true;
                    break;
                case 12:
                    ((sapForm)FORM).bF12.Text = str;
                    ((sapForm)FORM).bF12.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// コマンドボタンリセット処理
        /// <para>引数１　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void fsButtonReset()
        {
            ((sapForm)FORM).l990.Text = "";

            // With rows present only F8 confirm is offered, otherwise only F9 end; the early
            // returns avoid fsButtonAllClr, which would also move focus to F990 and clear other
            // buttons.
            if (BodyTbl.fDataMax > 0)
            {
                if (((sapForm)FORM).bF8.Text == "F8:確定")
                {
                    return; //変更なし
                }

                fsButtonAllClr();
                fsButtonSet(8, "F8:確定");
            }
            else
            {
                if (((sapForm)FORM).bF9.Text == "F9:終了")
                {
                    return; //変更なし
                }

                fsButtonAllClr();
                fsButtonSet(9, "F9:終了");
            }
        }

        #endregion
        #region "イベント定義"
        /// <summary>
        /// 共通イベント設定処理
        /// <para>引数１　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        private void fsEventSet_Com(Control.ControlCollection ctls)
        {
            // Walks the control tree recursively; TabStop is turned off on each control so Tab
            // does not move focus on its own, since the key handlers drive movement.
            foreach (Control Ctl in ctls)
            {
                Ctl.TabStop = false;//タブストップ無効

                if (Ctl is TextBox)
                {
                    // The FIELDCOLOR tag keeps Tag1, the colour saved by Text_Enter, and Tag2, the
                    // colour saved by the blink routines; those routines cast the tag, so each
                    // input box needs one.
                    Ctl.Tag = new Common.FIELDCOLOR();
                    Ctl.KeyPress += new KeyPressEventHandler(Form_KeyPress);
                    Ctl.Leave += new EventHandler(Text_Leave);
                    Ctl.Enter += new EventHandler(Text_Enter);
                    Ctl.MouseDown += new MouseEventHandler(Object_MouseDown);
                }
                else if (Ctl is TabControl)
                {
                    ((TabControl)Ctl).MouseUp += new MouseEventHandler(TabControl_MouseUp);
                }
                else if (Ctl is ComboBox)
                {
                    ((ComboBox)Ctl).DropDownClosed += new EventHandler(Combo_Click);
                }
                else if (Ctl is RadioButton)
                {
                    // Radio buttons and check boxes each send their own Msg (19 and 21) to
                    // fsExecute through their click handlers.
                    Ctl.Click += new EventHandler(Option_Click);
                }
                else if (Ctl is CheckBox)
                {
                    Ctl.Click += new EventHandler(Check_Click);
                }
                else if (Ctl is Button)
                {
                    // Buttons without a Tag are treated by Button_Click as repeat-part movers,
                    // tagged ones as function keys.
                    Ctl.Click += new EventHandler(Button_Click);
                    Ctl.MouseEnter += new EventHandler(Button_Enter);
                    Ctl.MouseLeave += new EventHandler(Button_Leave);
                }
                else if (Ctl is VScrollBar)
                {
                    ((VScrollBar)Ctl).Scroll += new ScrollEventHandler(V_Scroll);
                }
                else if (Ctl is HScrollBar)
                {
                    ((HScrollBar)Ctl).Scroll += new ScrollEventHandler(H_Scroll);
                }
                else if (Ctl is TreeView)
                {
                    // The press position is recorded separately from selection; AfterSelect sends
                    // Msg 43.
                    Ctl.MouseDown += new MouseEventHandler(tvMouseDown);
                    ((TreeView)Ctl).AfterSelect += new TreeViewEventHandler(tvSelect);
                    Ctl.Enter += new EventHandler(tvEnter);
                }

                // Containers are searched for more controls; TabControl is both given a handler
                // above and searched here.
                if (Ctl is SplitContainer || Ctl is Panel || Ctl is GroupBox || Ctl is TabControl || Ctl is TabPage || Ctl is UserControl)
                {
                    if (Ctl is Panel)
                    {
                        // Panels get a tag because the blink routines save and restore the parent
                        // panel's colour through Parent.Tag, and Text_Enter casts each box's
                        // parent to Panel, so input boxes are expected to sit directly in panels.
                        Ctl.Tag = new Common.FIELDCOLOR();
                    }
                    fsEventSet_Com(Ctl.Controls);
                }
            }
        }


        /// <summary>
        /// イベント設定処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void fsEventSet()
        {
            // Form-level events; Activated starts or resumes the machine with Msg 22, Closing and
            // Closed reach the fsFinalWait and fsFinal hooks.
            FORM.KeyDown += new KeyEventHandler(Form_KeyDown);
            FORM.MouseWheel += new MouseEventHandler(Form_MouseWheel);
            FORM.Activated += new EventHandler(Form_Activated);
            FORM.Closing += new System.ComponentModel.CancelEventHandler(Form_Closing);
            FORM.Closed += new EventHandler(Form_Closed);
            fsEventSet_Com(FORM.Controls);
        }


        #endregion
        #region "各サブルーチン"

        /// <summary>
        /// 繰り返し項目設定処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void fsFdSet(int R_fdmax, int R_gst, int R_ged, int R_gmax, int R_ge, int R_ftyp, int R_cst, int R_ced, int R_ce)
        {
            // Layout of the screen: field count, repeat block Gst..Ged with Gmx rows of which Ge
            // are shown, FTyp, and sideways block Cst..Ced with Ce shown; a start of 0 turns the
            // block off.
            FDMax = R_fdmax;
            Gst = R_gst;
            Ged = R_ged;
            Gmx = R_gmax;
            Ge = R_ge;
            FTyp = R_ftyp;
            Cst = R_cst;
            Ced = R_ced;
            Ce = R_ce;
        }

        /// <summary>
        /// 編集仕様定義処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void fsFeSet(int R_ix, int R_typ, int R_ckno, int R_erno1, int R_erno2, int R_erno3, int R_mlen)
        {
            // Per-field rules for field R_ix: type, check number, up to three error message
            // numbers and maximum length; column 0 of ERNo is not set here.
            Typ[R_ix] = R_typ;
            CKNo[R_ix] = R_ckno;
            ERNo[R_ix,1] = R_erno1;
            ERNo[R_ix, 2] = R_erno2;
            ERNo[R_ix, 3] = R_erno3;
            MLen[R_ix] = R_mlen;
        }

        /// <summary>
        /// 情報処理
        /// <para>引数１　　： </para>
        /// <para>戻値　　　： </para>
        /// <para>① 機能ボタンクリック</para>
        /// <para>② ＥＮＴＥＲキー操作</para>
        /// <para>③ ＳＨＩＦＴ＋ＴＡＢキー操作</para>
        /// <para>ＲＥＴＵＲＮ＋Ｗｍｓｇ＝１６（Ｅｎｄ）　　：処理終了</para>
        /// <para>ＲＥＴＵＲＮ＋Ｗｍｓｇ＜＞１６（Ｅｎｄ）　：再実行</para>
        /// </summary>
        /// <remarks></remarks>
        public override int fsExecute(int point, object sender)
        {
            // Point 0 starts from scratch only when the form itself raised the event, as
            // Form_Activated does; any other control's event at point 0 is ignored and returns 0
            // again.
            if (point == 0)
            {
                if (sender != FORM)
                {
                    return 0;
                }
            }
            // Returning the same point leaves the caller's fPoint unchanged, so a dropped event
            // does not disturb where the running step will resume.
            if (bEventProcessing == true)//イベント多重発生防止
            {
                return point;
            }
            bEventProcessing = true;

            int zRow, zCol;
            int[] zPoint; //対象の位置を格納する為の変数
            ExecStep step;

            // Maps the resume point from the previous call to the step that handles the new Msg;
            // an unknown point restarts from AllClear.
            switch (point)
            {
                case 0:			//・・・初期化
                    bEndSw = false;
                    step = ExecStep.AllClear;
                    break;

                case 2600:		//･･･項目名押下時
                    step = ExecStep.ItemMove;
                    break;

                case 6200:		//･･･正常終了（タイマー起動）
                    step = ExecStep.NormalEnd;
                    break;

                case 6300:		//･･･入力モード
                    // Marks input mode so the paging and resize steps return to WaitEntry instead
                    // of re-entering an item.
                    fReturnNo = 6300;
                    step = ExecStep.InputMode;
                    break;

                case 7510:		//･･･(削除の質問に対する)判断
                    step = ExecStep.AllDeleteAnswer;
                    break;

                case 7610:      //･･･削除行番号入力待ち
                    step = ExecStep.LineNoEntry;
                    break;

                case 7620:      //･･･行削除確認
                    step = ExecStep.LineDeleteConfirm;
                    break;

                case 7630:      //･･･(行削除の質問に対する)判断
                    step = ExecStep.LineDeleteAnswer;
                    break;

                default:
                    step = ExecStep.AllClear;
                    break;
            }

            // State machine. Each case sets the next step and loops. The method leaves only
            // through a return, which hands back the resume point (2600 for item entry, 6300 for
            // input mode, 7510/7610/7630 for a pending delete answer, 0 on close). Every return
            // clears bEventProcessing first.
            while (true)
            {
                switch (step)
                {
                    case ExecStep.InputMode:
                        // Input mode: no item is active (C is past FDMax) and the screen waits for
                        // a command key or a click.
                        switch (Msg)			//メッセージ⇒次の行き先
                        {
                            case 22:		//・・・クリック無し
                                step = ExecStep.Prompt;
                                break;

                            case 32:      //・・・PageUp
                                step = ExecStep.PageUp;
                                break;

                            case 33:      //・・・PageDown
                                step = ExecStep.PageDown;
                                break;

                            case 30:      //・・・マウスホイール上
                                step = ExecStep.LineUp;
                                break;

                            case 31:      //・・・マウスホイール下
                                step = ExecStep.LineDown;
                                break;

                            case 13:      //・・・SHIFT+TAB
                                step = ExecStep.ShiftTab;
                                break;

                            case 24:		//･･･終了
                                step = ExecStep.EndConfirm;
                                break;

                            // 18, 40 and 41 all reset the scroll bars and buttons, and only 18
                            // then searches for the clicked field.
                            case 18:		//･･･マウスクリック
                            case 40:
                            case 41:
                                step = ExecStep.MouseReset;
                                break;

                            case 16:		//･･･終了条件
                                step = ExecStep.Update;
                                break;

                            case 38:		//･･･全行削除（押された時）
                                step = ExecStep.AllDelete;
                                break;

                            case 39:		//･･･行単位の削除（押された時）
                                step = ExecStep.LineDelete;
                                break;

                            case 17:		//･･･リピート部移動ボタン
                                step = ExecStep.RepeatButton;
                                break;

                            case 47:		//･･･MouseWheelで枠を縮小
                                step = ExecStep.FrameResize;
                                break;

                            case 37:		//･･･選択
                                step = ExecStep.ItemCheck;
                                break;

                            case 46:		//･･･明細更新
                                // The hook runs here and the screen goes straight back to
                                // NormalEnd without touching the cursor.
                                fsSubExecute();
                                step = ExecStep.NormalEnd;
                                break;

                            case 19:		//･･･ラジオボタンのクリック時
                                // A radio click in input mode hides the scroll bars and resets the
                                // buttons before the hook, then lets CheckRange decide where the
                                // cursor goes from the current C.
                                fsScrollReset();
                                fsButtonReset();
                                fsOptionClick(sender);
                                step = ExecStep.CheckRange;
                                break;

                            case 21:		//･･･チェックボックスのクリック時
                                fsCheckClick(sender);
                                step = ExecStep.CheckRange;
                                break;

                            case 20:		//･･･コンボのクリック時
                                fsComboClick(sender);
                                step = ExecStep.NormalEnd;
                                break;

                            case 12:		//･･･番号直接入力
                                step = ExecStep.NumberEntry;
                                break;

                            default:
                                step = ExecStep.WaitEntry;
                                break;
                        }
                        break;

                    case ExecStep.NumberEntry:
                        // F990 is the command box; a non-numeric entry is ignored and the screen
                        // keeps waiting.
                        Wrkx = ((sapForm)FORM).F990.Text;
                        if (Common.NumCheck(Wrkx) == false)
                        {
                            step = ExecStep.WaitEntry;
                            break;
                        }
                        EntryNo = (int)Common.CVal(Wrkx);
                        // A screen with a single Typ 9 field hands the number to fsNoEntry and
                        // does no row lookup.
                        if (FDMax == 1 && Typ[1] == 9)
                        {
                            fsNoEntry(EntryNo);
                            step = ExecStep.WaitEntry;
                            break;
                        }
                        // Only rows visible on screen and holding data can be chosen; with G1 = 6,
                        // G2 = 10 and 8 rows, entries 6 to 8 are accepted.
                        if (EntryNo < G1 || EntryNo > G2 || EntryNo > BodyTbl.fDataMax)
                        {
                            step = ExecStep.WaitEntry;
                            break;
                        }
                        // Entry 8 with G1 = 6 gives fwIndex = 3, so G = 8 and Wg = 3; C is placed
                        // past the last field so no item is active.
                        fwIndex = EntryNo - G1 + 1;
                        G = EntryNo;
                        Wg = fwIndex;
                        C = FDMax + 1;
                        if (EntrySw == true)
                        {
                            step = ExecStep.WaitEntry;
                            break;
                        }
                        fsMouseClick();
                        step = ExecStep.WindowClose;
                        break;

                    case ExecStep.ShiftTab:
                        //表示改ページ
                        fsLastPrev();           //EOF時処理
                        // Shift+Tab in input mode re-enters the screen at its last field; scroll
                        // bars and buttons are reset first.
                        fsIrButtonSet(true);    //ボタンを使用可能にする。
                        fsScrollReset();        //スクロールバーをリセット
                        fsButtonReset();        //ボタンをリセット
                        C = FDMax;
                        GMax = Gmx;
                        G = GMax;
                        // When the last field is Typ 7, 8 or 9 and lies after the repeat block, C
                        // walks back past fields of Typ above 6, stopping at Gst or field 1.
                        if (Typ[C] == 7 || Typ[C] == 8 || Typ[C] == 9)
                        {
                            if (Ged < FDMax)
                            {
                                while (Typ[C] > 6 && (C > Gst && C > 1))
                                {
                                    C--;
                                }
                            }
                        }
                        // With no repeat block, or when C ended after it, the cursor simply
                        // re-enters that field.
                        if (Gst == 0 || C > Ged)
                        {
                            step = ExecStep.PreEntry;
                            break;
                        }
                        bool zFound = false;
                        // Picks the lowest visible row that holds data; with G1 = 6, G2 = 10 and 8
                        // rows the loop stops at i = 8, giving G = 8 and Wg = 3.
                        for (int i = G2; i >= G1; i--)
                        {
                            if (BodyTbl.fDataMax >= i)
                            {
                                G = i;
                                Wg = i - G1 + 1;
                                zFound = true;
                                break;
                            }
                        }
                        // No visible row holds data, so the cursor starts at the first field of
                        // the repeat block in the top slot.
                        if (zFound == false)
                        {
                            G = G1;
                            Wg = 1;
                            C = Gst;
                        }
                        // Wc is kept inside 1..Ce; with C1 = 10 and Ce = 4, C = 15 gives 6 and is
                        // clamped to 4.
                        if (Cst > 0)
                        {
                            Wc = C - C1 + 1;
                            if (Wc > Ce)
                            {
                                Wc = Ce;
                            }
                            if (Wc < 1)
                            {
                                Wc = 1;
                            }
                        }

                        // A passed-over type here is left by stepping backwards, so the cursor
                        // lands on the previous enterable field.
                        if (Typ[C] == 7 || Typ[C] == 8 || Typ[C] == 9)
                        {
                            step = ExecStep.PrevItem;
                            break;
                        }
                        // The window is scrolled to show G before the row hook runs and the item
                        // is shown.
                        fsTblScroll();
                        fsTypeChange(G);		//表示前処理
                        step = ExecStep.ShowItem;
                        break;

                    case ExecStep.EndConfirm:		//･･･終了
                        if (mDelSw == true)
                        {
                            fResult = MessageBox.Show(FORM, "更新されていません。終了してよろしいですか？\n終了しますか？",
                                                    "継続の確認",
                                                    MessageBoxButtons.YesNo, //ボタンはボタンはYes,No
                                                    MessageBoxIcon.Question,　//アイコン
                                                    MessageBoxDefaultButton.Button2);//デフォルトボタンはNoにする

                            // Only an explicit Yes closes; the form is reactivated and the screen
                            // returns to the prompt, and the Activated event this raises is
                            // dropped because bEventProcessing is still set.
                            if (fResult != DialogResult.Yes)
                            {
                                //再描画
                                FORM.Activate();
                                step = ExecStep.NormalEnd;
                                break;
                            }
                        }
                        // When nothing is pending, the end key closes without asking.
                        bEndSign = true;
                        step = ExecStep.WindowClose;
                        break;

                    case ExecStep.MouseReset:		//･･･マウスクリック
                        // GMax is restored from Gmx because deletions may have lowered it.
                        GMax = Gmx;
                        fsScrollReset();
                        fsButtonReset();
                        if (Msg == 18)
                        {
                            step = ExecStep.MouseClick;
                        }
                        else
                        {
                            step = ExecStep.NormalEnd;
                        }
                        break;

                    case ExecStep.Update:		//･･･終了条件
                        ((sapForm)FORM).l999.Text = "";
                        if (fsUpdate() == false)
                        {
                            MsgNo = 29;
                            fsMsgDsp();
                            bEventProcessing = false;
                            return 6300;
                        }
                        // After a successful save the header and body are cleared through the
                        // fsTblClr hooks and fsReturnDsp runs.
                        fsTblClr();			//エリアクリア	
                        fsReturnDsp();		//更新正常終了時処理
                        // A hook that set bEndSw closes the window; otherwise ResetPage restarts
                        // the page and, unlike ResetCursor, leaves C and Wc as they are.
                        if (bEndSw == true)
                        {
                            step = ExecStep.WindowClose;
                        }
                        else
                        {
                            step = ExecStep.ResetPage;
                        }
                        break;

                    case ExecStep.AllDelete:		//･･･全行削除（押された時）
                        // With the all-row delete disabled, F5 just returns to the prompt.
                        if (ADelFlg == false)
                        {
                            step = ExecStep.NormalEnd;
                            break;
                        }
                        if (fsAllDelb() == true)
                        {
                            // Only F9 cancel and F12 continue are offered; F9 sends Msg 24 and F12
                            // sends Msg 16 to AllDeleteAnswer.
                            fsButtonAllClr();
                            fsButtonSet(9, "F9:取消");
                            fsButtonSet(12, "F12:続行");
                            ((sapForm)FORM).l999.Text = " 削除していいですか？";
                            ((sapForm)FORM).l990.Text = "削除しますか？";
                            // Without a repeat block every row-0 field is greyed; otherwise the
                            // header fields and all visible repeat rows are.
                            if (Gst == 0)
                            {
                                fsFlatBlink();
                            }
                            else
                            {
                                fsAllBlink();
                            }
                            bEventProcessing = false;
                            ((sapForm)FORM).F990.Text = "";
                            ((sapForm)FORM).F990.Focus();
                            // The next event resumes at AllDeleteAnswer.
                            return 7510;
                        }
                        ((sapForm)FORM).l999.Text = " 登録されていません。";
                        step = ExecStep.Prompt;
                        break;

                    case ExecStep.AllDeleteAnswer:		//･･･(削除の質問に対する)判断
                        // Colours are restored from Tag2 on both cancel and continue before
                        // anything else, since the blink saved them there.
                        switch (Msg) //...判定
                        {
                            case 24: //...取消
                                ((sapForm)FORM).l999.Text = "";
                                ((sapForm)FORM).l990.Text = "";
                                if (Gst == 0)
                                {
                                    fsFlatBlinkClr();
                                }
                                else
                                {
                                    fsAllBlinkClr();
                                }
                                fsDelCancel();
                                step = ExecStep.NormalEnd;
                                break;
                            case 16: //...続行
                                ((sapForm)FORM).l999.Text = "";
                                ((sapForm)FORM).l990.Text = "";
                                if (Gst == 0)
                                {
                                    fsFlatBlinkClr();
                                }
                                else
                                {
                                    fsAllBlinkClr();
                                }
                                fResult = MessageBox.Show(FORM, "データが削除されます。\n続行しますか？",
                                                        "継続の確認",
                                                        MessageBoxButtons.YesNo, //ボタンはボタンはYes,No
                                                        MessageBoxIcon.Question,　//アイコン
                                                        MessageBoxDefaultButton.Button2);//デフォルトボタンはNoにする

                                // Anything but Yes in the second question cancels through
                                // fsDelCancel and returns to the prompt with the table intact.
                                if (fResult != DialogResult.Yes)
                                {
                                    fsDelCancel();

                                    //再描画
                                    FORM.Activate();

                                    step = ExecStep.NormalEnd;
                                    break;
                                }
                                // The table is emptied before fsUpdate so the save sees no rows
                                // and fDelSw set.
                                BodyTbl.Clear(); //明細行テーブルクリア
                                fDelSw = true;
                                // A failed save shows message 29 and returns to input mode, as
                                // the Update step does.
                                if (fsUpdate() == false) //Subルーチン
                                {
                                    fDelSw = false;
                                    MsgNo = 29;
                                    fsMsgDsp();
                                    bEventProcessing = false;
                                    return 6300;
                                }
                                fDelSw = false;
                                fsTblClr(); //エリアクリア
                                FORM.Activate();

                                // ResetCursor sets C to 0 so entry restarts at field 1.
                                step = ExecStep.ResetCursor;
                                break;

                            default:			//... ↑以外の場合
                                // Any other key keeps waiting for the answer, with the command box
                                // cleared.
                                bEventProcessing = false;
                                ((sapForm)FORM).F990.Text = "";
                                ((sapForm)FORM).F990.Focus();
                                return 7510;
                        }
                        break;

                    case ExecStep.LineDeleteAnswer://･･･(行削除の質問に対する)判断
                        switch (Msg) //...判定
                        {
                            case 24: //...取消
                                // Cancel restores I-beam cursors and the scroll bar, clears
                                // buttons and the grey row, then runs the cancel hook.
                                fsCursorReset();
                                fsButtonAllClr();
                                fsDtlBlinkClr();
                                fsDelCancel();
                                step = ExecStep.NormalEnd;
                                break;

                            case 16: //...続行
                                fsCursorReset();
                                fsButtonAllClr();
                                fsDtlBlinkClr();
                                //明細削除
                                BodyTbl.Restore(DelNo);//テーブルを任意のbufﾎﾟｲﾝﾀに変更
                                BodyTbl.Delete();
                                // GMax follows the shorter table but is kept at 1 or more.
                                GMax--;
                                if (GMax < 1)
                                {
                                    GMax = 1;
                                }
                                fDelSw = true;
                                if (fsUpdate() == false)
                                {
                                    fDelSw = false;
                                    MsgNo = 29;
                                    fsMsgDsp();
                                    bEventProcessing = false;
                                    return 6300;
                                }
                                fDelSw = false;

                                // The detail area is redrawn and the scroll bar resized for the
                                // new row count.
                                fsFieldDsp();
                                fsScrollSet();
                                step = ExecStep.NormalEnd;
                                break;

                            default:
                                ((sapForm)FORM).F990.Text = "";
                                ((sapForm)FORM).F990.Focus();//入力ボックスに制御移行
                                bEventProcessing = false;
                                // Any other key keeps waiting for the line-delete answer.
                                return 7630;
                        }
                        break;

                    case ExecStep.AllClear:		//･･･表示改ページ
                        // fsTblAllClr also attaches the events on its first call.
                        fsTblAllClr();   //画面クリア
                        step = ExecStep.ResetCursor;
                        break;

                    case ExecStep.ResetCursor:
                        // C starts at 0 because NextItem adds 1 before the first field is used.
                        C = 0;
                        Wc = 0;
                        step = ExecStep.ResetPage;
                        break;

                    case ExecStep.ResetPage:
                        // Puts the window on the first rows and columns; with Ge = 5 and Cst = 10,
                        // Ce = 4 it shows rows 1 to 5 and fields 10 to 13.
                        G = 1;
                        Wg = 1;
                        G1 = 1;
                        G2 = Ge;
                        C1 = Cst;
                        if (Cst == 0)
                        {
                            C2 = 0;
                        }
                        else
                        {
                            C2 = Cst + Ce - 1;
                        }
                        // R is cleared so an error left by a previous pass does not affect the
                        // first check.
                        R = 0;       //入力後エラー解除呼び水
                        step = ExecStep.NextItem;
                        break;

                    case ExecStep.NextItem:			//･･･次の入力項目
                        // Forward move to the next field; Wc follows C inside the sideways window.
                        C = C + 1;
                        if (Cst > 0)
                        {
                            Wc = C - C1 + 1;
                            if (Wc > Ce)
                            {
                                Wc = Ce;
                            }
                            if (Wc < 1)
                            {
                                Wc = 1;
                            }
                        }
                        step = ExecStep.CheckRange;
                        break;

                    case ExecStep.CheckRange:			//･･･codeより入力
                        // Leaving the visible sideways columns, the last field or the repeat block
                        // all hand over to CounterUp; with Gst = 3, Ged = 6, FDMax = 8, C = 7 goes
                        // there even though fields 7 and 8 exist.
                        if ((Cst > 0 && C > C2) || (C > FDMax) || (C > Ged && Gst > 0))
                        {
                            step = ExecStep.CounterUp;
                            break;
                        }
                        step = ExecStep.PreEntry;
                        break;

                    case ExecStep.PreEntry:			//･･･表示前処理（リピート付き移動）
                        // The row hook runs before each item so it can change Typ for the current
                        // row.
                        fsTypeChange(G);

                        // Typ 8 fields take no input: they go to InputCheck, which turns Msg into
                        // 12 and runs the logic check.
                        if (Typ[C] == 8)
                        {
                            step = ExecStep.InputCheck;
                            break;
                        }
                        if (Typ[C] == 7 && EntrySw == false)
                        {
                            step = ExecStep.NormalEnd;
                            break;
                        }
                        // Typ 7 and 9 fields are passed over going forward, Typ 7 only when
                        // EntrySw is true.
                        if (Typ[C] == 7 || Typ[C] == 9)
                        {
                            step = ExecStep.NextItem;
                            break;
                        }
                        step = ExecStep.ShowItem;
                        break;

                    case ExecStep.ShowItem:		//･･･表示前処理（構造移動）
                        // zRow is 0 for fields outside the repeat block, otherwise the screen slot
                        // Wg.
                        if (Gst == 0 || (Gst > 0 && (C < Gst || C > Ged)))
                        {
                            zRow = 0;
                        }
                        else
                        {
                            zRow = Wg;
                        }
                        // zCol maps C to the display column; with Cst = 10, C1 = 14, C = 15 the
                        // box used is FDNo[11, row].
                        if (Cst == 0 || (Cst > 0 && (C < Cst || C > Ced)))
                        {
                            zCol = C;
                        }
                        else
                        {
                            zCol = C - C1 + Cst;
                        }

                        // A filled date field is converted with format 1 while it is being edited;
                        // ItemCheck writes format 3 back after validation.
                        if (Typ[C] == 3 && FDNo[zCol, zRow].Text != "")
                        {
                            Wrkd = FDNo[zCol, zRow].Text;
                            FDNo[zCol, zRow].Text = Common.DCFmt(Wrkd, 1);
                        }

                        switch (Typ[C])
                        {
                            // Typ 2 gets IME on unless the box was set to half-width katakana;
                            // every other type has IME disabled.
                            case 2:
                                //漢字入力 半角カナ指定時以外はIME ONにする。
                                if (FDNo[zCol, zRow].ImeMode != ImeMode.KatakanaHalf)
                                {
                                    FDNo[zCol, zRow].ImeMode = ImeMode.On;
                                }
                                break;

                            default:
                                FDNo[zCol, zRow].ImeMode = ImeMode.Disable;
                                break;
                        }

                        // During the final pass (Ckmd true) nothing is shown or focused and the
                        // step goes straight to ItemMove, so each field is checked without waiting
                        // for keys.
                        if (Ckmd == false)
                        {
                            // Buttons and scroll bars are refreshed each time an item is shown.
                            fsButtonReset();                          //ボタンリセット
                            fsScrollSet();                            //スクロールバーのセット

                            // Any calendar left from the previous item is disposed (taken off
                            // the form) before a new one is created, so only one picker is on the form.
                            if (monthCalendar != null)
                            {
                                if (monthCalendar.IsDisposed == false)
                                {
                                    monthCalendar.Dispose();
                                    monthCalendar = null;
                                }
                            }
                            fCalendar = "";
                            if (Typ[C] == 3)
                            {
                                // The calendar is placed just under the box's parent, using the
                                // box's form position plus the parent's height.
                                monthCalendar = new MonthCalendar();
                                zPoint = Common.FormLocation(FDNo[zCol, zRow]);
                                monthCalendar.Location = new Point(zPoint[0], zPoint[1] + FDNo[zCol, zRow].Parent.Height);
                                monthCalendar.Name = "monthCalendar";
                                monthCalendar.TabIndex = 999;
                                // Picking a date raises Calendar_Select, which stores it in
                                // fCalendar and sends Msg 12.
                                monthCalendar.DateSelected += new DateRangeEventHandler(Calendar_Select);
                                FORM.Controls.Add(monthCalendar);
                                monthCalendar.BringToFront();
                                // Only a date that Common.DateCheck accepts is preselected.
                                if (Common.DateCheck(Common.DVal(FDNo[zCol, zRow].Text)))
                                {
                                    // Preselects the field's date, when it holds one, for the whole day.
                                    monthCalendar.SelectionStart = System.Convert.ToDateTime(Common.DCFmt(FDNo[zCol, zRow].Text, 2) + " 00:00:00");
                                    monthCalendar.SelectionEnd = System.Convert.ToDateTime(Common.DCFmt(FDNo[zCol, zRow].Text, 2) + " 23:59:59");
                                }
                            }
                            // Inside the repeat block with FTyp above 0, focus goes to the FFDNo
                            // box instead of the field's own box.
                            if (FTyp > 0 && C >= Gst && C <= Ged)
                            {
                                FFDNo.Focus();
                                FFDNo.SelectAll();
                            }
                            else
                            {
                                FDNo[zCol, zRow].Focus();
                                FDNo[zCol, zRow].SelectAll();
                            }
                            bEventProcessing = false;
                            // The next event resumes at ItemMove with this item active.
                            return 2600;
                        }
                        step = ExecStep.ItemMove;
                        break;

                    case ExecStep.ItemMove:			//･･･項目移動処理
                        // Marks that the screen is in item entry for the paging and resize steps.
                        fReturnNo = 2600;
                        // A List_Box item waiting with no key returns here, keeping its input
                        // state.
                        if (Msg == 22 && Typ[C] == 6)		//List_Box用
                        {
                            bEventProcessing = false;
                            return 2600;
                        }
                        // Msg 22 (activation, Ctrl+N, tab page click) just shows the same item
                        // again.
                        if (Ckmd == false && Msg == 22)
                        {
                            step = ExecStep.ShowItem;
                            break;
                        }
                        // Msg 27 comes from the vertical scroll bar; CheckRange re-checks the
                        // cursor against the new window.
                        if (Ckmd == false && Msg == 27)
                        {
                            step = ExecStep.CheckRange;
                            break;
                        }

                        // Same zRow and zCol mapping as ShowItem, needed here to write a picked
                        // date into the right box.
                        if (Gst == 0 || (Gst > 0 && (C < Gst || C > Ged)))
                        {
                            zRow = 0;
                        }
                        else
                        {
                            zRow = Wg;
                        }

                        if (Cst == 0 || (Cst > 0 && (C < Cst || C > Ced)))
                        {
                            zCol = C;
                        }
                        else
                        {
                            zCol = C - C1 + Cst;
                        }
                        if (monthCalendar != null)
                        {
                            if (monthCalendar.IsDisposed == false)
                            {
                                monthCalendar.Dispose();
                                monthCalendar = null;
                            }
                            // A picked date replaces the box text and is treated as Enter.
                            if (fCalendar != "")
                            {
                                FDNo[zCol, zRow].Text = fCalendar;
                                Msg = 12;
                            }
                        }
                        // These values mark "nothing read" until ItemCheck reads a non-empty box.
                        Wrkn = -9999999999m;
                        Wrkx = Common.Rep("@", 60);
                        Wrkd = "";

                        // Paging, wheel, resize and tree clicks leave the item unchecked; every
                        // other Msg goes through ItemCheck.
                        switch (Msg)			//メッセージ⇒次の行き先
                        {
                            case 17:		//・・・移動ボタン
                                step = ExecStep.ButtonMove;
                                break;

                            case 32:      //・・・PageUp
                                step = ExecStep.PageUp;
                                break;

                            case 33:      //・・・PageDown
                                step = ExecStep.PageDown;
                                break;

                            case 30:      //・・・マウスホイール上
                                step = ExecStep.LineUp;
                                break;

                            case 31:      //・・・マウスホイール下
                                step = ExecStep.LineDown;
                                break;

                            case 47:		//･･･MouseWheelで枠を縮小
                                step = ExecStep.FrameResize;
                                break;

                            case 43:		//･･･ツリービュー クリック
                                step = ExecStep.TreeSelect;
                                break;

                            case 36:
                                // Msg 36 runs the fsIrDown hook before the usual check.
                                fsIrDown();
                                step = ExecStep.ItemCheck;
                                break;

                            default:
                                step = ExecStep.ItemCheck;
                                break;
                        }
                        break;

                    case ExecStep.ItemCheck:
                        // Recomputes the box position; the next step defaults to InputCheck unless
                        // a case below changes it.
                        if (Gst == 0 || (Gst > 0 && (C < Gst || C > Ged)))
                        {
                            zRow = 0;
                        }
                        else
                        {
                            zRow = Wg;
                        }
                        if (Cst == 0 || (Cst > 0 && (C < Cst || C > Ced)))
                        {
                            zCol = C;
                        }
                        else
                        {
                            zCol = C - C1 + Cst;
                        }

                        step = ExecStep.InputCheck;
                        if (Msg == 37)
                        {
                            // A selection does not validate the box text; the hook's return value
                            // becomes the new Msg.
                            Msg = fsEntrySelect(sender);		//選択時処理
                        }
                        else
                        {
                            if (FDNo[zCol, zRow].Text != "")		//入力内容チェック
                            {
                                // Any failed check below keeps the message, ends the final pass by
                                // clearing Ckmd and re-enters the same item.
                                if (Common.Len(FDNo[zCol, zRow].Text) > MLen[C])
                                {
                                    ((sapForm)FORM).l999.Text = " 桁数が多過ぎます。";
                                    Ckmd = false;
                                    step = ExecStep.PreEntry;//項目移動中断
                                    break;
                                }

                                Wrkx = FDNo[zCol, zRow].Text;
                                // Typ 0 fields are parsed into Wrkn; all non-empty fields are
                                // copied to Wrkx.
                                if (Typ[C] == 0)
                                {
                                    Wrkn = Common.CVal(FDNo[zCol, zRow].Text);
                                }
                                if (Typ[C] == 3)
                                {
                                    // YYYY/MM/DD形式又は、YYYYMMDD形式の場合
                                    if (Common.DateCheck(Common.DVal(FDNo[zCol, zRow].Text)) == false)
                                    {
                                        ((sapForm)FORM).l999.Text = " 不適格な日付です。";
                                        Ckmd = false;
                                        step = ExecStep.PreEntry;//項目移動中断
                                        break;
                                    }
                                    // The accepted date is kept in Wrkd and the box shows it in
                                    // format 3.
                                    Wrkd = Common.DCFmt(FDNo[zCol, zRow].Text, 1);
                                    FDNo[zCol, zRow].Text = Common.DCFmt(Wrkd, 3);
                                }
                            }
                            // Text fields may not contain a double quote, apostrophe or comma; an
                            // empty field still holds the '@' marker, so it passes.
                            if (Typ[C] != 0 && Typ[C] != 3)
                            {
                                if (Common.Pos(Wrkx, "\"", 1) > 0 || Common.Pos(Wrkx, "'", 1) > 0 || Common.Pos(Wrkx, ",", 1) > 0)
                                {
                                    ((sapForm)FORM).l999.Text = " 禁則文字が含まれます。";
                                    Ckmd = false;
                                    step = ExecStep.PreEntry;//項目移動中断
                                    break;
                                }
                            }
                            // After validation, clicks on options, check boxes and combos run
                            // their hooks and re-check the range; Alt+Insert (44) and Alt+Delete
                            // (45) run the row hooks; other Msg values go on to InputCheck.
                            switch (Msg)			//メッセージ⇒次の行き先
                            {
                                case 19:		//･･･ラジオボタンのクリック時
                                    fsOptionClick(sender);
                                    step = ExecStep.CheckRange;
                                    break;

                                case 21:		//･･･チェックボックスのクリック時
                                    fsCheckClick(sender);
                                    step = ExecStep.CheckRange;
                                    break;

                                case 20:		//･･･コンボのクリック時
                                    fsComboClick(sender);
                                    step = ExecStep.CheckRange;
                                    break;

                                case 12:		//･･･入力完了（Clean up）
                                    // With the hook's default of true, step stays InputCheck.
                                    if (fsEntryNext() == false)
                                    {
                                        step = ExecStep.ShowItem;
                                    }
                                    break;

                                case 44:		//･･･行挿入
                                    fsInsert(sender); //1行挿入
                                    step = ExecStep.CheckRange;
                                    break;

                                case 45:		//･･･行削除
                                    fsDelete(sender);
                                    step = ExecStep.CheckRange;
                                    break;
                            }
                        }
                        break;

                    case ExecStep.InputCheck:		//･･･入力内容チェック
                        // With no item active there is nothing to check, so the screen waits.
                        if (C > FDMax)
                        {
                            step = ExecStep.WaitEntry;
                            break;
                        }
                        // Typ 7 and 8 are always treated as Enter so their logic check runs.
                        if (Typ[C] == 7 || Typ[C] == 8)	//ツリービュー対応
                        {
                            Msg = 12;
                        }
                        if (Ckmd == false)
                        {
                            // F8 or F9 with no rows skips all checks and goes on to close the
                            // screen.
                            if (Msg == 24 && BodyTbl.fDataMax < 1)
                            {
                                step = ExecStep.NoError;
                                break;
                            }
                            // Shift+Tab, F8/F9, clicks and Msg 36 skip fsLogicCheck when the field
                            // was empty, so the cursor can leave a blank field.
                            if (Msg == 13 || Msg == 24 || Msg == 18 || Msg == 40 || Msg == 36)
                            {
                                if (Wrkx == Common.Rep("@", 60) &&
                                    Wrkn == -9999999999m)
                                {
                                    step = ExecStep.NoError;
                                    break;
                                }
                                step = ExecStep.LogicCheck;
                                break;
                            }
                            // Any other key except Enter and the wheel returns to the item without
                            // checking.
                            if (Msg != 12 && Msg != 30 && Msg != 31)
                            {
                                step = ExecStep.PreEntry;
                                break;
                            }
                        }
                        step = ExecStep.LogicCheck;
                        break;

                    case ExecStep.LogicCheck:			//･･･入力後処理
                        fsLogicCheck();
                        // R 0 passes, 9 jumps, and any other value is an error looked up in ERNo
                        // for field C; fsFeSet(5, t, k, 0, 31, 0, m) makes R = 2 on field 5 show
                        // message 31.
                        if (R != 0 && R != 9)
                        {
                            // An error with no message number returns to the item silently.
                            if (ERNo[C, R] == 0)
                            {
                                step = ExecStep.PreEntry;
                                break;
                            }
                            MsgNo = ERNo[C, R];
                            fsMsgDsp();							//エラー表示処理
                            // The row limit is restored and the final pass ends at this field.
                            GMax = Gmx;                         //繰り返し回数(実測)
                            Ckmd = false;
                            step = ExecStep.PreEntry;
                            break;
                        }

                        // Msg before fsItemMove runs is kept in svMsg.
                        svMsg = Msg;
                        fsItemMove();						//項目移動後処理

                        if (R == 9)
                        {
                            // NoError then moves from Rc as from any field: with Msg 12, NextItem
                            // lands on Rc + 1.
                            C = Rc;
                        }
                        step = ExecStep.NoError;
                        break;

                    case ExecStep.ButtonMove:
                        // Only a hook result of 37 continues into selection; anything else
                        // re-enters the item.
                        if (fsButtonDown(sender) != 37)
                        {
                            step = ExecStep.PreEntry;
                            break;
                        }
                        Msg = 37;
                        step = ExecStep.ItemCheck;
                        break;

                    case ExecStep.NoError:		//･･･入力エラーなし
                        ((sapForm)FORM).l999.Text = "";

                        // In the final pass every field moves forward regardless of Msg.
                        if (Ckmd)
                        {
                            step = ExecStep.NextItem;
                            break;
                        }

                        // Enter and Shift+Tab keep the buttons as they are; other keys refresh
                        // them.
                        if (Msg != 12 && Msg != 13)
                        {
                            fsButtonReset();							//ボタンリセット
                        }

                        switch (Msg)			//メッセージ⇒次の行き先
                        {
                            case 13:		//･･･SHIFT+TAB
                                step = ExecStep.PrevItem;
                                break;

                            case 24:		//･･･確定・終了キー
                                step = ExecStep.EnterKey;
                                break;

                            case 18:		//･･･メッセージのoff⇒マウスクリック
                                step = ExecStep.MouseClick;
                                break;

                            case 12:		//･･･ENTER
                                step = ExecStep.NextItem;
                                break;

                            default:
                                step = ExecStep.ShowItem;
                                break;
                        }
                        break;

                    case ExecStep.PrevItem:
                        // The first field of the first row, or field 1 without a repeat block,
                        // cannot go back further and is shown again.
                        if ((Gst == 0 && C == 1) || (C == 1 && G == 1))
                        {
                            step = ExecStep.PreEntry;
                            break;
                        }
                        C--;
                        if (Cst > 0)
                        {			//表示開始カラム更改
                            Wc = C - C1 + 1;
                            if (Wc > Ce)
                            {
                                Wc = Ce;
                            }
                            if (Wc < 1)
                            {
                                Wc = 1;
                            }
                        }
                        step = ExecStep.PrevCheck;
                        break;

                    case ExecStep.PrevCheck:
                        // Falling before field 1 on the first row restarts at field 1.
                        if (C < 1 && G < 2)
                        {
                            step = ExecStep.ResetCursor;
                            break;
                        }
                        // Going back to field 1 on the first row clears header and body through
                        // the fsTblClr hooks unless the repeat block starts at field 1.
                        if (C == 1 && G < 2 && Gst != 1)
                        {
                            fsTblClr();
                        }
                        // Passed-over types are skipped backwards too.
                        if (Typ[C] == 7 || Typ[C] == 8 || Typ[C] == 9)
                        {
                            step = ExecStep.PrevItem;
                            break;
                        }
                        // Without a repeat block, or on a field after it while on the last row,
                        // the field is simply shown.
                        if (Gst == 0 || (C > Ged && G == GMax))
                        {
                            step = ExecStep.PreEntry;
                            break;
                        }

                        // Leaving the start of the repeat block from row 2 or later goes to the
                        // last repeat field of the previous row; with Gst = 3, Ged = 6, C = 2 on G
                        // = 4 becomes C = 6 on G = 3.
                        if (G > 1 && C < Gst)
                        {
                            G--;
                            Wg--;
                            C = Ged;
                            if (Typ[C] == 7 && EntrySw == false)
                            {
                                step = ExecStep.PrevItem;
                                break;
                            }
                            fsTblScroll();
                            fsTypeChange(G);		//表示前処理
                            if (Typ[C] == 7 || Typ[C] == 8 || Typ[C] == 9)
                            {
                                step = ExecStep.PrevItem;
                                break;
                            }
                        }
                        // With sideways scrolling the window is scrolled and the row hook run
                        // before the field is shown; passed-over types keep stepping back.
                        if (Wc < C1 && Cst > 0)
                        {
                            if (Typ[C] == 7 && EntrySw == false)
                            {
                                step = ExecStep.PrevItem;
                                break;
                            }
                            fsTblScroll();
                            fsTypeChange(G);		//表示前処理
                            if (Typ[C] == 7 || Typ[C] == 8 || Typ[C] == 9)
                            {
                                step = ExecStep.PrevItem;
                                break;
                            }
                        }
                        // When EntrySw is false, going back before the repeat block on the first
                        // row puts the row window back at the top.
                        if (EntrySw == false && C < Gst && G == 1)
                        {
                            G1 = 1;
                            G2 = Ge;
                        }
                        step = ExecStep.PreEntry;
                        break;

                    case ExecStep.EnterKey:		//･･･確定・終了キー
                        // With no rows the end key closes at once; otherwise AreaEnd starts the
                        // final check.
                        if (BodyTbl.fDataMax < 1)
                        {
                            bEndSign = true;
                            step = ExecStep.WindowClose;
                            break;
                        }
                        step = ExecStep.AreaEnd;
                        break;

                    case ExecStep.MouseClick:		//･･･メッセージのoff⇒マウスクリック
                        // A click in the command box counts as finishing entry.
                        if (sender == ((sapForm)FORM).F990)
                        {
                            step = ExecStep.AreaEnd;
                            break;
                        }
                        // While the cursor is on field 1 of row 1, clicks elsewhere are not
                        // honoured and the item is shown again.
                        if (C == 1 && G == 1)		//先頭エリアのクリックは無視
                        {
                            step = ExecStep.PreEntry;
                            break;
                        }
                        bool zHit = false;
                        // Searches every field for the clicked box; the search stops at the first
                        // match, and fields of Typ 8 or above are never accepted.
                        for (int i = 1; i <= FDMax && zHit == false; i++)
                        {
                            if (Gst == 0 || i < Gst || i > Ged)
                            {
                                zRow = 0;
                                // fsTypeChange receives 0 for fields outside the repeat block and
                                // the screen slot j inside it.
                                fsTypeChange(zRow);		//表示前処理
                                if (sender == FDNo[i, zRow] && Typ[i] < 8)
                                {
                                    C = i;
                                    if (Gst == 0)
                                    {
                                        G = 1;
                                        Wg = 1;
                                    }
                                    else
                                    {
                                        // A header field puts the row cursor on the top visible
                                        // row, a trailing field on the bottom one.
                                        if (i < Gst)
                                        {
                                            G = G1;
                                            Wg = 1;
                                        }
                                        else
                                        {
                                            G = G2;
                                            Wg = Ge;
                                        }
                                    }
                                    zHit = true;
                                }
                                continue;
                            }
                            for (int j = 1; j <= Ge && zHit == false; j++)
                            {
                                fsTypeChange(j);                 //表示前処理
                                if (Cst == 0)
                                {
                                    // A repeat box counts only on a row holding data, or on field
                                    // Gst + 1 one row past the end; with 4 rows and G1 = 1, slot 5
                                    // is accepted only on field Gst + 1.
                                    if (sender == FDNo[i, j] && Typ[i] < 8 && (G1 + j - 1 <= BodyTbl.fDataMax || (i == Gst + 1 && G1 + j - 1 == BodyTbl.fDataMax + 1)))
                                    {
                                        C = i;
                                        G = G1 + j - 1;
                                        Wg = j;
                                        zHit = true;
                                    }
                                }
                                else
                                {
                                    // Fields of the repeat block outside the sideways range keep
                                    // their own index.
                                    if (i < Cst || i > Ced)
                                    {
                                        if (sender == FDNo[i, j] && Typ[i] < 8 && G1 + j - 1 <= BodyTbl.fDataMax)
                                        {
                                            C = i;
                                            G = G1 + j - 1;
                                            Wg = j;
                                            Wc = C - C1 + 1;
                                            zHit = true;
                                        }
                                    }
                                    else
                                    {
                                        // Only the first Ce sideways boxes exist on screen; with
                                        // Cst = 10, C1 = 14, a click on column 11 sets C = 15.
                                        if (i >= Cst && i <= Cst + Ce - 1)
                                        {
                                            if (sender == FDNo[i, j] && Typ[i] < 8 && G1 + j - 1 <= BodyTbl.fDataMax)
                                            {
                                                C = i + C1 - Cst;
                                                G = G1 + j - 1;
                                                Wg = j;
                                                Wc = C - C1 + 1;
                                                zHit = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (zHit)
                        {
                            // The hook runs first; if it set bEndSw the window closes.
                            fsMouseClick();
                            if (bEndSw == true)
                            {
                                step = ExecStep.WindowClose;
                                break;
                            }
                            fsTypeChange(G);				//表示前処理
                            fsIrButtonSet(true);			//押下可能にする
                            // A click on a Typ 7 field ends entry through AreaEnd; otherwise
                            // PrevCheck scrolls and skips before the field is shown.
                            if (Typ[C] == 7)
                            {
                                step = ExecStep.AreaEnd;
                                break;
                            }
                            step = ExecStep.PrevCheck;
                            break;
                        }

                        fsTypeChange(G);
                        // No box matched: in input mode the screen returns to the prompt,
                        // otherwise to the current item.
                        if (C > FDMax)
                        {
                            step = ExecStep.NormalEnd;
                            break;
                        }
                        step = ExecStep.PreEntry;
                        break;

                    case ExecStep.TreeSelect:		//･･･ツリービュー クリック
                        fsTVSelect();
                        step = ExecStep.PreEntry;
                        break;

                    case ExecStep.CounterUp:			//･･･項目カウンタアップ
                        // Reached when C left the range checked by CheckRange.
                        if (Gst != 0)
                        {			//繰り返し処理
                            if (Cst > 0)
                            {
                                // Still inside the sideways block: scroll to the next columns and
                                // check again.
                                if (C <= Ced)
                                {
                                    fsTblScroll();
                                    fsTypeChange(G);		//表示前処理
                                    step = ExecStep.CheckRange;
                                    break;
                                }
                            }
                            // Next row: C goes back to the first repeat field; with Ge = 5 and G =
                            // 5 becoming 6, fsTblScroll moves the window to rows 2 to 6 and Wg to
                            // 5.
                            if (G < GMax)
                            {
                                G += 1;
                                Wg += 1;
                                C = Gst;
                                fsTblScroll();
                                step = ExecStep.CheckRange;
                                break;
                            }
                            // After the last row, fields following the repeat block are entered
                            // next; with Ged = 6 and FDMax = 8, fields 7 and 8 come before
                            // AreaEnd.
                            if (FDMax > Ged && C <= FDMax)
                            {
                                step = ExecStep.PreEntry;
                                break;
                            }
                        }
                        step = ExecStep.AreaEnd;
                        break;

                    case ExecStep.AreaEnd:			//･･･入力エリア終了
                        // GMax takes the real row count and the table is put back on its first row
                        // before the final check.
                        GMax = BodyTbl.fDataMax;
                        BodyTbl.Restore(1);	//テーブルを1bufにする
                        // First arrival: run fsFinalCheck, set Ckmd and reset to the first page,
                        // then walk all fields again with Msg 12; a second arrival, or no rows,
                        // ends the pass and clears Ckmd.
                        if (Ckmd == false)
                        {
                            fsFinalCheck();
                            Ckmd = true;
                            GMax = BodyTbl.fDataMax;
                            G = 1;
                            Wg = 1;
                            G1 = 1;
                            G2 = Ge;
                            C1 = Cst;
                            if (Cst > 0)
                            {
                                C2 = Cst + Ce - 1;
                            }
                            else
                            {
                                C2 = 0;
                            }
                            fsFieldDsp();
                            Msg = 12;
                            if (GMax != 0)
                            {
                                step = ExecStep.ResetCursor;
                                break;
                            }
                        }
                        Ckmd = false;
                        step = ExecStep.NormalEnd;
                        break;

                    case ExecStep.NormalEnd:		//･･･通常終了
                        ((sapForm)FORM).l999.Text = "";
                        // FDMax + 1 marks that no item is active; InputCheck and MouseClick test C
                        // against FDMax for this.
                        C = FDMax + 1;
                        step = ExecStep.Prompt;
                        break;

                    case ExecStep.Prompt:
                        ((sapForm)FORM).l990.Text = "";
                        // Repeat-part buttons are disabled in input mode; the prompt hook sets the
                        // command buttons and the scroll bars are sized to the table.
                        fsIrButtonSet(false);		//ボタンを使用不可にする
                        fsPromptSet();				//ボタンプロンプト
                        fsScrollSet();				//スクロールバーセット
                        step = ExecStep.WaitEntry;
                        break;

                    case ExecStep.WaitEntry:
                        ((sapForm)FORM).F990.Text = "";
                        ((sapForm)FORM).F990.Focus();
                        bEventProcessing = false;
                        // The next event resumes in InputMode.
                        return 6300;

                    case ExecStep.LineDelete:		//･･･行単位の削除（押された時）
                        // With the line delete disabled, F6 just returns to the prompt.
                        if (DDelFlg == false)
                        {
                            step = ExecStep.NormalEnd;
                            break;
                        }
                        if (fsAllDelb() == true)
                        {
                            fsButtonAllClr();
                            ((sapForm)FORM).l999.Text = " 何行目の削除ですか？";
                            ((sapForm)FORM).l990.Text = "明細行番号は？";
                            ((sapForm)FORM).F990.Text = "";
                            fsButtonSet(9, "F9:取消");
                            bEventProcessing = false;
                            // Hand cursors show the boxes can be clicked to pick a row, and the
                            // vertical scroll bar is disabled, which keeps G1 fixed while the row
                            // number is chosen.
                            fsCursorSet();
                            // The next event resumes at LineNoEntry.
                            return 7610;
                        }
                        ((sapForm)FORM).l999.Text = " 登録されていません。";
                        step = ExecStep.Prompt;
                        break;

                    case ExecStep.LineNoEntry:		//･･･削除行番号入力
                        // Activation (Msg 22) asks for the row number again.
                        if (Msg == 22)
                        {
                            step = ExecStep.LineDelete;
                            break;
                        }
                        if (Msg == 24)
                        {
                            fsCursorReset();
                            step = ExecStep.NormalEnd;
                            break;
                        }
                        if (Msg == 18)
                        {
                            // A click on a repeat box puts its row number G1 + j - 1 into the
                            // command box; with G1 = 6 a click on slot 2 gives row 7, formatted by
                            // Common.NFmt.
                            for (int i = Gst; i <= Ged; i++)
                            {
                                for (int j = 1; j <= Ge; j++)
                                {
                                    if (sender == FDNo[i, j])
                                    {
                                        ((sapForm)FORM).F990.Text = Common.NFmt(G1 + j - 1, 5, 0, 0, 0);
                                    }
                                }
                            }
                        }
                        // Only Enter or a click go on to read the number; any other key asks
                        // again.
                        if (Msg != 12 && Msg != 18)
                        {
                            step = ExecStep.LineDelete;
                            break;
                        }
                        Wrkx = ((sapForm)FORM).F990.Text;
                        if (Common.NumCheck(Wrkx) == false)
                        {
                            step = ExecStep.LineDelete;
                            break;
                        }
                        DelNo = (int)Common.CVal(Wrkx);
                        // The row must be on screen and hold data, the same rule as NumberEntry.
                        if (DelNo < G1 || DelNo > G2 || DelNo > BodyTbl.fDataMax)
                        {
                            step = ExecStep.LineDelete;
                            break;
                        }
                        step = ExecStep.LineDeleteConfirm;
                        break;

                    case ExecStep.LineDeleteConfirm:		//･･･行削除確認
                        if (fsDtlDelb() == true)
                        {
                            fsButtonAllClr();
                            fsButtonSet(9, "F9:取消");
                            fsButtonSet(12, "F12:続行");
                            ((sapForm)FORM).l999.Text = " 削除していいですか？";
                            ((sapForm)FORM).l990.Text = "削除しますか？";
                            ((sapForm)FORM).F990.Text = "";
                            // The chosen row is greyed with its colours saved in Tag2 for
                            // fsDtlBlinkClr.
                            fsDtlBlink();
                            ((sapForm)FORM).F990.Focus();
                            bEventProcessing = false;
                            // The next event resumes at LineDeleteAnswer.
                            return 7630;
                        }
                        ((sapForm)FORM).l999.Text = " 登録されていません。";
                        step = ExecStep.Prompt;
                        break;

                    case ExecStep.PageUp:			//･･･上ボタン
                        // Moves the cursor up one page, not below row 1; with G = 12 and Ge = 5, G
                        // becomes 7 and fsTblScroll shows rows 7 to 11.
                        if (G > 1)
                        {           //G繰り返し行数（01始まり）、GMAX:繰り返し回数
                            G -= Ge;
                            if (G < 1)
                            {
                                G = 1;
                            }
                            Wg = 1;
                            fsTblScroll();
                            fsTypeChange(G);        //表示前処理
                        }
                        bEventProcessing = false;
                        // From item entry the item is shown again; from input mode the screen just
                        // waits.
                        if (fReturnNo != 2600)
                        {
                            step = ExecStep.WaitEntry;
                            break;
                        }
                        step = ExecStep.PreEntry;
                        break;

                    case ExecStep.PageDown:			//･･･下ボタン
                        // Only pages when rows lie below the window; with G = 3, Ge = 5 and 12
                        // rows, G becomes 8 and fsTblScroll shows rows 4 to 8.
                        if (G2 < BodyTbl.fDataMax)
                        {           //G繰り返し行数（01始まり）、GMAX:繰り返し回数
                            G += Ge;
                            if (G > BodyTbl.fDataMax)
                            {
                                G = BodyTbl.fDataMax;
                            }
                            Wg = Ge;
                            fsTblScroll();
                            fsTypeChange(G);        //表示前処理
                        }
                        bEventProcessing = false;
                        if (fReturnNo != 2600)
                        {
                            step = ExecStep.WaitEntry;
                            break;
                        }
                        step = ExecStep.PreEntry;
                        break;

                    case ExecStep.LineUp:			//･･･一行上
                        // Moves the window up one row and the cursor to its top row; with Ge = 5,
                        // rows 3 to 7 become 2 to 6.
                        if (G1 > 1)
                        {           //G繰り返し行数（01始まり）、GMAX:繰り返し回数
                            G1 -= 1;
                            if (G1 < 1)
                            {
                                G1 = 1;
                            }
                            G2 = G1 + Ge - 1;
                            G = G1;
                            Wg = 1;
                            fsFieldDsp();
                            // Maximum is raised first because a ScrollBar refuses a Value outside
                            // Minimum to Maximum.
                            if (fScrollV.Maximum < G1)
                            {
                                fScrollV.Maximum = G1;
                            }
                            fScrollV.Value = G1;
                            fsTypeChange(G);        //表示前処理
                        }
                        bEventProcessing = false;
                        if (fReturnNo != 2600)
                        {
                            step = ExecStep.WaitEntry;
                            break;
                        }
                        step = ExecStep.PreEntry;
                        break;

                    case ExecStep.LineDown:			//･･･一行下
                        // Moves the window down one row and the cursor to its bottom row; rows 1
                        // to 5 become 2 to 6 when a sixth row exists.
                        if (G2 < BodyTbl.fDataMax)
                        {           //G繰り返し行数（01始まり）、GMAX:繰り返し回数
                            G2 += 1;
                            if (G2 > BodyTbl.fDataMax)
                            {
                                G2 = BodyTbl.fDataMax;
                            }
                            G1 = G2 - Ge + 1;
                            G = G2;
                            Wg = Ge;
                            fsFieldDsp();
                            if (fScrollV.Maximum < G1)
                            {
                                fScrollV.Maximum = G1;
                            }
                            fScrollV.Value = G1;
                            fsTypeChange(G);        //表示前処理
                        }
                        bEventProcessing = false;
                        if (fReturnNo != 2600)
                        {
                            step = ExecStep.WaitEntry;
                            break;
                        }
                        step = ExecStep.PreEntry;
                        break;

                    case ExecStep.RepeatButton:
                        // A repeat-part button in input mode either starts a selection or returns
                        // to the prompt.
                        if (fsButtonDown(sender) == 37) //処理中に延長等の処理が受け付けかどうか
                        {
                            Msg = 37;
                            step = ExecStep.ItemCheck;
                            break;
                        }
                        bEventProcessing = false;
                        if (fReturnNo != 2600)
                        {
                            step = ExecStep.Prompt;
                            break;
                        }
                        step = ExecStep.PreEntry;
                        break;

                    case ExecStep.FrameResize:
                        // Takes the row count chosen on the form; with G1 = 1 and Ge going from 10
                        // to 6, G2 becomes 6 and a cursor in slot 8 moves to slot 6, row 6.
                        if (((sapForm)FORM).fWgLine > 0)
                        {
                            Ge = ((sapForm)FORM).fWgLine;
                            G2 = G1 + Ge - 1;
                            if (Wg > Ge)
                            {
                                Wg = Ge;
                                G = G1 + Wg - 1;
                            }
                            // Boxes are re-laid out before redisplay because the row height may
                            // have changed.
                            fsFieldReset();
                            fsFieldDsp();
                            fsScrollSet();
                            fsTypeChange(G);
                        }
                        bEventProcessing = false;
                        if (fReturnNo != 2600)
                        {
                            step = ExecStep.WaitEntry;
                            break;
                        }
                        step = ExecStep.PreEntry;
                        break;

                    case ExecStep.WindowClose:		//･･･終了処理
                        //メッセージ、情報付き終了（フォームの終了）
                        fsWindowClose();
                        bEventProcessing = false;
                        // With fPoint at 0, only an event whose sender is the form gets past the
                        // first check again, and it restarts at AllClear.
                        return 0;
                }
            }
        }

        /// <summary>
        /// ボタンの色を戻す
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void fsCursorSet()
        {
            //'ポインターの設定
            for (int i = 1; i <= FDMax; i++)
            {
                // Covers fields outside the repeat block through row 0 and, when FTyp is 0, the
                // repeat boxes of every visible slot; of the sideways fields only the first Ce
                // columns have boxes.
                if (i >= Gst && i <= Ged)
                {
                    if (FTyp == 0)
                    {
                        for (int j = 1; j <= Ge; j++)
                        {
                            if (Cst == 0 || (Cst > 0 && (i <= Cst + Ce - 1)))
                            {
                                FDNo[i, j].Cursor = Cursors.Hand;
                            }
                        }
                    }
                }
                else
                {
                    FDNo[i, 0].Cursor = Cursors.Hand;
                }
            }

            // The scroll bar is disabled so the visible rows cannot change while a row is being
            // picked.
            if (fScrollV != null)
            {
                fScrollV.Enabled = false;
            }
        }

        /// <summary>
        /// ボタンの色を元に戻す
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void fsCursorReset()
        {
            //'ポインターの設定
            for (int i = 1; i <= FDMax; i++)
            {
                // Mirror of fsCursorSet: the same boxes get the I-beam back and the scroll bar is
                // enabled again.
                if (i >= Gst && i <= Ged)
                {
                    if (FTyp == 0)
                    {
                        for (int j = 1; j <= Ge; j++)
                        {
                            if (Cst == 0 || (Cst > 0 && (i <= Cst + Ce - 1)))
                            {
                                FDNo[i, j].Cursor = Cursors.IBeam;
                            }
                        }
                    }
                }
                else
                {
                    FDNo[i, 0].Cursor = Cursors.IBeam;
                }
            }
            if (fScrollV != null)
            {
                fScrollV.Enabled = true;
            }
        }

        /// <summary>
        /// 文字色の初期化処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void fsFieldReset()                           //'フィールドリセットNO
        {
            // Places each box at the bottom of its panel with a 1-pixel margin, 6 pixels narrower
            // than the panel, and applies MLen.
            for (int i = 1; i <= FDMax; i++)
            {
                if (i >= Gst && i <= Ged)
                {
                    if (FTyp == 0)
                    {
                        for (int j = 1; j <= Ge; j++)
                        {
                            if (Cst == 0 || (Cst > 0 && (i <= Cst + Ce - 1)))
                            {
                                FDNo[i, j].Left = 1;
                                FDNo[i, j].Top = FDNo[i, j].Parent.Height - FDNo[i, j].Height - 1;
                                FDNo[i, j].Width = FDNo[i, j].Parent.Width - 6;
                                FDNo[i, j].MaxLength = MLen[i];
                            }
                        }
                    }
                }
                else
                {
                    FDNo[i, 0].Left = 1;

                    // Fixed3D panels need a 5-pixel bottom margin; with a 24-pixel panel and a
                    // 19-pixel box, Top is 0 instead of 4.
                    if (((Panel)FDNo[i, 0].Parent).BorderStyle == BorderStyle.Fixed3D)
                    { 
                        FDNo[i, 0].Top = FDNo[i, 0].Parent.Height - FDNo[i, 0].Height - 5;
                    }
                    else
                    {
                        FDNo[i, 0].Top = FDNo[i, 0].Parent.Height - FDNo[i, 0].Height - 1;
                    }
                    FDNo[i, 0].Width = FDNo[i, 0].Parent.Width - 6;
                    FDNo[i, 0].MaxLength = MLen[i];
                }
            }
        }

        /// <summary>
        /// 画面クリア処理
        /// <para>引数１　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void fsTblAllClr()
        {
            // Events are attached on the first full clear only, so no handler runs twice.
            if (!bEventSet)
            {
                bEventSet = true;
                fsEventSet();//リストビュー等のイベント有効
            }
            // Clears in this order: box layout, then the table-reload, header and body hooks.
            fsFieldReset();//フィールドネームインシャル値
            fsTblClr3();
            fsTblClr1();
            fsTblClr2();
            fsIrButtonSet(true);//ボタンを使用可能にする。
            // The delete switch is lowered so the body hooks load data as an ordinary load.
            fDelSw = false;//削除スイッチ＝オフ  サブファイルロード用
            ((sapForm)FORM).l990.Text = "";
            ((sapForm)FORM).l999.Text = "";
            ((sapForm)FORM).F990.Text = "";
        }

        /// <summary>
        /// 画面クリア処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void fsTblClr()
        {
            // Header and body clear without the table reload, layout reset or message clearing
            // done by fsTblAllClr.
            fsTblClr1();
            fsTblClr2();
            fsIrButtonSet(true);//ボタンを使用可能にする。
        }

        /// <summary>
        /// 入力唯一項目ボタンセット処理
        /// <para>引数１　　： b</para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void fsIrButtonSet(bool b)
        {
            // Enables or disables fButton entries 1 to fIrMax.
            for (int i = 1; i <= fIrMax; i++)
            {
                fButton[i].Enabled = b;
            }
        }

        /// <summary>
        /// チェック値処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void fsCheck0()
        {
            // Turns the "nothing read" markers into plain values, 0 for a number field and an
            // empty string for others, then sets R to the no-error value 0.
            if (Typ[C] == 0 && Wrkn == -9999999999m)
            {
                Wrkn = 0;
            }
            else if (Typ[C] > 0 && Common.CompStr(Wrkx, Common.Rep("@", 60)) == 0)
            {
                Wrkx = "";
            }
            R = 0;
        }

        /// <summary>
        /// 明細表示切り替え
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void fsTblScroll()
        {
            // With neither a row window nor a column window there is nothing to scroll.
            if (G2 == 0 && C2 == 0)
            {
                return;
            }

            // When the cursor is already on screen the window and scroll bars are left as they
            // are.
            if (G >= G1 && G <= G2 && C >= C1 && C <= C2)   //マウスにより範囲を超過していなければ
            {
                return;                                     //処理を終了
            }

            // Scrolls up so that G becomes the top row; with G1 = 8 and G = 5, G1 becomes 5, G2 9
            // and Wg 1.
            if (G < G1)                                     //GがGR1未満（繰り返しの先頭より以前）ならば
            {
                G1 -= (G1 - G);                             //繰り返し表示先頭位置を更新
                if (G1 < 1)
                {
                    G1 = 1;                                 //下限設定
                }
                G2 = G1 + Ge - 1;                           //G2（末尾繰り返し位置）の再計算
                Wg = G - G1 + 1;

            }

            // Scrolls down so that G becomes the bottom row, capped at GMax; with Ge = 5 and G = 9
            // past G2 = 5, G2 becomes 9, G1 5 and Wg 5.
            if (G > G2)                                     //GがGR2より大きい（繰り返し末尾より後ろ）なら
            {
                G2 += (G - G2);                             //繰り返し表示末尾位置を更新
                if (G2 > GMax)
                {
                    G2 = GMax;                              //上限設定
                }
                G1 = G2 - Ge + 1;                           //GR2を再計算
                if (G1 < 1)
                {
                    G1 = 1;                                 //下
                }
                Wg = G - G1 + 1;

            }

            // Sideways scrolling moves a whole page of Ce columns, clamped to Cst, and puts Wc on
            // the window edge.
            if (Cst > 0 && C < C1)                          //横
            {
                C1 -= Ce;
                if (C1 < Cst)
                {
                    C1 = Cst;
                }

                C2 = C1 + Ce - 1;
                Wc = Ce;

            }

            // With Cst = 10, Ced = 20, Ce = 4, C1 = 10 and C = 14, C2 becomes 17, C1 14 and Wc 1.
            if ((Cst > 0 && C > C2))
            {
                C2 += Ce;

                if (C2 > Ced)
                {
                    C2 = Ced;
                }
                C1 = C2 - Ce + 1;

                Wc = 1;
            }

            fsFieldDsp();                                   //表示項目のobjectのvalueを格納

            // Maximum is raised before Value for the same range reason as in LineUp.
            if (fScrollV.Maximum < G1)
            {
                fScrollV.Maximum = G1;
            }
            if (fScrollH.Maximum < C1)
            {
                fScrollH.Maximum = C1;
            }

            fScrollV.Value = G1;                            //スクロールバーの値を表示先頭明細に合わせる
            fScrollH.Value = C1;
        }

        /// <summary>
        /// スクロールバーセット
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void fsScrollSet()
        {
            // The vertical bar shows only with a repeat block holding more rows than fit; with 12
            // rows and Ge = 5, the thumb can reach Value 8, the same top row as V_Scroll's Last.
            if (BodyTbl.fDataMax > Ge && Gst != 0)
            {
                fScrollV.Visible = true;
                fScrollV.Minimum = 1;
                fScrollV.Maximum = BodyTbl.fDataMax;
                fScrollV.LargeChange = Ge;
                fScrollV.SmallChange = 1;
                fScrollV.Value = G1;
            }
            else
            {
                fScrollV.Visible = false;
            }

            // The horizontal bar shows only when the sideways fields do not fit in one window.
            if (Ced > Cst + Ce - 1 && Cst != 0)
            {
                fScrollH.Visible = true;
                fScrollH.Minimum = Cst;
                fScrollH.Maximum = Ced;
                fScrollH.LargeChange = Ce;
                fScrollH.SmallChange = 1;
                fScrollH.Value = C1;
            }
            else
            {
                fScrollH.Visible = false;
            }
        }

        /// <summary>
        /// スクロールバー非表示
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void fsScrollReset()
        {
            // Hidden, not disabled; fsScrollSet makes them visible again.
            fScrollV.Visible = false;
            fScrollH.Visible = false;

        }

        /// <summary>
        /// 一行点滅	
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>	
        /// </summary>
        /// <remarks></remarks>
        public void fsDtlBlink()
        {
            // Screen slot of the row to delete; DelNo = 7 with G1 = 6 greys slot 2.
            int zI;
            zI = DelNo - G1 + 1;
            for (int i = Gst; i <= Ged; i++)
            {
                ((Common.FIELDCOLOR)FDNo[i, zI].Tag).Tag2 = FDNo[i, zI].BackColor;
                ((Common.FIELDCOLOR)FDNo[i, zI].Parent.Tag).Tag2 = FDNo[i, zI].Parent.BackColor;
                FDNo[i, zI].BackColor = Color.Gray;
                FDNo[i,zI].Parent.BackColor = Color.Gray;
            }
        }

        /// <summary>
        /// 全域点滅	
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>	
        /// </summary>
        /// <remarks></remarks>
        public void fsAllBlink()
        {
            // Header fields before the repeat block and every visible repeat slot are greyed, each
            // with box and panel colours saved in Tag2.
            for (int i = 1; i < Gst; i++)
            {
                ((Common.FIELDCOLOR)FDNo[i, 0].Tag).Tag2 = FDNo[i, 0].BackColor;
                ((Common.FIELDCOLOR)FDNo[i, 0].Parent.Tag).Tag2 = FDNo[i, 0].Parent.BackColor;

                FDNo[i, 0].BackColor = Color.Gray;
                FDNo[i, 0].Parent.BackColor = Color.Gray;
            }
            for (int j = 1; j <= Ge; j++)
            {
                for (int i = Gst; i <= Ged; i++)
                {
                    ((Common.FIELDCOLOR)FDNo[i, j].Tag).Tag2 = FDNo[i, j].BackColor;
                    ((Common.FIELDCOLOR)FDNo[i, j].Parent.Tag).Tag2 = FDNo[i, j].Parent.BackColor;

                    FDNo[i, j].BackColor = Color.Gray;
                    FDNo[i, j].Parent.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// 全域点滅	
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>	
        /// </summary>
        /// <remarks></remarks>
        public void fsFlatBlink()
        {
            // Used when there is no repeat block: every field's row-0 box and panel are greyed.
            for (int i = 1; i <= FDMax; i++)
            {
                ((Common.FIELDCOLOR)FDNo[i, 0].Tag).Tag2 = FDNo[i, 0].BackColor;
                ((Common.FIELDCOLOR)FDNo[i, 0].Parent.Tag).Tag2 = FDNo[i, 0].Parent.BackColor;

                FDNo[i, 0].BackColor = Color.Gray;
                FDNo[i, 0].Parent.BackColor = Color.Gray;
            }
        }

        /// <summary>
        /// '一行点滅クリア	
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>	
        /// </summary>
        /// <remarks></remarks>
        public void fsDtlBlinkClr()
        {
            // Restores from Tag2, so DelNo and G1 must be unchanged since fsDtlBlink.
            int zI;
            zI = DelNo - G1 + 1;
            for (int i = Gst; i <= Ged; i++)
            {
                FDNo[i, zI].BackColor = (Color)((Common.FIELDCOLOR)FDNo[i, zI].Tag).Tag2;
                FDNo[i, zI].Parent.BackColor = (Color)((Common.FIELDCOLOR)FDNo[i, zI].Parent.Tag).Tag2;
            }
        }

        /// <summary>
        /// '全域点滅クリア	
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>	
        /// </summary>
        /// <remarks></remarks>
        public void fsAllBlinkClr()
        {
            // Restores exactly the boxes fsAllBlink greyed.
            for (int i = 1; i < Gst; i++)
            {
                FDNo[i, 0].BackColor = (Color)((Common.FIELDCOLOR)FDNo[i, 0].Tag).Tag2;
                FDNo[i,0].Parent.BackColor = (Color)((Common.FIELDCOLOR)FDNo[i, 0].Parent.Tag).Tag2;
            }

            for (int j = 1; j <= Ge; j++)
            {
                for (int i = Gst; i <= Ged; i++)
                {
                    FDNo[i, j].BackColor = (Color)((Common.FIELDCOLOR)FDNo[i, j].Tag).Tag2;
                    FDNo[i, j].Parent.BackColor = (Color)((Common.FIELDCOLOR)FDNo[i, j].Parent.Tag).Tag2;
                }
            }
        }

        /// <summary>
        /// '全域点滅クリア	
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>	
        /// </summary>
        /// <remarks></remarks>
        public void fsFlatBlinkClr()
        {
            // Restores exactly the boxes fsFlatBlink greyed.
            for (int i = 1; i <= FDMax; i++)
            {
                FDNo[i, 0].BackColor = (Color)((Common.FIELDCOLOR)FDNo[i, 0].Tag).Tag2;
                FDNo[i, 0].Parent.BackColor = (Color)((Common.FIELDCOLOR)FDNo[i, 0].Parent.Tag).Tag2;
            }
        }

        public void fsWindowClose()
        {
            FORM.Close();
        }

        /// <summary>
        /// //Ctrl+Nキー　プログラム名表示処理
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void ProgramNameDsp()
        {
            string zPrgName = "";

            // For the form named sapWkg the print object's text is appended to the name.
            if (FORM.Name == "sapWkg")
            {
                zPrgName = FORM.Name + "(" + Prt.ToString() + ")";
            }
            else
            {
                zPrgName = FORM.Name;
            }

            MessageBox.Show(FORM, zPrgName, "モジュール名",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion
        #region イベント設定
        /// <summary>
        /// キーダウンイベント
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Maps keys to Msg: Tab and Enter 12, with Shift 13, arrows 30 and 31, page keys 32
            // and 33, Alt+Insert 44, Alt+Delete 45, F5 38, F6 39, F8 and F9 24, F10 26, F11 25,
            // F12 16; each result is stored in fPoint so the next event resumes where this one
            // stopped.
            switch (e.KeyCode)
            {
                case Keys.Tab:
                    if (e.Shift == true)
                    {
                        Msg = 13;
                        fPoint = fsExecute(fPoint, sender);
                        return;
                    }
                    Msg = 12;
                    fPoint = fsExecute(fPoint, sender);
                    return;

                case Keys.Return:
                    if (e.Shift == true)
                    {
                        Msg = 13;
                        fPoint = fsExecute(fPoint, sender);
                        return;
                    }
                   // Ctrl+Enter is ignored and reaches no step.
                   if (e.Control == true)
                    {
                        //未使用  リストビューを=≠変化させる際使用
                        return;
                    }
                    Msg = 12;
                    fPoint = fsExecute(fPoint, sender);
                    return;

                case Keys.Up:
                    Msg = 30;
                    fPoint = fsExecute(fPoint, sender);
                    return;

                case Keys.Down:
                    Msg = 31;
                    fPoint = fsExecute(fPoint, sender);
                    return;

                case Keys.Prior:
                    Msg = 32;
                    fPoint = fsExecute(fPoint, sender);
                    return;

                case Keys.Next:
                    Msg = 33;
                    fPoint = fsExecute(fPoint, sender);
                    return;

                case Keys.Insert:
                    if (e.Alt == true)
                    {
                        Msg = 44;
                        fPoint = fsExecute(fPoint, sender);
                        return;
                    }
                    return;

                case Keys.Delete:
                    if (e.Alt == true)
                    {
                        Msg = 45;
                        fPoint = fsExecute(fPoint, sender);
                        return;
                    }
                    return;

                case Keys.F5:
                    Msg = 38;
                    fPoint = fsExecute(fPoint, sender);
                    return;

                case Keys.F6:
                    Msg = 39;
                    fPoint = fsExecute(fPoint, sender);
                    return;

                case Keys.F8:
                    Msg = 24;
                    fPoint = fsExecute(fPoint, sender);
                    return;

                // F9 sends the same 24 as F8; whether it ends, confirms or cancels depends on the
                // step waiting, e.g. AllDeleteAnswer treats 24 as cancel.
                case Keys.F9:
                    Msg = 24;
                    fPoint = fsExecute(fPoint, sender);
                    return;

                case Keys.F10:
                    Msg = 26;
                    fPoint = fsExecute(fPoint, sender);
                    return;

                case Keys.F11:
                    Msg = 25;
                    fPoint = fsExecute(fPoint, sender);
                    return;

                case Keys.F12:
                    Msg = 16;
                    fPoint = fsExecute(fPoint, sender);
                    return;

                // Ctrl+N shows the form name, then Msg 22 re-shows the current item or the prompt.
                case Keys.N:
                    if (e.Control == true)
                    {
                        Msg = 22;
                        ProgramNameDsp(); //プログラム名表示処理
                        fPoint = fsExecute(fPoint, sender);
                    }
                    return;
            }
        }

        /// <summary>
        /// キープレスイベント
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Number and date fields take only characters that keep the typed text numeric by
            // Common.NumCheck; Backspace and Tab pass this test, while Enter and Esc are dropped.
            if (Typ[C] == 0 || Typ[C] == 3)
            {
                if (e.KeyChar == '\r' || e.KeyChar == (char)27 || e.KeyChar == '\b' || e.KeyChar == '\t')
                {
                    if (e.KeyChar == '\r' || e.KeyChar == (char)27)
                    {
                        e.Handled = true; //キーイベントキャンセル

                        //「Handled」プロパティ
                        // キーイベントのハンドラが値を
                        // true に設定しているかどうかを示す値を取得または設定。値は、
                        // キーイベントが既に処理されているかどうかを示す。
                    }
                    else
                    {
                        e.Handled = false; //キーイベントを処理できるように
                    }
                }
                else
                {
                    if (Common.NumCheck(Common.TypedText((TextBox)sender, e.KeyChar)) == false)
                    {
                        e.Handled = true; //キーイベントキャンセル
                    }
                    else
                    {
                        e.Handled = false; //キーイベントを処理できるように
                    }
                }
            }
            else
            {
                // Other field types accept every character except Enter and Esc.
                if (e.KeyChar == '\r' || e.KeyChar == (char)27)
                {
                    e.Handled = true; //キーイベントキャンセル
                }
                else
                {
                    e.Handled = false; //キーイベントを処理できるように
                }
            }

            //Enterでフォーカスを移動しない場合には、必ず処理
            if (e.KeyChar == '\t')
            {
                // Tab is dropped here whatever was decided above.
                e.Handled = true;
            }
        }

        /// <summary>
        /// マウススクロールイベント
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void Form_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel up is handled like the Up key (30), wheel down like Down (31).
            if (e.Delta > 0)
            {
                Msg = 30;
                fPoint = fsExecute(fPoint, sender);
            }
            else
            {
                Msg = 31;
                fPoint = fsExecute(fPoint, sender);
            }
        }

        /// <summary>
        /// アクティブ時処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void Form_Activated(object sender, EventArgs e)
        {
            // Activation during a running step is ignored; with fPoint at 0 and the form as
            // sender, this call starts the machine at AllClear.
            if (bEventProcessing)
            {
                return;
            }
            Msg = 22;
            fPoint = fsExecute(fPoint, sender);
        }

        /// <summary>
        /// フォームクローズ時
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void Form_Closed(object sender, EventArgs e)
        {
            // Runs after the form has closed.
            fsFinal();
        }

        /// <summary>
        /// フォームクローズ時
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // fsFinalWait may cancel the close through e.
            fsFinalWait(e);
        }

        /// <summary>
        /// カレンダー日付選択イベント
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void Calendar_Select(object sender, DateRangeEventArgs e)
        {
            // Keeps the first 10 characters of the date's text, which in a yyyy/MM/dd culture is
            // the date without time; ItemMove copies it into the field.
            fCalendar = e.Start.Date.ToString().Substring(0, 10);
            Msg = 12;
            fPoint = fsExecute(fPoint, sender);
        }

        /// <summary>
        /// マウスクリック
        /// <para>引数　　　：sender　イベントを起こした元のオブジェクト</para>
        /// <para>戻値　　　：</para>
        /// </summary>
        /// <remarks></remarks>
        public void Object_MouseDown(object sender, MouseEventArgs e)
        {

            // A press on the box last recorded is not sent again.
            if (fMouseLeave != sender)
            {
                Msg = 18;
                fPoint = fsExecute(fPoint, sender);
            }
            fMouseLeave = sender;//最終マウス滞在ポジションの格納
        }

        /// <summary>
        /// オプションクリック
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void Option_Click(object sender, EventArgs e)
        {
            // The option is recorded as the last touched control after the step runs.
            Msg = 19;
            fPoint = fsExecute(fPoint, sender);
            fMouseLeave = sender;
        }

        /// <summary>
        /// チェックボックスクリック
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void Check_Click(object sender, EventArgs e)
        {
            Msg = 21;
            fPoint = fsExecute(fPoint, sender);
            fMouseLeave = sender;
        }

        /// <summary>
        /// V_Scroll
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void V_Scroll(object sender, ScrollEventArgs e)
        {
            // Maps the scroll action to a new top row; Last and the increments cap it at rows - Ge
            // + 1, so 12 rows with Ge = 5 give 8.
            switch (e.Type)
            {
                case ScrollEventType.First:
                    G1 = 1;
                    break;
                case ScrollEventType.Last:
                    G1 = BodyTbl.fDataMax - Ge + 1;
                    break;
                case ScrollEventType.LargeDecrement:
                    G1 -= Ge;
                    if (G1 < 1)
                    {
                        G1 = 1;
                    }
                    break;
                case ScrollEventType.LargeIncrement:
                    G1 += Ge;
                    if (G1 > BodyTbl.fDataMax - Ge + 1)
                    {
                        G1 = BodyTbl.fDataMax - Ge + 1;
                    }
                    break;
                case ScrollEventType.SmallDecrement:
                    G1 -= 1;
                    if (G1 < 1)
                    {
                        G1 = 1;
                    }
                    break;
                case ScrollEventType.SmallIncrement:
                    G1 += 1;
                    if (G1 > BodyTbl.fDataMax - Ge + 1)
                    {
                        G1 = BodyTbl.fDataMax - Ge + 1;
                    }
                    break;
                case ScrollEventType.ThumbPosition:
                    G1 = e.NewValue;
                    break;
                case ScrollEventType.ThumbTrack:
                    G1 = e.NewValue;
                    break;
            }
            // The cursor moves to the top visible row and the rows are redrawn before Msg 27
            // reaches the machine.
            G2 = G1 + Ge - 1;
            G = G1;
            Wg = 1;
            fsFieldDsp();
            Msg = 27;
            fPoint = fsExecute(fPoint, sender);
        }

        /// <summary>
        /// H_Scroll
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void H_Scroll(object sender, ScrollEventArgs e)
        {
            // The cursor follows the scroll only if it was inside the visible columns before.
            bool bCurFlg = true;
            if (C < C1 || C > C2)
            {
                bCurFlg = false;
            }
            switch (e.Type)
            {
                case ScrollEventType.First:
                    C1 = Cst;
                    break;
                case ScrollEventType.Last:
                    C1 = Ced - Ce + 1;
                    break;
                case ScrollEventType.LargeDecrement:
                    C1 -= Ce;
                    if (C1 < Cst)
                    {
                        C1 = Cst;
                    }
                    break;
                case ScrollEventType.LargeIncrement:
                    C1 += Ce;
                    if (C1 > Ced - Ce + 1)
                    {
                        C1 = Ced - Ce + 1;
                    }
                    break;
                case ScrollEventType.SmallDecrement:
                    C1 -= 1;
                    if (C1 < Cst)
                    {
                        C1 = Cst;
                    }
                    break;
                case ScrollEventType.SmallIncrement:
                    C1 += 1;
                    if (C1 > Ced - Ce + 1)
                    {
                        C1 = Ced - Ce + 1;
                    }
                    break;
                case ScrollEventType.ThumbPosition:
                    C1 = e.NewValue;
                    break;
                case ScrollEventType.ThumbTrack:
                    C1 = e.NewValue;
                    break;
            }
            // With Cst = 10, Ced = 20 and Ce = 4, Last sets C1 to 17 and C2 to 20.
            C2 = C1 + Ce - 1;
            if (bCurFlg)
            {
                C = C1;
            }
            fsFieldDsp();

            // A Typ 9 column cannot take the cursor, so C is put one before the window.
            if (Typ[C] == 9)//ヘッダー部ラベルに当たっていたら一つ横へ移動し、カーソルを表示。
            {
                C = C1 - 1;
            }
            // Msg 28 has no case of its own and ends in ItemCheck or WaitEntry.
            Msg = 28;
            fPoint = fsExecute(fPoint, sender);
        }

        /// <summary>
        /// ボタンクリック
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void Button_Click(object sender, EventArgs e)
        {
            // An untagged button is a repeat-part mover: Msg 17 runs first and a second call with
            // Msg 22 re-shows the item or prompt from the updated point.
            if (((Button)sender).Tag == null)
            {
                Msg = 17; //リピート部繰り返し移動ボタン判定処
                fPoint = fsExecute(fPoint, sender);
                Msg = 22;
                fPoint = fsExecute(fPoint, sender);
            }
            else
            {
                // The tag is a string holding a function key number; 5 to 12 send the same Msg as
                // the matching key.
                switch ((int)Common.CVal((string)((Button)sender).Tag))
                {
                    case 5://全行削除
                        Msg = 38;
                        fPoint = fsExecute(fPoint, sender);
                        break;

                    case 6://行削除
                        Msg = 39;
                        fPoint = fsExecute(fPoint, sender);
                        break;

                    case 8://確定
                        Msg = 24;
                        fPoint = fsExecute(fPoint, sender);
                        break;

                    case 9://終了・取消
                        Msg = 24;
                        fPoint = fsExecute(fPoint, sender);
                        break;

                    case 10:
                        Msg = 26;
                        fPoint = fsExecute(fPoint, sender);
                        break;

                    case 11:
                        Msg = 25;
                        fPoint = fsExecute(fPoint, sender);
                        break;

                    case 12://続行
                        Msg = 16;
                        fPoint = fsExecute(fPoint, sender);
                        break;
                }
            }
        }

        /// <summary>
        /// TabControlマウスUp
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        private void TabControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse over a tab re-shows the current item or prompt.
            Msg = 22;
            fPoint = fsExecute(fPoint, sender);
        }

        /// <summary>
        /// ボタン入口処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void Button_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ボタン出口処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void Button_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// テキスト入口処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void Text_Enter(object sender, EventArgs e)
        {
            ((Common.FIELDCOLOR)((TextBox)sender).Tag).Tag1 = ((TextBox)sender).BackColor;
            ((TextBox)sender).BackColor = Color.Aqua;
            ((Panel)((TextBox)sender).Parent).BackColor = Color.Aqua;
        }

        /// <summary>
        /// テキスト出口処理
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void Text_Leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = (Color)((Common.FIELDCOLOR)((TextBox)sender).Tag).Tag1;
            ((Panel)((TextBox)sender).Parent).BackColor = (Color)((Common.FIELDCOLOR)((TextBox)sender).Tag).Tag1;
            // Text_Leave restores the box and its panel to the colour saved by Text_Enter and
            // records the box as the last touched control.
            fMouseLeave = sender;
        }

        /// <summary>
        /// コンボクリック
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        public void Combo_Click(object sender, EventArgs e)
        {
            // Fires when the combo's list closes, with or without a change.
            Msg = 20;
            fPoint = fsExecute(fPoint, sender);
        }

        #region ツリービュー対応

        /// <summary>
        /// TreeViewイベント
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        private void tvSelect(object sender, TreeViewEventArgs e)
        {
            // Selection sends Msg 43: in item entry ItemMove routes it to TreeSelect, in input
            // mode it falls through to WaitEntry.
            Msg = 43;
            fPoint = fsExecute(fPoint, sender);
        }

        /// <summary>
        /// TreeViewイベント
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        private void tvEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// TreeViewマウスダウンイベント
        /// <para>引数　　　： </para>
        /// <para>戻値　　　： </para>
        /// </summary>
        /// <remarks></remarks>
        private void tvMouseDown(object sender, MouseEventArgs e)
        {
            // Position is relative to the tree view, kept for the hooks.
            mDownX = e.X;
            mDownY = e.Y;
        }
        #endregion
        #endregion
    }
}
