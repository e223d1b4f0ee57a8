/*
 * Runs a keyboard- and mouse-driven entry form over a grid of field controls, sending every user
 * event through one step machine, fsExecute. The event handlers that fsEventSet attaches each turn
 * a key, click, scroll or wheel turn into a Msg code and pass fPoint to fsExecute, then store the
 * point it returns back into fPoint. fsExecute moves the prompt (field number C, row G), validates
 * the current field's text by its Typ code, and calls the empty virtual fs* hooks that subclasses
 * override. It returns 2600 when it stops to wait for input, and the next event resumes at the
 * Logic step with its new Msg. The layout arrays must be filled first through fsFdSet and fsFeSet.
 * bEventProcessing keeps a nested event from re-entering the loop.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace CalvaNix
{
    /// <summary>
    /// Base for entry dialogs. FORM, Msg, fPoint and the virtual fsExecute and fsInitControl are
    /// not declared here, so they come from sacBase or its ancestors.
    /// </summary>
    public class sacDialog : sacBase
    {
        public sacStrLst HeadTbl = new sacStrLst();
        /// <summary>
        /// fsExecute and the scroll code treat BodyTbl.fDataMax as the number of detail rows. It
        /// bounds paging, wheel moves, the vertical scroll bar range and which rows a mouse click
        /// may select: up to one row past the last.
        /// </summary>
        public sacStrLst BodyTbl = new sacStrLst();
        /// <summary>
        /// Per-field type codes, indexed by field number from 1 to FDMax (at most 100). As used
        /// here: 0 is numeric, 2 is kanji text with IME on, 3 is a date with a pop-up calendar, 4
        /// is a ComboBox, 5 is a GroupBox of radio buttons and 6 is a CheckBox. 7 and 9 are skipped
        /// as display-only. 8 is skipped and processed as if Enter were pressed.
        /// </summary>
        public int[] Typ = new int[101];
        public int[] CKNo = new int[101];
        /// <summary>
        /// Message numbers per field for R values 1 to 3, filled by fsFeSet. LgChk reads ERNo[C,
        /// R], so fsLogicCheck must leave R at 0, 8, 9 or 1 to 3; any other value falls outside the
        /// second dimension. Column 0 is never set.
        /// </summary>
        public int[,] ERNo = new int[101, 4];
        /// <summary>
        /// Maximum text length per field. fsTblAllClr copies it into TextBox.MaxLength, and Logic2
        /// checks Common.Len of the text against it.
        /// </summary>
        public int[] MLen = new int[101];
        /// <summary>
        /// Single text box used instead of the grid cell when FTyp is nonzero and C lies in the
        /// band Gst..Ged. PSetSp then sets the IME mode on this box rather than on the cell.
        /// </summary>
        public TextBox FFDNo = new TextBox();
        public Panel FFDPanel = new Panel();
        /// <summary>
        /// Field controls as [field, row]. Row 0 holds fields outside the repeated band Gst..Ged.
        /// Rows 1 to Ge hold the visible rows of the band. For horizontally scrolled fields the
        /// first index is the display slot Cst..Cst+Ce-1, not the field number. Each entry is cast
        /// by Typ: TextBox for 0 to 3, ComboBox for 4, GroupBox for 5, CheckBox for 6.
        /// </summary>
        public object[,] FDNo = new object[101, 101];
        public Button[] fButton = new Button[21];
        public Button[] fbButton = new Button[13];
        /// <summary>
        /// fsScrollSet configures both bars, and the scrolling code keeps fScrollV.Value equal to
        /// G1 and fScrollH.Value equal to C1.
        /// </summary>
        public VScrollBar fScrollV = new VScrollBar();
        public HScrollBar fScrollH = new HScrollBar();
        public TreeView TVList = new TreeView();
        public ListView LVList = new ListView();
        /// <summary>
        /// Coordinates of the last mouse-down inside a TreeView, recorded by tvMouseDown.
        /// </summary>
        public int mDownX;
        public int mDownY;
        /// <summary>
        /// Last control that a TextBox left, or that a click went to. Object_MouseDown compares
        /// against it so a repeated press on the same text box does not start a new focus search.
        /// </summary>
        private object fMouseLeave;
        /// <summary>
        /// Re-entry guard. It is set while fsExecute runs its loop and cleared before each return.
        /// Form_Activated also checks it itself.
        /// </summary>
        public bool bEventProcessing;
        /// <summary>
        /// Only read by ProgramNameDsp, for one specific form name.
        /// </summary>
        public sacPrint Prt;
        /// <summary>
        /// When nonzero, fsTblAllClr leaves the band's text boxes unlaid out, and PSetSp switches
        /// the IME on FFDNo instead of the cell.
        /// </summary>
        public int FTyp;
        /// <summary>
        /// Highest field number. PNext2 leaves the field walk once C passes it.
        /// </summary>
        public int FDMax;
        /// <summary>
        /// Result of fsLogicCheck as LgChk reads it. 0 passes, 9 passes and then jumps C to Rc, 8
        /// refocuses without a message, and 1 to 3 select an ERNo message. fsInitHensuuSet and
        /// fsCheck0 reset it to 0.
        /// </summary>
        public int R;
        /// <summary>
        /// Message number handed to fsMsgDsp: ERNo[C, R] after a failed check, or 29 after a failed
        /// update.
        /// </summary>
        public int MsgNo;
        /// <summary>
        /// Field number that PNextChk moves C to when fsLogicCheck returned R = 9.
        /// </summary>
        public int Rc;
        public int DelNo;
        /// <summary>
        /// Copy of Msg taken just before fsItemMove runs, so the hook can see which event led to
        /// the move.
        /// </summary>
        public int svMsg;
        public int fwIndex;
        /// <summary>
        /// Current detail row, 1-based in BodyTbl. Wg is its slot within the visible rows.
        /// </summary>
        public int G;
        /// <summary>
        /// First field number of the repeated band. 0 means the form has no band, and every field
        /// then uses row 0 of FDNo.
        /// </summary>
        public int Gst;
        public int Ged;
        /// <summary>
        /// Last row the cursor may step into in NextPrv. fsFdSet stores its argument in Gmx, not
        /// here. GMax takes Gmx's value after a logic error in LgChk, and BodyTbl.fDataMax in
        /// Finish.
        /// </summary>
        public int GMax;
        public int Gmx;
        /// <summary>
        /// Number of band rows visible at once. It is the height of the G1..G2 window and the step
        /// of PageUp and PageDown.
        /// </summary>
        public int Ge;
        public int Gsa;
        /// <summary>
        /// G1 and G2 are the first and last rows currently shown. The scrolling code keeps G2 = G1
        /// + Ge - 1.
        /// </summary>
        public int G1;
        public int G2;
        /// <summary>
        /// Slot of G in the visible rows, from 1 to Ge, used as the row index into FDNo inside the
        /// band.
        /// </summary>
        public int Wg;
        /// <summary>
        /// Current field number, the prompt position. Entry sets it to 0 so that PNext's increment
        /// lands on field 1.
        /// </summary>
        public int C;
        /// <summary>
        /// Cst and Ced are the first and last field numbers of the horizontally scrolled range. A
        /// Cst of 0 turns horizontal scrolling off.
        /// </summary>
        public int Cst;
        public int Ced;
        /// <summary>
        /// Number of horizontally scrolled fields visible at once. It is the width of the C1..C2
        /// window and the page step of fsTblScroll and H_Scroll.
        /// </summary>
        public int Ce;
        public int C1;
        public int C2;
        /// <summary>
        /// Slot of C among the visible scrolled fields. PNext and PMovePrv clamp it to the range
        /// 1..Ce.
        /// </summary>
        public int Wc;
        public int lvLine;
        /// <summary>
        /// Column index of the last ListView column click, set before Msg 41 runs fsLVClick.
        /// </summary>
        public int lvColumn;
        /// <summary>
        /// Logic resets this to the sentinel -9999999999 before each validation, and Logic2
        /// replaces it with the field's CVal value only for a non-empty Typ 0 field. PChSet
        /// compares it against the sentinel to see whether anything was read.
        /// </summary>
        public decimal Wrkn;
        /// <summary>
        /// Logic resets this to sixty '@' characters as a sentinel. Logic2 replaces it with the
        /// text of any non-empty text field. It is also the string scanned for forbidden
        /// characters.
        /// </summary>
        public string Wrkx;
        /// <summary>
        /// Date of a Typ 3 field in DCFmt mode 1, set by Logic2 after the date passes DateCheck. It
        /// is empty otherwise.
        /// </summary>
        public string Wrkd;
        public string Msgx;
        public int EntryNo;
        public int fIrNo;
        public int fReturnNo;
        /// <summary>
        /// When true, PSetSp does not stop for input and PChSet skips its Msg filtering, so the
        /// step loop walks and checks every field in one call. Finish turns it on after
        /// fsFinalCheck. Any validation failure turns it off, which stops the walk at the failing
        /// field.
        /// </summary>
        public bool Ckmd;
        public bool ADelFlg;
        public bool DDelFlg;
        /// <summary>
        /// fsTblAllClr resets this to false on each fresh start that does not end the form.
        /// </summary>
        public bool fDelSw;
        public bool fInsSw;
        public bool mDelSw;
        /// <summary>
        /// End request. On a fresh fsExecute call it sends the loop straight to PFinish and makes
        /// fsTblAllClr return early. Finish clears it before the update hooks and closes the form
        /// if a hook sets it again.
        /// </summary>
        public bool bEndSw;
        public bool bUpdate;
        public string Sql;
        /// <summary>
        /// Date text picked in the calendar. It is copied into the date field when the calendar is
        /// closed, and it is cleared each time PSetSp shows a field.
        /// </summary>
        public string fCalendar;
        private DialogResult fResult;
        /// <summary>
        /// Calendar that PSetSp pops up under a Typ 3 field. Logic and PSetSp dispose of it before
        /// moving on.
        /// </summary>
        public MonthCalendar monthCalendar;

        // fsExecute の処理段階
        private enum ExecStep
        {
            /// <summary>
            /// Starting step: resets C and Wc so that the next PNext begins at field 1.
            /// </summary>
            Entry,
            EnSet,
            PNext,
            PNext2,
            PNext3,
            /// <summary>
            /// The only step that hands control back to the user. It focuses field C and returns
            /// 2600 unless Ckmd is set.
            /// </summary>
            PSetSp,
            /// <summary>
            /// Where a resumed call (point 2600) enters, to act on the Msg set by the calling
            /// handler.
            /// </summary>
            Logic,
            Logic2,
            PChSet,
            LgChk,
            ButtonDown,
            PNextChk,
            CntJump,
            PMovePrv,
            PMove,
            MouseFocus,
            TVEntry,
            LVEntry,
            NextPrv,
            /// <summary>
            /// Runs the final full check pass and then the update hooks.
            /// </summary>
            Finish,
            PageUp,
            PageDn,
            MouseUp,
            MouseDn,
            /// <summary>
            /// Closes the form and returns 0.
            /// </summary>
            PFinish
        }


        #region [メソッド]
        public virtual bool fsMenuPopup()
        {
            return true;
        }
        public virtual void fsLVItemAdd()
        {
        }
        #endregion
 

        #region [共通メソッド]
        public override void fsInitControl()
        {
        }
        public virtual void fslvClick()
        {
        }
        /// <summary>
        /// Called in Logic2 when Msg is 37, and its result replaces Msg. The default 0 matches none
        /// of PChSet's codes, so with Ckmd off the flow goes to PNext3 and refocuses the same
        /// field.
        /// </summary>
        public virtual int fsEntrySelect(object sender)
        {
            return 0;
        }
        /// <summary>
        /// Called for Msg 19 after the current field's text has passed validation. The loop then
        /// goes back to PNext2 to re-check the position without advancing C.
        /// </summary>
        public virtual void fsOptionClick(Object sender)
        {
        }
        public virtual void fsComboClick(Object sender)
        {
        }
        public virtual void fsCheckClick(Object sender)
        {
        }
        /// <summary>
        /// Called only for Msg 12 (Enter or Tab). Returning false sends the loop back to PSetSp,
        /// which keeps the prompt on the same field and skips the logic check.
        /// </summary>
        public virtual bool fsEntryNext()
        {
            return true;
        }
        /// <summary>
        /// Expected to set R for field C, with the row given by G. The empty default leaves R as it
        /// is, which after fsInitHensuuSet or fsCheck0 is 0, a pass.
        /// </summary>
        public virtual void fsLogicCheck()
        {
        }
        /// <summary>
        /// Displays message MsgNo. LgChk and the update-failure branch set MsgNo before calling it.
        /// </summary>
        public virtual void fsMsgDsp()
        {
        }
        /// <summary>
        /// Called for Msg 17, which a button with no Tag raises. Only a return of 37 continues,
        /// into Logic2 with Msg 37 and so into fsEntrySelect. Every other value, including the
        /// default 22, refocuses the current field.
        /// </summary>
        public virtual int fsButtonDown(object sender)
        {
            return 22;
        }
        public virtual void fsNoEntry(int No)
        {
        }
        /// <summary>
        /// Runs after a field passes fsLogicCheck. It may set Msg, Rc or the position, because
        /// CntJump routes on Msg right after it.
        /// </summary>
        public virtual void fsItemMove()
        {
        }
        public virtual void fsButtonSet()
        {
        }
        /// <summary>
        /// Called once the mouse search has found the clicked field and set C, G and Wg.
        /// fsTypeChange(G) follows it.
        /// </summary>
        public virtual void fsMouseClick()
        {
        }
        /// <summary>
        /// Called once, on the first Finish pass, just before Ckmd is switched on for the full
        /// check walk.
        /// </summary>
        public virtual void fsFinalCheck()
        {
        }
        public virtual void fsPromptSet()
        {
        }
        public virtual void fsLastPrev()
        {
        }
        /// <summary>
        /// Checked in Finish before fsUpdate. False cancels the update and restarts entry at the
        /// first field with Msg 22.
        /// </summary>
        public virtual bool fsUpdateCheck()
        {
            return true;
        }
        /// <summary>
        /// False shows message 29 and restarts entry. True lets a success redraw follow unless
        /// bEndSw has been set.
        /// </summary>
        public virtual bool fsUpdate()
        {
            return true;
        }
        public virtual void fsReturnDsp()
        {
        }
        public virtual void fsDelCancel()
        {
        }
        public virtual bool fsDtlDelb()
        {
            return true;
        }
        public virtual bool fsAllDelb()
        {
            return true;
        }
        /// <summary>
        /// Redraws the visible fields after G1, G2, C1 or C2 change, and after the working
        /// variables are reset.
        /// </summary>
        public virtual void fsFieldDsp()
        {
        }
        /// <summary>
        /// Called with a row number, or 0 for fields outside the band, right before Typ is read for
        /// that row. Any Typ values it rewrites therefore take effect for that row.
        /// </summary>
        public virtual void fsTypeChange(int gindex)
        {
        }
        public virtual void fsTeilSet()
        {
        }
        /// <summary>
        /// fsTblAllClr calls fsTblClr3 on every fresh start, and calls fsTblClr1 and fsTblClr2 only
        /// when bEndSw is off. fsTblClr calls just the first two.
        /// </summary>
        public virtual void fsTblClr1()
        {
        }
        public virtual void fsTblClr2()
        {
        }
        public virtual void fsTblClr3()
        {
        }
        /// <summary>
        /// Reached for Msg 43, raised by a TreeView selection change. Afterwards the current field
        /// is refocused.
        /// </summary>
        public virtual void fsTVSelect()
        {
        }
        public virtual void fsLVClick(object sender)
        {
        }
        /// <summary>
        /// Reached for Msg 44 (Alt+Insert), and Msg 45 (Alt+Delete) reaches fsDelete. Both run only
        /// after the current field's text passes validation, then go back to PNext2.
        /// </summary>
        public virtual void fsInsert(object sender)
        {
        }
        public virtual void fsDelete(object sender)
        {
        }
        /// <summary>
        /// Receives Msg 53 to 60, raised by Ctrl or Shift with an arrow key. fsExecute then returns
        /// to wait without moving the prompt or validating the field.
        /// </summary>
        public virtual void fsHoukouKey(object sender)
        {
        }
        /// <summary>
        /// Gets the form's Closing arguments, so setting e.Cancel keeps the form open. fsFinal runs
        /// after the form has closed.
        /// </summary>
        public virtual void fsFinalWait(System.ComponentModel.CancelEventArgs e)
        {
        }
        public virtual void fsFinal()
        {
        }

        /// <summary>
        /// Modal warning box with a single OK button, owned by FORM. Logic2 uses it for length,
        /// date and forbidden-character errors, and its result is kept in fResult.
        /// </summary>
        public void fsMessageShow(string cap, string txt)
        {
            fResult = MessageBox.Show(FORM, txt, cap, MessageBoxButtons.OK,
                              MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Walks a control collection and attaches handlers by control type, descending only into
        /// SplitContainer, Panel, GroupBox, TabControl and TabPage. Controls inside any other
        /// container type get no handlers.
        /// </summary>
        private void fsEventSet_Com(System.Windows.Forms.Control.ControlCollection ctls)
        {
            foreach (Control ctl in ctls)
            {
                // TabStop is cleared on every control reached, so moving between fields is left to
                // fsExecute and the Msg 12 and 13 that Return and Tab raise.
                ctl.TabStop = false;

                // Text boxes get character filtering (KeyPress), colour changes on Enter and
                // Leave, and Msg 18 on mouse down, which makes fsExecute search FDNo for the
                // clicked field.
                if (ctl is TextBox)
                {
                    ctl.KeyPress += (Form_KeyPress);
                    ctl.Leave += (Text_Leave);
                    ctl.Enter += (Text_Enter);
                    ctl.MouseDown += (Object_MouseDown);
                }
                else if (ctl is TabControl)
                {
                    ((TabControl)ctl).MouseUp += (TabControl_MouseUp);
                }
                else if (ctl is ComboBox)
                {
                    // Combo boxes also raise Msg 20 on SelectedIndexChanged. That event fires for
                    // changes made in code too, but during fsExecute the re-entry guard turns it
                    // away.
                    ctl.KeyPress += (Form_KeyPress);
                    ctl.MouseDown += (Object_MouseDown);
                    ((ComboBox)ctl).SelectedIndexChanged += (Combo_Click);
                }
                else if (ctl is RadioButton)
                {
                    ctl.KeyPress += (Form_KeyPress);
                    ctl.Click += (Option_Click);
                    ctl.MouseDown += (Object_MouseDown);
                }
                else if (ctl is CheckBox)
                {
                    ctl.KeyPress += (Form_KeyPress);
                    ctl.Click += (Check_Click);
                    ctl.MouseDown += (Object_MouseDown);
                }
                else if (ctl is Button)
                {
                    // Buttons raise function-key codes through their Tag, and change colour on
                    // hover.
                    ctl.Click += (Button_Click);
                    ctl.MouseEnter += (Button_Enter);
                    ctl.MouseLeave += (Button_Leave);
                }
                else if (ctl is VScrollBar)
                {
                    ((VScrollBar)ctl).Scroll += (V_Scroll);
                }
                else if (ctl is HScrollBar)
                {
                    ((HScrollBar)ctl).Scroll += (H_Scroll);
                }
                else if (ctl is ListView)
                {
                    ((ListView)ctl).ColumnClick += (lvColumnClick);
                }
                else if (ctl is TreeView)
                {
                    ctl.MouseDown += (tvMouseDown);
                    ((TreeView)ctl).AfterSelect += (tvSelect);
                    ctl.Enter += (tvEnter);
                }

                // A TabControl gets its MouseUp handler above and is also descended into here, so
                // its pages and their fields are wired as well.
                if (ctl is SplitContainer || ctl is Panel || ctl is GroupBox || ctl is TabControl || ctl is TabPage)
                {
                    fsEventSet_Com(ctl.Controls);
                }
            }
        }

        /// <summary>
        /// Attaches the form-level key, wheel, activation and closing handlers, then every nested
        /// control. fsTblAllClr calls it on each fresh fsExecute start unless bEndSw is set.
        /// </summary>
        public void fsEventSet()
        {
            FORM.KeyDown += (Form_KeyDown);
            FORM.MouseWheel += (Form_MouseWheel);
            FORM.Activated += (Form_Activated);
            FORM.Closing += (Form_Closing);
            FORM.Closed += (Form_Closed);
            fsEventSet_Com(FORM.Controls);
        }

        /// <summary>
        /// Stores the layout limits, in argument order: highest field number, the band's first and
        /// last field numbers, the row limit (kept in Gmx), visible band rows, FTyp, and the
        /// scrolled field range and visible width.
        /// </summary>
        public void fsFdSet(int R_fdmax, int R_gst, int R_ged, int R_gmax, int R_ge, int R_ftyp, int R_cst, int R_ced, int R_ce)
        {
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
        /// Sets the attributes of one field: Typ, CKNo, the three ERNo message numbers for R = 1 to
        /// 3, and the maximum length. R_ix must be between 0 and 100.
        /// </summary>
        public void fsFeSet(int R_ix, int R_typ, int R_ckno, int R_erno1, int R_erno2, int R_erno3, int R_mlen)
        {
            Typ[R_ix] = R_typ;
            CKNo[R_ix] = R_ckno;
            ERNo[R_ix, 1] = R_erno1;
            ERNo[R_ix, 2] = R_erno2;
            ERNo[R_ix, 3] = R_erno3;
            MLen[R_ix] = R_mlen;
        }

        /// <summary>
        /// Puts the view back at the top-left. Example: Ge = 10, Cst = 5, Ce = 3 gives G1 = 1, G2 =
        /// 10, C1 = 5, C2 = 7. With Cst = 0, C2 stays 0 so no column window exists. R is cleared to
        /// a pass.
        /// </summary>
        public void fsInitHensuuSet()
        {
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
            R = 0;
        }

        /// <summary>
        /// Steps through ExecStep states until it must wait or finish. point is the previous return
        /// value: 2600 resumes at Logic for the pending Msg, and any other value starts over from a
        /// table clear. It returns 2600 while waiting, 0 after closing or when refused, and point
        /// unchanged when already running.
        /// </summary>
        public override int fsExecute(int point, object sender)
        {
            int wg, svc;
            GroupBox gbx;
            ExecStep step;

            // A fresh start with point 0 is accepted only from the form itself. A control event
            // arriving before the form's first pass gets 0 back and does nothing.
            if (point == 0 && sender != FORM)
            {
                return 0;
            }

            // An event raised while the loop runs, for instance by a Focus call or a message box,
            // returns point unchanged, so the handler's fPoint assignment keeps the value it had.
            if (bEventProcessing)
            {
                return point;
            }

            bEventProcessing = true;

            if (point == 2600)        // 入力待ちからの再開
            {
                step = ExecStep.Logic;
            }
            else
            {
                // A fresh start re-lays out every text box and re-attaches all handlers before the
                // walk begins at field 1.
                fsTblAllClr();         // 明細表示クリア
                if (bEndSw)
                {
                    step = ExecStep.PFinish;
                }
                else
                {
                    step = ExecStep.Entry;
                }
            }

            // Each case sets the next step and continues. The loop ends only through the returns
            // in PSetSp, Logic, CntJump and PFinish.
            while (true)
            {
                switch (step)
                {
                    case ExecStep.Entry:
                        // プロンプト位置初期化
                        C = 0;
                        Wc = 0;
                        step = ExecStep.EnSet;
                        continue;

                    case ExecStep.EnSet:
                        fsInitHensuuSet();  // 共通作業領域初期化
                        step = ExecStep.PNext;
                        continue;

                    // Worked example: C1 = 5, Ce = 3. C = 6 gives Wc = 2, C = 9 gives 5, clamped
                    // to 3, and C = 2 gives -2, clamped to 1.
                    case ExecStep.PNext:
                        // プロンプト位置移動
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
                        step = ExecStep.PNext2;
                        continue;

                    case ExecStep.PNext2:
                        // プロンプト位置判定
                        if (Cst > 0 && C > C2 || C > FDMax || (C > Ged && Gst > 0))
                        {
                            // The prompt has passed the last visible scrolled field, the last
                            // field, or the band's last field. && binds tighter than ||, so the
                            // first test needs Cst > 0. NextPrv decides whether to scroll, go to
                            // the next row or wrap.
                            step = ExecStep.NextPrv;
                            continue;
                        }
                        step = ExecStep.PNext3;
                        continue;

                    case ExecStep.PNext3:
                        // ユーザ表示設定
                        fsTypeChange(G);

                        // Display-only types move straight on to the next field. Type 8 goes to
                        // PChSet, which treats it as an Enter and runs the logic check without
                        // stopping.
                        switch (Typ[C])
                        {
                            case 7:
                            case 9:     // 表示のみ
                                step = ExecStep.PNext;
                                break;

                            case 8:
                                step = ExecStep.PChSet;
                                break;

                            default:
                                step = ExecStep.PSetSp;
                                break;
                        }
                        continue;

                    case ExecStep.PSetSp:
                        // A C past FDMax here restarts the walk from field 1 rather than indexing
                        // past the last field.
                        if (C > FDMax)
                        {
                            step = ExecStep.Entry;
                            continue;
                        }

                        // wg picks the FDNo row: 0 for a field outside the band or when there is
                        // no band, otherwise the visible slot Wg.
                        if (Gst == 0 || (Gst > 0 && ((C < Gst) || (C > Ged))))
                        {
                            wg = 0;
                        }
                        else
                        {
                            wg = Wg;
                        }

                        // svc is the FDNo field index. Example: Cst = 5, C1 = 8, C = 9 gives svc =
                        // 9 - 8 + 5 = 6, the second display slot. Fields outside Cst..Ced use C
                        // directly.
                        if (Cst == 0 || (Cst > 0 && ((C < Cst) || (C > Ced))))
                        {
                            svc = C;
                        }
                        else
                        {
                            svc = C - C1 + Cst;
                        }

                        // A non-empty date is rewritten through DCFmt mode 1 before the field gets
                        // focus.
                        if (Typ[C] == 3 && ((TextBox)FDNo[svc, wg]).Text != "")
                        {
                            Wrkd = ((TextBox)FDNo[svc, wg]).Text;
                            ((TextBox)FDNo[svc, wg]).Text = Common.DCFmt(Wrkd, 1);
                        }

                        switch (Typ[C])
                        {
                            case 2:  // 漢字かな英字混じり
                                // Kanji fields switch the IME on, unless the box is set to
                                // half-width katakana input.
                                if (((TextBox)FDNo[svc, wg]).ImeMode != ImeMode.KatakanaHalf)
                                {
                                    ((TextBox)FDNo[svc, wg]).ImeMode = ImeMode.On;
                                }
                                break;

                            case 0:
                            case 1:
                            case 3:
                                // Numeric, plain and date fields get the IME disabled, on FFDNo
                                // when FTyp is set and C is in the band, otherwise on the cell.
                                if (FTyp > 0 && (C >= Gst && C <= Ged))
                                {
                                    FFDNo.ImeMode = ImeMode.Disable;
                                }
                                else
                                {
                                    ((TextBox)FDNo[svc, wg]).ImeMode = ImeMode.Disable;
                                }
                                break;

                            default:
                                break;
                        }

                        // With Ckmd off, this branch shows and focuses the field and ends the
                        // call. With Ckmd on, the walk goes straight to Logic and checks the field
                        // without user input.
                        if (!Ckmd)     // 登録モードのときはパネル表示等を行わない
                        {
                            fsScrollSet();

                            // A calendar still open from an earlier stop is disposed here. A pick
                            // held in fCalendar is written into the cell at the current svc, wg,
                            // and Msg becomes 12.
                            if (monthCalendar != null)
                            {
                                monthCalendar.Dispose();
                                monthCalendar = null;
                                if (fCalendar != "")
                                {
                                    ((TextBox)FDNo[svc, wg]).Text = fCalendar;
                                    Msg = 12;
                                }
                            }
                            fCalendar = "";

                            if (Typ[C] == 3)
                            {
                                // The calendar sits just under the field's parent control, at the
                                // parent's left edge and bottom, and is added to FORM.Controls and
                                // raised above the other controls. Calendar_Select reports a pick
                                // as Msg 12.
                                monthCalendar = new MonthCalendar();
                                monthCalendar.Location = new System.Drawing.Point(((TextBox)FDNo[svc, wg]).Parent.Left, ((TextBox)FDNo[svc, wg]).Parent.Top + ((TextBox)FDNo[svc, wg]).Parent.Height);
                                monthCalendar.Name = "monthCalendar";
                                monthCalendar.TabIndex = 999;
                                monthCalendar.DateSelected += Calendar_Select;
                                FORM.Controls.Add(monthCalendar);
                                monthCalendar.BringToFront();
                                // The selection is preset only when the current text passes
                                // DateCheck. An empty or invalid entry leaves the calendar's
                                // default selection.
                                if (Common.DateCheck(Common.DVal(((TextBox)FDNo[svc, wg]).Text)))
                                {
                                    // The calendar selection spans the whole day of the current
                                    // entry, when it is a date, using the DCFmt mode 2 form of the text.
                                    monthCalendar.SelectionStart = Convert.ToDateTime(Common.DCFmt(((TextBox)FDNo[svc, wg]).Text, 2) + " 00:00:00");
                                    monthCalendar.SelectionEnd = Convert.ToDateTime(Common.DCFmt(((TextBox)FDNo[svc, wg]).Text, 2) + " 23:59:59");
                                }
                            }
                            switch (Typ[C])
                            {
                                case 0:
                                case 1:
                                case 2:
                                case 3:
                                    ((TextBox)FDNo[svc, wg]).Focus();
                                    ((TextBox)FDNo[svc, wg]).SelectAll();
                                    break;

                                case 4:
                                    ((ComboBox)FDNo[svc, wg]).Focus();
                                    ((ComboBox)FDNo[svc, wg]).SelectAll();
                                    break;

                                // A radio group is focused on its checked button or, when none is
                                // checked, on its last child. The group must contain at least one
                                // control.
                                case 5:
                                    Control p = null;
                                    gbx = (GroupBox)FDNo[svc, wg];
                                    foreach (Control item in gbx.Controls)
                                    {
                                        if (item is RadioButton && ((RadioButton)item).Checked)
                                        {
                                            p = item;
                                            break;
                                        }
                                    }
                                    if (p != null)
                                    {
                                        p.Focus();
                                    }
                                    else
                                    {
                                        gbx.Controls[gbx.Controls.Count - 1].Focus();
                                    }
                                    break;

                                case 6:
                                    ((CheckBox)FDNo[svc, wg]).Focus();
                                    break;
                            }

                            // The guard is cleared before returning 2600, so the next handler's
                            // call resumes at Logic.
                            bEventProcessing = false;
                            return 2600;
                        }
                        step = ExecStep.Logic;
                        continue;

                    case ExecStep.Logic:
                        // Msg 22 (activation, tab switch, after a button) and Msg 27 (vertical
                        // scroll) only refocus the current field, without validating it, unless
                        // Ckmd is on.
                        if (!Ckmd && Msg == 22 || !Ckmd && Msg == 27)
                        {
                            step = ExecStep.PSetSp;
                            continue;
                        }

                        if (Gst == 0 || (Gst > 0 && ((C < Gst) || (C > Ged))))
                        {
                            wg = 0;
                        }
                        else
                        {
                            wg = Wg;
                        }
                        if (Cst == 0 || (Cst > 0 && ((C < Cst) || (C > Ced))))
                        {
                            svc = C;
                        }
                        else
                        {
                            svc = C - C1 + Cst;
                        }

                        // Leaving a date field copies any calendar pick into it before the text is
                        // read, so the pick is validated like typed text.
                        if (monthCalendar != null)
                        {
                            if (fCalendar != "")
                            {
                                ((TextBox)FDNo[svc, wg]).Text = fCalendar;
                            }
                            monthCalendar.Dispose();
                            monthCalendar = null;
                        }

                        // Sentinels that PChSet tests: if they are still in place after Logic2,
                        // nothing was read from the field.
                        Wrkn = -9999999999m;
                        Wrkx = Common.Rep("@", 60);
                        Wrkd = "";

                        // 特別メッセージの場合は処理分岐
                        if (Msg == 17)     // 専用ボタン対応
                        {
                            // These Msg codes are handled before any field validation: 17 from a
                            // button without Tag, 32 and 33 from PageUp and PageDown, 30 and 31
                            // from the wheel, 43 from a tree selection and 41 from a list column
                            // click.
                            step = ExecStep.ButtonDown;
                            continue;
                        }
                        if (Msg == 32)     // ＰｇＵｐ
                        {
                            step = ExecStep.PageUp;
                            continue;
                        }
                        if (Msg == 33)     // ＰｇＤｎ
                        {
                            step = ExecStep.PageDn;
                            continue;
                        }
                        if (Msg == 30)     // マウスホイール上
                        {
                            step = ExecStep.MouseUp;
                            continue;
                        }
                        if (Msg == 31)     // マウスホイール下
                        {
                            step = ExecStep.MouseDn;
                            continue;
                        }
                        if (Msg == 43)     // TVツリーイベント
                        {
                            step = ExecStep.TVEntry;
                            continue;
                        }
                        if (Msg == 41)     // LVリストイベント
                        {
                            step = ExecStep.LVEntry;
                            continue;
                        }

                        // Msg 53 to 60 come from Ctrl or Shift with an arrow key, as set in
                        // Form_KeyDown.
                        if (Msg == 53 || Msg == 54 || Msg == 55 || Msg == 56 || Msg == 57 || Msg == 58 || Msg == 59 || Msg == 60)
                        {
                            fsHoukouKey(sender);
                            bEventProcessing = false;
                            return 2600;
                        }
                        step = ExecStep.Logic2;
                        continue;

                    case ExecStep.Logic2:
                        // wg and svc are recomputed because ButtonDown can jump here directly, and
                        // because C can have changed since Logic.
                        if (Gst == 0 || (Gst > 0 && ((C < Gst) || (C > Ged))))
                        {
                            wg = 0;
                        }
                        else
                        {
                            wg = Wg;
                        }
                        if (Cst == 0 || (Cst > 0 && ((C < Cst) || (C > Ced))))
                        {
                            svc = C;
                        }
                        else
                        {
                            svc = C - C1 + Cst;
                        }

                        if (Msg == 37)        // ファンクションパネル表示
                        {
                            Msg = fsEntrySelect(sender);
                        }
                        else
                        {
                            // Only TextBox types 0 to 3 are read. An empty box leaves the
                            // sentinels in place, so PChSet may skip the logic check for it.
                            if (Typ[C] < 4)
                            {
                                if (((TextBox)FDNo[svc, wg]).Text != "")
                                {
                                    // Kanji fields are converted with Common.FullStr unless they
                                    // are set to half-width katakana input.
                                    if (Typ[C] == 2 && ((TextBox)FDNo[svc, wg]).ImeMode != ImeMode.KatakanaHalf)
                                    {
                                        ((TextBox)FDNo[svc, wg]).Text = Common.FullStr(((TextBox)FDNo[svc, wg]).Text);
                                    }

                                    // Too long: a warning is shown, the full check walk is
                                    // stopped, and the loop goes to PNext3 to show the same field
                                    // again.
                                    if (Common.Len(((TextBox)FDNo[svc, wg]).Text) > MLen[C])
                                    {
                                        fsMessageShow("警告", "桁数が多過ぎます。");
                                        Ckmd = false;
                                        step = ExecStep.PNext3;
                                        continue;
                                    }

                                    Wrkx = ((TextBox)FDNo[svc, wg]).Text;

                                    if (Typ[C] == 0)
                                    {
                                        Wrkn = Common.CVal(((TextBox)FDNo[svc, wg]).Text);
                                    }

                                    // Dates must pass DateCheck. The value is kept in DCFmt mode 1
                                    // form in Wrkd and shown in mode 3 form in the box.
                                    if (Typ[C] == 3)
                                    {
                                        if (!Common.DateCheck(Common.DVal(((TextBox)FDNo[svc, wg]).Text)))
                                        {
                                            fsMessageShow("警告", "不適格な日付が入力されました。");
                                            Ckmd = false;
                                            step = ExecStep.PNext3;
                                            continue;
                                        }

                                        Wrkd = Common.DCFmt(((TextBox)FDNo[svc, wg]).Text, 1);
                                        ((TextBox)FDNo[svc, wg]).Text = Common.DCFmt(Wrkd, 3);
                                    }
                                }
                            }

                            // Text fields other than numeric and date fields are rejected if Wrkx
                            // holds a double quote, single quote or comma. Non-text types keep the
                            // '@' sentinel and so always pass.
                            if (Typ[C] != 0 && Typ[C] != 3)      // 文字列は禁則文字が含まれているかチェック
                            {
                                if (Common.Pos(Wrkx, "\"", 1) > 0 || Common.Pos(Wrkx, "'", 1) > 0 || Common.Pos(Wrkx, ",", 1) > 0)
                                {
                                    fsMessageShow("警告", "禁則文字が含まれています。");
                                    Ckmd = false;
                                    step = ExecStep.PNext3;
                                    continue;
                                }
                            }

                            // Radio, check and combo events go to their hooks only after the
                            // current text field has validated, then PNext2 re-checks the position
                            // without advancing.
                            if (Msg == 19)
                            {
                                fsOptionClick(sender);
                                step = ExecStep.PNext2;
                                continue;
                            }
                            if (Msg == 21)
                            {
                                fsCheckClick(sender);
                                step = ExecStep.PNext2;
                                continue;
                            }
                            if (Msg == 20)
                            {
                                fsComboClick(sender);
                                step = ExecStep.PNext2;
                                continue;
                            }


                            if (Msg == 12)
                            {
                                if (!fsEntryNext())
                                {
                                    step = ExecStep.PSetSp;
                                    continue;
                                }
                            }

                            if (Msg == 44)    // Insert・Alt
                            {
                                fsInsert(sender);
                                step = ExecStep.PNext2;
                                continue;
                            }
                            if (Msg == 45)    // Delete・Alt
                            {
                                fsDelete(sender);
                                step = ExecStep.PNext2;
                                continue;
                            }
                        }
                        // Every other Msg, including 12 and 13, goes on to PChSet to decide
                        // whether the logic check runs.
                        step = ExecStep.PChSet;
                        continue;

                    case ExecStep.PChSet:
                        // Fields of type 7 and 8 are always treated as Enter, so the walk passes
                        // through them.
                        if (Typ[C] == 7 || Typ[C] == 8)
                        {
                            Msg = 12;
                        }

                        if (!Ckmd)      // 登録モードのときはロジックチェックを行わない
                        {
                            // F9ボタンも新規登録モードでは中断としておく
                            if (Msg == 24 && BodyTbl.fDataMax < 1)
                            {
                                step = ExecStep.CntJump;
                                continue;
                            }

                            if (Msg == 13 || Msg == 24 || Msg == 16 || Msg == 18)
                            {
                                // For back, update, register and mouse-move requests on a field
                                // from which nothing was read, the check is skipped. Example:
                                // Shift+Tab from an empty text box moves back without calling
                                // fsLogicCheck.
                                if (Wrkx == Common.Rep("@", 60) && Wrkn == -9999999999m)
                                {
                                    step = ExecStep.CntJump;
                                    continue;
                                }
                            }
                            else
                            {
                                // Any other code except Enter and the wheel stops here and
                                // refocuses. F10 (Msg 26) therefore only revalidates the current
                                // text field in these steps.
                                if (Msg != 12 && Msg != 30 && Msg != 31)
                                {
                                    step = ExecStep.PNext3;
                                    continue;
                                }
                            }
                        }
                        step = ExecStep.LgChk;
                        continue;

                    case ExecStep.LgChk:
                        // 明細チェックロジックコール
                        fsLogicCheck();

                        // A pass, or R = 9, carries on to PNextChk and fsItemMove.
                        if (R == 0 || R == 9)       // 問題なし、または特殊実行あり
                        {
                            step = ExecStep.PNextChk;
                            continue;
                        }

                        // R = 8, or a zero message number for this R, refocuses the field with no
                        // message shown.
                        if (R == 8 || ERNo[C, R] == 0)            // フォーカスを移して編集を訂正する場合はメッセージを表示しない
                        {
                            step = ExecStep.PNext3;
                            continue;
                        }

                        MsgNo = ERNo[C, R];
                        fsMsgDsp();

                        // An error puts GMax back to the row limit given to fsFdSet and stops the
                        // full check walk.
                        GMax = Gmx;          // 元に戻しておく
                        Ckmd = false;
                        step = ExecStep.PNext3;
                        continue;

                    case ExecStep.ButtonDown:
                        // Only a hook return of 37 continues, as a Msg 37 entry selection.
                        if (fsButtonDown(sender) != 37)
                        {
                            step = ExecStep.PNext3;
                            continue;
                        }

                        Msg = 37;
                        step = ExecStep.Logic2;
                        continue;

                    case ExecStep.PNextChk:
                        svMsg = Msg;
                        fsItemMove();     // テーブルセット、次の項目識別

                        // R = 9 makes the prompt jump to the field number the hook left in Rc.
                        if (R == 9)
                        {
                            // 確認終了
                            C = Rc;
                        }
                        step = ExecStep.CntJump;
                        continue;

                    case ExecStep.CntJump:
                        // During the full check walk every field is passed in turn, whatever Msg
                        // says.
                        if (Ckmd)
                        {
                            step = ExecStep.PNext;
                            continue;
                        }

                        if (Msg == 13)
                        {
                            step = ExecStep.PMovePrv;
                            continue;
                        }

                        if (Msg == 24)
                        {
                            step = ExecStep.PFinish;
                            continue;
                        }

                        if (Msg == 16)
                        {
                            step = ExecStep.Finish;
                            continue;
                        }

                        if (Msg == 18)
                        {
                            step = ExecStep.MouseFocus;
                            continue;
                        }

                        if (Msg == 12)
                        {
                            step = ExecStep.PNext;
                            continue;
                        }

                        // Msg 29 ends the call waiting for input without refocusing any field.
                        if (Msg == 29)
                        {
                            bEventProcessing = false;
                            return 2600;
                        }

                        // Any other Msg refocuses the current field.
                        step = ExecStep.PSetSp;
                        continue;

                    case ExecStep.PMovePrv:
                        // No move back from field 1 when there is no band, or from field 1 of row
                        // 1.
                        if ((Gst == 0 && C == 1) || (C == 1 && G == 1))  // 先頭プロンプト？
                        {
                            step = ExecStep.PNext3;
                            continue;
                        }

                        C = C - 1;    // プロンプト位置を前に移す

                        // 表示桁位置移動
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
                        step = ExecStep.PMove;
                        continue;

                    case ExecStep.PMove:
                        // 0 以下のとき処理分岐
                        if (C < 1 && G < 2)
                        {
                            step = ExecStep.Entry;
                            continue;
                        }

                        // 表示のみ要素選択のとき前項目に移動
                        if (Typ[C] == 7 || Typ[C] == 8 || Typ[C] == 9)
                        {
                            step = ExecStep.PMovePrv;
                            continue;
                        }

                        // 次にスクロールを考慮する、下段最終項目のとき
                        if (Gst == 0 || (C > Ged && G == GMax))
                        {
                            step = ExecStep.PNext3;
                            continue;
                        }

                        // 下段先頭項目の場合は、上段の最終項目に移動
                        if (G > 1 && C < Gst)
                        {
                            G = G - 1;
                            Wg = Wg - 1;
                            C = Ged;
                            fsTblScroll();  // テーブル１行分スクロール
                            fsTypeChange(G);
                            if (Typ[C] == 7 || Typ[C] == 8 || Typ[C] == 9)
                            {
                                step = ExecStep.PMovePrv;
                                continue;
                            }
                        }

                        // 横スクロール項目であり、テーブル左端項目のとき
                        if (Wc < C1 && Cst > 0)
                        {
                            fsTblScroll();  // テーブル１行分スクロール
                            fsTypeChange(G);
                            if (Typ[C] == 7 || Typ[C] == 8 || Typ[C] == 9)
                            {
                                step = ExecStep.PMovePrv;
                                continue;
                            }
                        }

                        step = ExecStep.PNext3;
                        continue;

                    case ExecStep.MouseFocus:
                        {
                            // マウスで選択された項目を探して移動
                            bool hit = false;
                            // Checks every field number against sender to find which cell was
                            // clicked. For fields outside the band only row 0 is checked, and for
                            // band fields visible rows 1 to Ge are checked.
                            int g, h, i;

                            for (g = 1; g <= FDMax; g++)
                            {
                                if (Gst == 0 || g < Gst || g > Ged)
                                {
                                    h = 0;
                                    fsTypeChange(h);
                                    // Clicks on fields of type 8 or 9 are ignored.
                                    if (sender != FDNo[g, h] || Typ[g] >= 8)
                                    {
                                        continue;
                                    }
                                    C = g;
                                    // For a field outside the band, G becomes the first visible
                                    // row when the field is before the band, and the last visible
                                    // row when it is after it.
                                    if (Gst == 0)
                                    {
                                        G = 1;
                                        Wg = 1;
                                    }
                                    else if (g < Gst)
                                    {
                                        G = G1;
                                        Wg = 1;
                                    }
                                    else
                                    {
                                        G = G2;
                                        Wg = Ge;
                                    }
                                    fsMouseClick();
                                    fsTypeChange(G);
                                    hit = true;
                                    break;
                                }

                                for (i = 1; i <= Ge; i++)
                                {
                                    fsTypeChange(i);
                                    if (Cst == 0)
                                    {
                                        // Rows past one beyond the last data row cannot be
                                        // selected. Clicking exactly that next row puts C on the
                                        // field after Gst.
                                        if (sender != FDNo[g, i] || Typ[g] >= 8 || G1 + i - 1 > BodyTbl.fDataMax + 1)
                                        {
                                            continue;
                                        }
                                        C = g;
                                        G = G1 + i - 1;
                                        Wg = i;
                                        if (G1 + i - 1 == BodyTbl.fDataMax + 1)
                                        {
                                            C = Gst + 1;
                                        }
                                        fsMouseClick();
                                        fsTypeChange(G);
                                        // A type 7 cell, as fsTypeChange leaves it for that row,
                                        // does not count as a hit, and the search moves on to the
                                        // next row.
                                        if (Typ[C] == 7)
                                        {
                                            continue;
                                        }
                                        hit = true;
                                        break;
                                    }

                                    // Band fields outside the scrolled range are matched at their
                                    // own field number, and Wc is recomputed from C1.
                                    if (g < Cst || g > Ced)
                                    {
                                        if (sender != FDNo[g, i] || Typ[g] >= 8 || G1 + i - 1 > BodyTbl.fDataMax + 1)
                                        {
                                            continue;
                                        }
                                        C = g;
                                        G = G1 + i - 1;
                                        Wg = i;
                                        Wc = C - C1 + 1;
                                        if (G1 + i - 1 == BodyTbl.fDataMax + 1)
                                        {
                                            C = Gst + 1;
                                        }
                                        fsMouseClick();
                                        fsTypeChange(G);
                                        hit = true;
                                        break;
                                    }

                                    // Matches a display slot, then converts it back to a field
                                    // number. Example: Cst = 5, C1 = 8, slot g = 6 gives C = 6 + 8
                                    // - 5 = 9.
                                    if (g >= Cst && g <= Cst + Ce - 1 && sender == FDNo[g, i] && Typ[g] < 8 && G1 + i - 1 <= BodyTbl.fDataMax + 1)
                                    {
                                        C = g + C1 - Cst;
                                        G = G1 + i - 1;
                                        Wg = i;
                                        Wc = C - C1 + 1;
                                        if (G1 + i - 1 == BodyTbl.fDataMax + 1)
                                        {
                                            C = Gst + 1;
                                        }
                                        fsMouseClick();
                                        fsTypeChange(G);
                                        hit = true;
                                        break;
                                    }
                                }

                                if (hit)
                                {
                                    break;
                                }
                            }

                            // PMove then handles display-only types and scrolling for the chosen
                            // cell. With no match, fsTypeChange(G) restores the current row's
                            // types and the current field is refocused.
                            if (hit)
                            {
                                step = ExecStep.PMove;
                                continue;
                            }

                            fsTypeChange(G);
                            step = ExecStep.PNext3;
                            continue;
                        }

                    case ExecStep.TVEntry:
                        fsTVSelect();
                        step = ExecStep.PNext3;
                        continue;

                    case ExecStep.LVEntry:
                        fsLVClick(sender);
                        step = ExecStep.PNext3;
                        continue;

                    case ExecStep.NextPrv:
                        if (Gst != 0)
                        {
                            // Within the scrolled range, the window is scrolled (C past C2 moves
                            // C1 and C2 on by Ce) and the position is re-tested.
                            if (Cst > 0 && C <= Ced)
                            {
                                fsTblScroll();  // テーブル１行分下にスクロール
                                fsTypeChange(G);
                                step = ExecStep.PNext2;
                                continue;
                            }

                            // On any row before GMax, the walk continues on the next row at the
                            // band's first field Gst, and the view scrolls one row if G leaves it.
                            if (G < GMax)
                            {
                                G = G + 1;
                                Wg = Wg + 1;
                                C = Gst;
                                fsTblScroll();  // テーブル１行分下にスクロール
                                step = ExecStep.PNext2;
                                continue;
                            }
                            // Fields after the band are reached once the last row is done.
                            // Example: Ged = 8, FDMax = 10, C = 9 after the last row goes to
                            // PNext3 on field 9.
                            if (FDMax > Ged && C <= FDMax)
                            {
                                step = ExecStep.PNext3;
                                continue;
                            }
                        }

                        // Past the last field: the view is reset and redrawn. Outside the full
                        // check walk the prompt wraps to field 1, and at the end of the walk
                        // Finish runs.
                        bEventProcessing = false;
                        fsInitHensuuSet();
                        fsFieldDsp();
                        if (!Ckmd)
                        {
                            step = ExecStep.Entry;           // 先頭項目への移動を行う
                            continue;
                        }
                        step = ExecStep.Finish;
                        continue;

                    case ExecStep.Finish:
                        GMax = BodyTbl.fDataMax;

                        // BodyTbl.Restore is called with 1 on every Finish entry.
                        BodyTbl.Restore(1);

                        // First Finish: after fsFinalCheck, Ckmd turns on and the walk restarts
                        // from field 1, checking every field with no stops. If all pass, NextPrv
                        // returns here with Ckmd on for the update. A failure turns Ckmd off and
                        // stops at that field.
                        if (!Ckmd)
                        {
                            fsFinalCheck();
                            Ckmd = true;
                            GMax = BodyTbl.fDataMax;
                            fsInitHensuuSet();
                            fsFieldDsp();
                            Msg = 12;
                            step = ExecStep.Entry;
                            continue;
                        }

                        Ckmd = false;

                        // 以下、終了・更新処理
                        bEndSw = false;

                        // A refused update check restarts entry with Msg 22. Ckmd is off, so the
                        // walk stops at the first input field.
                        if (!fsUpdateCheck())
                        {
                            Msg = 22;
                            step = ExecStep.Entry;
                            continue;
                        }

                        // A failed update shows message 29 and resets the view. It goes back to
                        // Entry while Ckmd is still off.
                        if (!fsUpdate())
                        {
                            MsgNo = 29;
                            fsMsgDsp();
                            fsInitHensuuSet();
                            fsFieldDsp();
                            Msg = 22;
                            if (!Ckmd)
                            {
                                step = ExecStep.Entry;
                                continue;
                            }
                        }

                        // A hook that sets bEndSw during the update closes the form.
                        if (bEndSw)
                        {
                            step = ExecStep.PFinish;
                            continue;
                        }

                        // 処理成功した場合
                        fsTblClr();
                        fsReturnDsp();
                        step = ExecStep.EnSet;
                        continue;

                    case ExecStep.PageUp:
                        // ページアップ処理
                        if (G1 > 1)
                        {
                            G1 = G1 - Ge;
                            if (G1 < 1)
                            {
                                G1 = 1;
                            }
                            G2 = G1 + Ge - 1;
                            G = G1;
                            Wg = 1;
                            fsFieldDsp();
                            fsTypeChange(G);
                        }
                        bEventProcessing = false;
                        step = ExecStep.PNext3;
                        continue;

                    case ExecStep.PageDn:
                        // ページダウン処理
                        if (G2 < BodyTbl.fDataMax)
                        {
                            G2 = G2 + Ge;
                            if (G2 > BodyTbl.fDataMax)
                            {
                                G2 = BodyTbl.fDataMax;
                            }
                            G1 = G2 - Ge + 1;
                            Wg = Ge;
                            G = G2;
                            fsFieldDsp();
                            fsTypeChange(G);
                        }
                        bEventProcessing = false;
                        step = ExecStep.PNext3;
                        continue;

                    case ExecStep.MouseUp:
                        // マウスホイール上
                        if (G1 > 1)
                        {
                            G1 = G1 - 1;
                            if (G1 < 1)
                            {
                                G1 = 1;
                            }
                            G2 = G1 + Ge - 1;
                            G = G1;
                            Wg = 1;
                            fsFieldDsp();
                            fScrollV.Value = G1;
                            fsTypeChange(G);
                        }
                        bEventProcessing = false;
                        step = ExecStep.PNext3;
                        continue;

                    case ExecStep.MouseDn:
                        // マウスホイール下
                        if (G2 < BodyTbl.fDataMax)
                        {
                            G2 = G2 + 1;
                            if (G2 > BodyTbl.fDataMax)
                            {
                                G2 = BodyTbl.fDataMax;
                            }
                            G1 = G2 - Ge + 1;
                            G = G2;
                            Wg = Ge;
                            fsFieldDsp();
                            fScrollV.Value = G1;
                            fsTypeChange(G);
                        }
                        bEventProcessing = false;
                        step = ExecStep.PNext3;
                        continue;

                    case ExecStep.PFinish:
                        // Closing raises the form's Closing and Closed handlers, which run
                        // fsFinalWait and fsFinal.
                        fsWindowClose();
                        bEventProcessing = false;
                        return 0;
                }
            }
        }

        // 編集不可初期化
        public void fsTblAllClr()
        {
            // Fits each field's TextBox into its parent: left 1, bottom-aligned, width of the
            // parent less 6, height 19, MaxLength from MLen. It stores the box's BackColor in Tag,
            // which Text_Leave casts back to Color, so every text box must pass through here
            // first.
            int i, j;
            for (i = 1; i <= FDMax; i++)
            {
                if (i >= Gst && i <= Ged)
                {
                    if (FTyp == 0)
                    {
                        for (j = 1; j <= Ge; j++)
                        {
                            // In the scrolled range only the first Ce display slots exist as
                            // cells, so field numbers past Cst + Ce - 1 are skipped.
                            if (Cst == 0 || (Cst > 0 && i <= Cst + Ce - 1))
                            {
                                if (FDNo[i, j] is TextBox)
                                {
                                    ((TextBox)FDNo[i, j]).Left = 1;
                                    ((TextBox)FDNo[i, j]).Top = ((TextBox)FDNo[i, j]).Parent.Height - ((TextBox)FDNo[i, j]).Height - 1;
                                    ((TextBox)FDNo[i, j]).Width = ((TextBox)FDNo[i, j]).Parent.Width - 6;
                                    ((TextBox)FDNo[i, j]).Height = 19;
                                    ((TextBox)FDNo[i, j]).MaxLength = MLen[i];
                                    ((TextBox)FDNo[i, j]).Tag = ((TextBox)FDNo[i, j]).BackColor;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (FDNo[i, 0] is TextBox)
                    {
                        ((TextBox)FDNo[i, 0]).Left = 1;
                        // A row-0 box's parent must be a Panel. A Fixed3D border gets a 5-pixel
                        // bottom margin, any other border 1 pixel.
                        if (((Panel)((TextBox)FDNo[i, 0]).Parent).BorderStyle == BorderStyle.Fixed3D)
                        {
                            ((TextBox)FDNo[i, 0]).Top = ((TextBox)FDNo[i, 0]).Parent.Height - ((TextBox)FDNo[i, 0]).Height - 5;
                        }
                        else
                        {
                            ((TextBox)FDNo[i, 0]).Top = ((TextBox)FDNo[i, 0]).Parent.Height - ((TextBox)FDNo[i, 0]).Height - 1;
                        }
                        ((TextBox)FDNo[i, 0]).Width = ((TextBox)FDNo[i, 0]).Parent.Width - 6;
                        ((TextBox)FDNo[i, 0]).Height = 19;
                        ((TextBox)FDNo[i, 0]).MaxLength = MLen[i];
                        ((TextBox)FDNo[i, 0]).Tag = ((TextBox)FDNo[i, 0]).BackColor;
                    }
                }
            }

            // fsTblClr3 always runs. When ending, the other clears, the handler wiring and the
            // fDelSw reset are skipped.
            fsTblClr3();

            if (bEndSw)
            {
                return;
            }

            fsTblClr1();
            fsTblClr2();
            fsEventSet();
            fDelSw = false;
        }

        public void fsTblClr()
        {
            fsTblClr1();
            fsTblClr2();
        }

        /// <summary>
        /// Turns an untouched sentinel into a neutral value, 0 for a numeric field and an empty
        /// string for the others, so a blank field reads as zero or empty. It also sets R to the
        /// pass value 0 that LgChk tests.
        /// </summary>
        public void fsCheck0()
        {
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


        // ======================================================================
        // 関数名：fsTblScroll
        //          テーブルスクロール処理
        // 機  能：指定テーブルには項目が収まりきらない場合に、
        //         表示を１行スクロールさせる
        // 引  数：なし
        // 戻り値：なし
        // ======================================================================
        public void fsTblScroll()
        {
            // スクロール対象のエリアか否かを判定
            if (G2 == 0 && C2 == 0)
            {
                // G2 and C2 are both 0 only when neither a row window nor a column window exists.
                return;
            }

            // 縦・横指定の移動カーソルがテーブルに収まっている場合、処理を行わない
            if (G >= G1 && G <= G2 && C >= C1 && C <= C2)
            {
                return;
            }

            // 縦方向のスクロール処理を行うどうかを判定
            if (G < G1)
            {
                // Moves up one row. Example: G1 = 5, Ge = 10, G = 4 gives G1 = 4, G2 = 13, Wg = 1.
                G1 = G1 - 1;
                if (G1 < 1)
                {
                    G1 = 1;
                }
                G2 = G1 + Ge - 1;
                Wg = G - G1 + 1;
            }

            if (G > G2)
            {
                // Moves down one row and is capped at GMax. Example: G1 = 6, G2 = 15, Ge = 10, G =
                // 16 gives G2 = 16, G1 = 7, Wg = 10.
                G2 = G2 + 1;
                if (G2 > GMax)
                {
                    G2 = GMax;
                }
                G1 = G2 - Ge + 1;
                if (G1 < 1)
                {
                    G1 = 1;
                }
                Wg = G - G1 + 1;
            }

            // 横方向のスクロール処理を行うどうかを判定
            if (Cst > 0 && C < C1)
            {
                // Scrolls left by a whole page of Ce fields and is clamped at Cst. The cursor then
                // sits in the rightmost slot.
                C1 = C1 - Ce;
                if (C1 < Cst)
                {
                    C1 = Cst;
                }
                C2 = C1 + Ce - 1;
                Wc = Ce;
            }

            if (Cst > 0 && C > C2)
            {
                // Scrolls right by a page and is clamped at Ced. Example: Cst = 5, Ced = 12, Ce =
                // 3, C1 = 5, C2 = 7, C = 8 gives C2 = 10, C1 = 8, Wc = 1.
                C2 = C2 + Ce;
                if (C2 > Ced)
                {
                    C2 = Ced;
                }
                C1 = C2 - Ce + 1;
                Wc = 1;
            }

            // デイスプレイオブジェクトの再表示を行う
            fsFieldDsp();

            // スクロールバー用に現在値を設定
            fScrollV.Value = G1;
            fScrollH.Value = C1;
        }

        // ======================================================================
        // 関数名：fsScrollSet
        //          スクロールバー設定
        // 機  能：スクロールが必要な場合スクロールバーを可視にし、その領域を
        //         示す。必要がない場合は見えないにする
        // 引  数：なし
        // 戻り値：なし
        // ======================================================================
        public void fsScrollSet()
        {
            // 縦指定
            if (BodyTbl.fDataMax > Ge && Gst != 0)
            {
                // Shown only when there are more rows than the view holds and the form has a band.
                // With LargeChange = Ge, the highest Value the user can reach is fDataMax - Ge +
                // 1, which matches V_Scroll's Last case.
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

            // 横指定
            if (Ced > Cst + Ce - 1 && Cst != 0)
            {
                // Shown only when the scrolled range is wider than its Ce visible slots. It spans
                // field numbers Cst to Ced.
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

        // スクロールバーの削除
        public void fsScrollReset()
        {
            // Hides both scroll bars without changing G1 or C1.
            fScrollV.Visible = false;
            fScrollH.Visible = false;
        }

        // 画面を閉じる
        public void fsWindowClose()
        {
            // Does nothing when no form is attached.
            if (FORM != null)
            {
                FORM.Close();
            }
        }

        // モジュール名表示
        public void ProgramNameDsp()
        {
            string name;
            // For one specific form name the Prt object's text is added in parentheses.
            if (FORM.Name == "sapWkg")
            {
                name = FORM.Name + "(" + Prt.ToString() + ")";
            }
            else
            {
                name = FORM.Name;
            }
            MessageBox.Show(FORM, name, "モジュール名", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        #endregion


        #region [メソッド]

        public void Form_KeyDown(Object sender, KeyEventArgs e)
        {
            // Each handled key sets a Msg code and hands fPoint to fsExecute: Ctrl+arrow 53 to 56,
            // Shift+arrow 57 to 60, PageUp 32, PageDown 33, F5 38, F6 39, F8 and F9 24, F10 26,
            // F11 25, F12 16. Keys with empty cases are ignored.
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Left:     // Ctrl + ←
                    if (e.Control)
                    {
                        Msg = 53;
                        fPoint = fsExecute(fPoint, sender);
                    }
                    else if (e.Shift)
                    {
                        Msg = 57;
                        fPoint = fsExecute(fPoint, sender);
                    }
                    break;
                case System.Windows.Forms.Keys.Right:    // Ctrl + →
                    if (e.Control)
                    {
                        Msg = 54;
                        fPoint = fsExecute(fPoint, sender);
                    }
                    else if (e.Shift)
                    {
                        Msg = 58;
                        fPoint = fsExecute(fPoint, sender);
                    }
                    break;
                case System.Windows.Forms.Keys.Up:       // Ctrl + ↑
                    if (e.Control)
                    {
                        Msg = 55;
                        fPoint = fsExecute(fPoint, sender);
                    }
                    else if (e.Shift)
                    {
                        Msg = 59;
                        fPoint = fsExecute(fPoint, sender);
                    }
                    break;
                case System.Windows.Forms.Keys.Down:     // Ctrl + ↓
                    if (e.Control)
                    {
                        Msg = 56;
                        fPoint = fsExecute(fPoint, sender);
                    }
                    else if (e.Shift)
                    {
                        Msg = 60;
                        fPoint = fsExecute(fPoint, sender);
                    }
                    break;
                case System.Windows.Forms.Keys.Prior:    // PageUp アクセス
                    Msg = 32;
                    fPoint = fsExecute(fPoint, sender);
                    break;
                case System.Windows.Forms.Keys.Next:     // PageDown アクセス
                    Msg = 33;
                    fPoint = fsExecute(fPoint, sender);
                    break;
                case System.Windows.Forms.Keys.F5:       // F5 明細削除
                    Msg = 38;
                    fPoint = fsExecute(fPoint, sender);
                    break;
                case System.Windows.Forms.Keys.F6:       // F6  明細ファンクションキー
                    Msg = 39;
                    fPoint = fsExecute(fPoint, sender);
                    break;
                case System.Windows.Forms.Keys.F8:       // F8 更新
                    Msg = 24;
                    fPoint = fsExecute(fPoint, sender);
                    break;
                case System.Windows.Forms.Keys.F9:       // F9 明細更新
                    Msg = 24;
                    fPoint = fsExecute(fPoint, sender);
                    break;
                case System.Windows.Forms.Keys.F10:       // F10  中断
                    Msg = 26;
                    fPoint = fsExecute(fPoint, sender);
                    break;
                case System.Windows.Forms.Keys.F11: // F11  明細キャンセル
                    Msg = 25;
                    fPoint = fsExecute(fPoint, sender);
                    break;
                case System.Windows.Forms.Keys.F12:       // F12  登録
                    Msg = 16;
                    fPoint = fsExecute(fPoint, sender);
                    break;

                // Return and Tab both step forward (12) or, with Shift, back (13).
                case System.Windows.Forms.Keys.Return:      // Returnキー
                    if (e.Shift)
                    {
                        Msg = 13;
                        fPoint = fsExecute(fPoint, sender);
                    }
                    else
                    {
                        Msg = 12;
                        fPoint = fsExecute(fPoint, sender);
                    }
                    break;

                case System.Windows.Forms.Keys.Tab:      // Tabキー
                    if (e.Shift)
                    {
                        Msg = 13;
                        fPoint = fsExecute(fPoint, sender);
                    }
                    else
                    {
                        Msg = 12;
                        fPoint = fsExecute(fPoint, sender);
                    }
                    break;

                case System.Windows.Forms.Keys.Home:         // Homeキー
                    break;

                case System.Windows.Forms.Keys.End:         // Endキー
                    break;

                // Delete and Insert do something only with Alt, as Msg 45 and 44.
                case System.Windows.Forms.Keys.Delete:         // Deleteキー
                    if (e.Alt)
                    {
                        Msg = 45;
                        fPoint = fsExecute(fPoint, sender);
                    }
                    break;

                case System.Windows.Forms.Keys.Insert:         // Insertキー
                    if (e.Alt)
                    {
                        Msg = 44;
                        fPoint = fsExecute(fPoint, sender);
                    }
                    break;

                case System.Windows.Forms.Keys.Select:       // 印刷など
                    break;

                case System.Windows.Forms.Keys.Print:
                    break;

                case System.Windows.Forms.Keys.Execute:
                    break;

                case System.Windows.Forms.Keys.Snapshot:    // プリントスクリーン
                    break;

                case System.Windows.Forms.Keys.F7:
                    break;

                // Ctrl+N shows the module name first and then refocuses the current field with Msg
                // 22.
                case Keys.N:       // Ctrl + n
                    if (e.Control)
                    {
                        Msg = 22;
                        ProgramNameDsp();
                        fPoint = fsExecute(fPoint, sender);
                    }
                    break;

                default: break;
            }
        }

        public void Form_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Only text boxes are filtered. Combo boxes, radio buttons and check boxes share this
            // handler but pass through.
            if (!(sender is TextBox))
            {
                return;
            }
            // In numeric and date fields, a printable character is accepted only when the text as
            // it would look after typing passes Common.NumCheck. Backspace and Tab pass, and
            // Return and Escape are swallowed.
            if (Typ[C] == 0 || Typ[C] == 3)
            {
                if (e.KeyChar != '\r' && e.KeyChar != '\x1b' && e.KeyChar != '\b' && e.KeyChar != '\t')
                {
                    // This tests the text as it would be with the key typed over the selection.
                    if (!Common.NumCheck(Common.TypedText((TextBox)sender, e.KeyChar)))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    if (e.KeyChar != '\r' && e.KeyChar != '\x1b')
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                // 標準のリターンキーを無効にする
                if (e.KeyChar != '\r' && e.KeyChar != '\x1b')
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }

            // Tab is always swallowed, since Form_KeyDown already treats it as Msg 12 or 13.
            if (e.KeyChar == '\t')
            {
                e.Handled = true;
            }
        }

        public void Form_MouseWheel(Object sender, MouseEventArgs e)
        {
            // A positive delta (wheel away from the user) scrolls one row up, any other scrolls
            // one row down.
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


        // Formにフォーカスが移った時の処理
        public void Form_Activated(Object sender, EventArgs e)
        {
            // イベント・プロセッサ実行
            if (bEventProcessing)
            {
                return;
            }
            Msg = 22;
            fPoint = fsExecute(fPoint, sender);
        }

        // クローズ時の処理
        public void Form_Closed(Object sender, EventArgs e)
        {
            fsFinal();
        }

        // クローズ前の処理
        public void Form_Closing(Object sender, CancelEventArgs e)
        {
            fsFinalWait(e);
        }

        // カレンダー選択時の処理
        public void Calendar_Select(object sender, DateRangeEventArgs e)
        {
            // The first ten characters of the date's ToString text are kept. Msg 12 makes Logic
            // copy them into the field, close the calendar and continue as Enter.
            fCalendar = e.Start.Date.ToString().Substring(0, 10);
            Msg = 12;
            fPoint = fsExecute(fPoint, sender);
        }



        // マウスダウン処理
        // テキスト（文字列）項目またはオプション処理
        public void Object_MouseDown(Object sender, MouseEventArgs e)
        {
            object ctlObj = sender;

            // A press on the text box that was last left or clicked is ignored, so clicking inside
            // the field already being edited does not restart the search.
            if ((sender is TextBox && fMouseLeave != sender) || !(sender is TextBox))
            {
                // A radio click is reported with its parent group as sender, because FDNo holds
                // the GroupBox for type 5 fields and MouseFocus compares sender against FDNo.
                if (sender is RadioButton)
                {
                    ((RadioButton)sender).Checked = true;
                    ctlObj = ((RadioButton)sender).Parent;
                }

                // 訂正ロジックコール
                Msg = 18;
                fPoint = fsExecute(fPoint, ctlObj);
            }

            fMouseLeave = ctlObj;

        }


        // オプションクリック時
        public void Option_Click(Object sender, EventArgs e)
        {
            // ロジック実行
            Msg = 19;
            // Msg 19 runs fsOptionClick after the current field's checks. fMouseLeave is updated
            // afterwards so the next press on a text box is not ignored.
            fPoint = fsExecute(fPoint, sender);
            fMouseLeave = sender;
        }

        // チェック
        public void Check_Click(Object sender, EventArgs e)
        {
            // ロジック実行
            Msg = 21;
            fPoint = fsExecute(fPoint, sender);
            fMouseLeave = sender;
        }

        // スクロールバー・垂直イベント
        public void V_Scroll(Object sender, ScrollEventArgs e)
        {
            // Each scroll event type sets the new top row G1. First gives 1, Last gives fDataMax -
            // Ge + 1, and the large and small steps move by Ge or 1, clamped to that range. Thumb
            // events take the bar's value.
            if (e.Type == ScrollEventType.First)
            {
                G1 = 1;
            }
            if (e.Type == ScrollEventType.Last)
            {
                G1 = BodyTbl.fDataMax - Ge + 1;
            }
            if (e.Type == ScrollEventType.LargeDecrement)
            {
                G1 = G1 - Ge;
                if (G1 < 1)
                {
                    G1 = 1;
                }
            }
            if (e.Type == ScrollEventType.LargeIncrement)
            {
                G1 = G1 + Ge;
                if (G1 > BodyTbl.fDataMax - Ge + 1)
                {
                    G1 = BodyTbl.fDataMax - Ge + 1;
                }
            }
            if (e.Type == ScrollEventType.SmallDecrement)
            {
                G1 = G1 - 1;
                if (G1 < 1)
                {
                    G1 = 1;
                }
            }
            if (e.Type == ScrollEventType.SmallIncrement)
            {
                G1 = G1 + 1;
                if (G1 > BodyTbl.fDataMax - Ge + 1)
                {
                    G1 = BodyTbl.fDataMax - Ge + 1;
                }
            }
            if (e.Type == ScrollEventType.ThumbPosition)
            {
                G1 = e.NewValue;
            }
            if (e.Type == ScrollEventType.ThumbTrack)
            {
                G1 = e.NewValue;
            }

            // The cursor moves to the new top row whichever way the view moved. Example: fDataMax
            // = 23, Ge = 10, G1 = 10, LargeIncrement gives 20, clamped to 14, and G = 14.
            G2 = G1 + Ge - 1;
            G = G1;
            Wg = 1;
            fsFieldDsp();

            // Msg 27 only refocuses field C on the new row, without validation, through Logic and
            // PSetSp.
            Msg = 27;
            fPoint = fsExecute(fPoint, sender);
        }

        // スクロールバー・水平イベント
        public void H_Scroll(Object sender, ScrollEventArgs e)
        {
            // Records whether the cursor was visible before the scroll. If it was, it follows the
            // view to the new first visible field C1.
            bool wsw = (C >= C1 && C <= C2);

            if (e.Type == ScrollEventType.First)
            {
                C1 = Cst;
            }
            if (e.Type == ScrollEventType.Last)
            {
                C1 = Ced - Ce + 1;
            }
            if (e.Type == ScrollEventType.LargeDecrement)
            {
                C1 = C1 - Ce;
                if (C1 < Cst)
                {
                    C1 = Cst;
                }
            }
            if (e.Type == ScrollEventType.LargeIncrement)
            {
                C1 = C1 + Ce;
                if (C1 > Ced - Ce + 1)
                {
                    C1 = Ced - Ce + 1;
                }
            }
            if (e.Type == ScrollEventType.SmallDecrement)
            {
                C1 = C1 - 1;
                if (C1 < Cst)
                {
                    C1 = Cst;
                }
            }
            if (e.Type == ScrollEventType.SmallIncrement)
            {
                C1 = C1 + 1;
                if (C1 > (Ced - Ce + 1))
                {
                    C1 = Ced - Ce + 1;
                }
            }
            if (e.Type == ScrollEventType.ThumbPosition)
            {
                C1 = e.NewValue;
            }
            if (e.Type == ScrollEventType.ThumbTrack)
            {
                C1 = e.NewValue;
            }



            // Each scroll event type sets C1 as for rows: First gives Cst, Last gives Ced - Ce +
            // 1, and steps of Ce or 1 are clamped to Cst..Ced - Ce + 1.
            C2 = C1 + Ce - 1;
            if (wsw)
            {
                C = C1;
            }

            fsFieldDsp();

            // When field C is type 9, C is moved one before C1.
            if (Typ[C] == 9)
            {
                C = C1 - 1;
            }

            // Msg 28 matches no branch in fsExecute, so with Ckmd off, after any validation of the
            // current text field, it refocuses field C.
            Msg = 28;
            fPoint = fsExecute(fPoint, sender);
        }

        // タブ押下時
        private void TabControl_MouseUp(object sender, MouseEventArgs e)
        {
            // A tab switch refocuses the current field with Msg 22, which skips validation.
            Msg = 22;
            fPoint = fsExecute(fPoint, sender);
        }

        // ボタンクリック
        public void Button_Click(Object sender, EventArgs e)
        {
            // A button without Tag raises Msg 17 for fsButtonDown, then Msg 22 to refocus.
            if (((Button)sender).Tag == null)
            {
                Msg = 17;
                fPoint = fsExecute(fPoint, sender);

                Msg = 22;
                fPoint = fsExecute(fPoint, sender);
                return;
            }
            // The Tag must be a string. Its number selects the same Msg codes as the matching
            // function key in Form_KeyDown, and F7 or unknown numbers do nothing.
            switch ((int)Common.CVal((string)((Button)sender).Tag))
            {
                case 5:     // F5
                    Msg = 38;
                    fPoint = fsExecute(fPoint, sender);
                    break;
                case 6:     // F6
                    Msg = 39;
                    fPoint = fsExecute(fPoint, sender);
                    break;
                case 7:     // F7
                    break;
                case 8:     // F8
                    Msg = 24;
                    fPoint = fsExecute(fPoint, sender);
                    break;
                case 9:     // F9
                    Msg = 24;
                    fPoint = fsExecute(fPoint, sender);
                    break;
                case 10:    // F10
                    Msg = 26;
                    fPoint = fsExecute(fPoint, sender);
                    break;
                case 11:    // F11
                    Msg = 25;
                    fPoint = fsExecute(fPoint, sender);
                    break;
                case 12:    // F12
                    Msg = 16;
                    fPoint = fsExecute(fPoint, sender);
                    break;


                default:
                    break;
            }

        }
        // ボタンへ移行時
        public void Button_Enter(Object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.Blue;
            ((Button)sender).ForeColor = Color.White;
        }
        // ボタンから抜出し時
        public void Button_Leave(Object sender, EventArgs e)
        {
            ((Button)sender).BackColor = SystemColors.Control;
            ((Button)sender).ForeColor = SystemColors.ControlText;
        }

        // lv列クリック
        public void lvColumnClick(Object sender, ColumnClickEventArgs e)
        {
            // The clicked column index is kept in lvColumn before fsLVClick runs.
            lvColumn = e.Column;

            // ＬＶコラムクリック指定時のイベント制御
            Msg = 41;
            fPoint = fsExecute(fPoint, sender);
        }

        // テキストボックス入室時に色を変更
        public void Text_Enter(Object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Aqua;
            ((Panel)((TextBox)sender).Parent).BackColor = Color.Aqua;
        }

        // テキストボックス退室時に色を変更
        public void Text_Leave(Object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = (Color)((TextBox)sender).Tag;
            ((Panel)((TextBox)sender).Parent).BackColor = (Color)((TextBox)sender).Tag;

            fMouseLeave = sender;
        }

        // コンボボックス選択時
        public void Combo_Click(Object sender, EventArgs e)
        {
            // ロジック実行
            Msg = 20;
            // Msg 20 runs fsComboClick after the current field's checks, then re-tests the
            // position.
            fPoint = fsExecute(fPoint, sender);
        }

        private void tvSelect(Object sender, TreeViewEventArgs e)
        {
            // TVツリーイベント
            Msg = 43;
            // Msg 43 runs fsTVSelect, then refocuses the current field.
            fPoint = fsExecute(fPoint, sender);
        }

        private void tvEnter(Object sender, System.EventArgs e)
        {
        }

        private void tvMouseDown(object sender, MouseEventArgs e)
        {
            mDownX = e.X;
            mDownY = e.Y;
        }


        /// <summary>
        /// Lays out the fields in declaration order for marshalling, matching the field order of
        /// the Win32 NMHDR notification header: source window handle, control id and notification
        /// code.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class NMHDR
        {
            public IntPtr hwndFrom;
            public uint idFrom;
            public uint code;        // NM_ code 
        }
        #endregion
    }





}
