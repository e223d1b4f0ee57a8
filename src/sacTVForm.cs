/*
 * Runs a keyboard- and mouse-driven data-entry screen as a resumable state machine. The event
 * handlers turn each key, click, scroll, menu, tool or tree event into a message code in Msg and
 * call fsExecute with the saved point fPoint, then store the point it returns. fsExecute steps
 * through internal S_ codes until it reaches a wait, and returns P_LIST, P_INPUT or one of the
 * delete-confirmation points. Input fields sit in FDNo[field,row]: row 0 holds header fields, and
 * rows 1..Ge hold the visible window G1..G2 of detail rows for fields Gst..Ged, with an optional
 * column window C1..C2 inside Cst..Ced. Subclasses supply checks, display, saving and deletion
 * through the virtual hooks. fsFdSet and fsFeSet must fill the layout before the first run, and
 * that run must come from the form itself at P_START.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalvaNix {
	/// <summary>
	/// Holds the field layout tables and the cursor and window state that fsExecute reads and
	/// changes; derived screens override the empty virtual hooks to add behaviour.
	/// </summary>
	public class sacTVForm : sacBase {
		/// <summary>
		/// Sequential layout keeps the three fields in declared order, so the class can be
		/// marshalled as a native notification header.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public class NMHDR {
			public IntPtr hwndFrom;
			public uint idFrom;
			public uint code;
		}
		#region 定数定義
		/// <summary>
		/// Message codes that the handlers store in Msg and fsExecute compares. The default
		/// fsButtonDown returns 22, which is MSG_ACTIVATE.
		/// </summary>
		private const int	MSG_NEXT			=12;
		private const int	MSG_PREV			=13;
		private const int	MSG_F12				=16;
		private const int	MSG_BUTTON			=17;
		private const int	MSG_FOCUS			=18;
		private const int	MSG_OPTION			=19;
		private const int	MSG_COMBO			=20;
		private const int	MSG_CHECK			=21;
		private const int	MSG_ACTIVATE		=22;
		private const int	MSG_F8				=23;
		private const int	MSG_F9				=24;
		private const int	MSG_F11				=25;
		private const int	MSG_F10				=26;
		private const int	MSG_VSCROLL			=27;
		private const int	MSG_HSCROLL			=28;
		private const int	MSG_UP				=30;
		private const int	MSG_DOWN			=31;
		private const int	MSG_PAGEUP			=32;
		private const int	MSG_PAGEDOWN		=33;
		private const int	MSG_IRDOWN			=36;
		private const int	MSG_ENTRYSELECT		=37;
		private const int	MSG_F5				=38;
		private const int	MSG_F6				=39;
		private const int	MSG_LISTDOWN		=40;
		private const int	MSG_CLICKDOWN		=41;
		private const int	MSG_EDIT			=42;
		private const int	MSG_SELECT			=43;
		private const int	MSG_INSERTLINE		=44;
		private const int	MSG_DELETELINE		=45;
		private const int	MSG_SUBEXECUTE		=46;
		private const int	MSG_LINECHANGE		=47;
		private const int	MSG_MENU			=48;
		private const int	MSG_TOOL			=49;
		private const int	MSG_ESCAPE			=51;
		private const int	MSG_TVMOUSE			=52;
		/// <summary>
		/// Message number shown through fsMsgDsp whenever fsUpdate returns false.
		/// </summary>
		private const int	NGNO				=29;
		/// <summary>
		/// Sentinels loaded into Wrkn and Wrkx at P_INPUT. An empty field leaves them in place, and
		/// fsCheck0 compares against them.
		/// </summary>
		private const long	HENSUCHK			=-9999999999L;
		private const string HENSUKEY			="@";
		private const int	MAXKEY				=60;
		/// <summary>
		/// Points that fsExecute returns and gets back on the next event. P_REENTRY and any other
		/// value not listed in the entry switch restart at S_CLEARALL.
		/// </summary>
		private const int	P_START				=0;
		private const int	P_INPUT				=2600;
		private const int	P_IDLE				=6200;
		private const int	P_LIST				=6300;
		private const int	P_REENTRY			=7200;
		private const int	P_ALLDEL			=7510;
		private const int	P_DTLROW			=7610;
		private const int	P_DTLCONFIRM		=7620;
		private const int	P_DTLDEL			=7630;
		#endregion
		#region 変数定義
		public sacStrLst	HeadTbl				=new sacStrLst();
		/// <summary>
		/// BodyTbl.fDataMax is read everywhere as the number of stored detail rows; the paging code
		/// also allows one extra blank row at fDataMax+1.
		/// </summary>
		public sacStrLst	BodyTbl				=new sacStrLst();
		/// <summary>
		/// Per-field type codes, indexed 1..FDMax. Type 0 is parsed as a number, type 2 gets IME
		/// and full-width handling, and type 3 is a date. Types 7, 8 and 9 are skipped by cursor
		/// movement.
		/// </summary>
		public int[]		Typ					=new int[101];
		public int[]		CKNo				=new int[101];
		/// <summary>
		/// Error message numbers per field for result codes 1..3 of fsLogicCheck; column 0 is not
		/// filled by fsFeSet.
		/// </summary>
		public int[,]		ERNo				=new int[101, 4];
		/// <summary>
		/// Maximum length per field, checked in S_INPUTCHECK and applied as MaxLength by
		/// fsFieldReset.
		/// </summary>
		public int[]		MLen				=new int[101];
		public int			mDownX;
		public int			mDownY;
		/// <summary>
		/// When false, a type 7 field ends entry (P_IDLE) instead of being skipped. It also decides
		/// whether a menu close request closes directly or goes through S_CANCEL.
		/// </summary>
		public bool			EntrySw				=true;
		public string		fTvText				="";
		public string		oldFieldText		="";
		public string		newFieldText		="";
		/// <summary>
		/// Last control that lost focus or was clicked. Object_MouseDown sends no MSG_FOCUS for a
		/// second press on the same control.
		/// </summary>
		private object		fMouseLeave;
		public TextBox		FFDNo				=new TextBox();
		/// <summary>
		/// Indexed [field, row]: row 0 is used for fields outside Gst..Ged, and rows 1..Ge are the
		/// visible detail rows. Under a column window, controls Cst..Cst+Ce-1 are reused for
		/// whichever fields C1..C2 are shown.
		/// </summary>
		public TextBox		[,]FDNo				=new TextBox[101, 101];
		/// <summary>
		/// Entries 1..fIrMax must be set, because fsIrButtonSet enables or disables them without a
		/// null check.
		/// </summary>
		public Button		[]fButton			=new Button[21];
		public Button		[]tButton			=new Button[101];
		public RadioButton	[]fOption			=new RadioButton[11];
		public VScrollBar	fScrollV			=new VScrollBar();
		public HScrollBar	fScrollH			=new HScrollBar();
		public ListView		lvList				=new ListView();
		public TreeView		tvList				=new TreeView();
		/// <summary>
		/// Slots 1..7 are filled by fsEventSet_Com with the panels named Panel1..Panel7. Saving and
		/// restoring widths stops at the first empty slot.
		/// </summary>
		public Panel		[]fPanel			=new Panel[21];
		public ContextMenuStrip contextMenu		=new ContextMenuStrip();
		/// <summary>
		/// Set for the whole of an fsExecute run. A nested call made during that run returns its
		/// point unchanged, so that event is dropped.
		/// </summary>
		public bool			bEventProcessing;
		bool				bEventSet;			// fsEventSet は一度だけ（ハンドラを重ねて付けない）
		public sacPrint		Prt;
		public int			FTyp;
		public int			FDMax;
		/// <summary>
		/// Result code from fsLogicCheck: 0 and 9 accept the field, and 9 also moves the cursor to
		/// Rc. Other values select a column of ERNo.
		/// </summary>
		public int			R;
		public int			MsgNo;
		public int			Rc;
		public int			DelNo;
		public int			svMsg;
		public int			fwIndex;
		/// <summary>
		/// G is the current detail row number and Wg its position in the visible window (1..Ge).
		/// G1..G2 is the visible row range, Gst..Ged the detail fields (Gst 0 means none), and Gmx
		/// the row limit given to fsFdSet that GMax is reset to.
		/// </summary>
		public int			G;
		public int			Gst;
		public int			Ged;
		public int			GMax;
		public int			Gmx;
		public int			Ge;
		public int			Gsa;
		public int			G1;
		public int			G2;
		public int			Wg;
		/// <summary>
		/// C is the current field number, with FDMax+1 meaning no field is current. Cst..Ced is the
		/// column-scrolled field range (Cst 0 means none), Ce its visible width, C1..C2 the visible
		/// part, and Wc C's position in it.
		/// </summary>
		public int			C;
		public int			Cst;
		public int			Ced;
		public int			Ce;
		public int			C1;
		public int			C2;
		public int			Wc;
		public int			lvLine;
		public int			lvColumn;
		/// <summary>
		/// Working values for the field being checked: Wrkn is the parsed number, Wrkx the text and
		/// Wrkd the date in DCFmt form 1.
		/// </summary>
		public decimal		Wrkn;
		public string		Wrkx;
		public string		Wrkd;
		public string		Msgx;
		public int			EntryNo;
		public int			fIrNo;
		public int			fIrMax;
		/// <summary>
		/// Records whether the last wait was P_LIST or P_INPUT, so the scroll and line steps can
		/// return to the list or re-enter the field.
		/// </summary>
		public int			fReturnNo;
		/// <summary>
		/// While true, S_FOCUS does not wait for the user: each field goes straight through
		/// checking and S_MOVE advances to the next one. Any validation error clears it.
		/// </summary>
		public bool			Ckmd;
		/// <summary>
		/// Allow the F5 whole-delete and F6 row-delete flows; when false, the request only goes to
		/// P_IDLE.
		/// </summary>
		public bool			ADelFlg;
		public bool			DDelFlg;
		/// <summary>
		/// True only while fsUpdate runs for a deletion, so the hook can tell a delete from a
		/// normal save.
		/// </summary>
		public bool			fDelSw;
		public bool			fInsSw;
		public bool			mDelSw;
		/// <summary>
		/// Set by hooks to ask for the window to close; S_CLEARALL, S_CANCEL, S_UPDATE and the menu
		/// and mouse paths check it.
		/// </summary>
		public bool			bEndSw;
		public string		Sql;
		public string		fCalendar;
		public DialogResult	fResult;
		/// <summary>
		/// Arguments of the scroll event being handled, kept for S_VSCROLL and S_FOCUS.
		/// </summary>
		private ScrollEventArgs	fScrollEvent;
		/// <summary>
		/// At most one calendar exists; it is created in S_FOCUS for date fields and disposed in
		/// S_FOCUS or P_INPUT.
		/// </summary>
		public MonthCalendar	monthCalendar;
		#endregion
		#region ユーザサブルーチン
		/// <summary>
		/// Empty defaults for the screen hooks. fsEntryNext returning false holds the cursor on the
		/// field, and fsUpdate returning false shows NGNO. fsButtonDown must return MSG_ENTRYSELECT
		/// for a button press to be checked as input.
		/// </summary>
		public virtual void			fsSubExecute() {}
		public virtual void			fslvClick() {}
		public virtual void			fsIrDown() {}
		public virtual void			fsIrDown(int n) {}
		/// <summary>
		/// The returned code replaces Msg and decides the next move in S_MODECHECK.
		/// </summary>
		public virtual int			fsEntrySelect(object sender) {return 0;}
		public virtual void			fsOptionClick(Object sender) {}
		public virtual void			fsCheckClick(Object sender) {}
		public virtual void			fsComboClick(Object sender) {}
		public virtual bool			fsEntryNext() {return true;}
		/// <summary>
		/// Expected to set R; fsCheck0 can turn untouched sentinels into 0 or an empty string
		/// first.
		/// </summary>
		public virtual void			fsLogicCheck() {}
		public virtual void			fsMsgDsp() {}
		public virtual int			fsButtonDown(Object sender) {return 22;}
		public virtual void			fsNoEntry(int No) {}
		public virtual void			fsItemMove() {}
		public virtual void			fsButtonSet() {}
		public virtual void			fsMouseClick() {}
		public virtual void			fsFinalCheck() {}
		public virtual void			fsPromptSet() {}
		public virtual void			fsLastPrev() {}
		public virtual bool			fsUpdate() {return true;}
		public virtual void			fsReturnDsp() {}
		public virtual void			fsDelCancel() {}
		public virtual bool			fsDtlDelb() {return true;}
		public virtual bool			fsAllDelb() {return true;}
		public virtual void			fsFieldDsp() {}
		public virtual void			fsTypeChange(int gindex) {}
		public virtual void			fsTblClr1() {}
		public virtual void			fsTblClr2() {}
		public virtual void			fsTblClr3() {}
		#endregion
		#region 標準サブルーチン
		/// <summary>
		/// Overridable standard steps. fsMenu and fsTool return true to go back to the prompt or
		/// field, or false to stay where the flow is without a prompt.
		/// </summary>
		public override	void		fsInitControl() {}
		public virtual void			fsTVSelect() {}
		public virtual void			fsTVEdit(string s) {}
		public virtual void			fsInsert(Object sender) {}
		public virtual void			fsDelete(Object sender) {}
		public virtual void			fsFinalWait(System.ComponentModel.CancelEventArgs e) {}
		public virtual bool			fsMenu(Object sender) {return true;}
		public virtual bool			fsTool(Object sender) {return true;}
		public virtual void			fsContextMenuSet(Object sender) {}
		public virtual void			fsFieldInit() {}
		public virtual void			fsFieldProtect() {}
		public virtual void			fInitDataSet() {}
		public virtual void			fMenuAndToolSet(bool bEntry) {}
		public virtual void			fsEscape() {}
		public virtual void			fsTVMouseDown() {}
		public virtual void			fsFinal() {}
		#endregion
		#region 標準サブルーチン処理部
		/// <summary>
		/// Focus moves to F990 first, then the five function-key buttons are blanked and disabled.
		/// </summary>
		public void					fsButtonAllClr() {
			((sapTVForm)FORM).F990.Focus();
			((sapTVForm)FORM).bF5.Text=""; ((sapTVForm)FORM).bF5.Enabled=false;
			((sapTVForm)FORM).bF6.Text=""; ((sapTVForm)FORM).bF6.Enabled=false;
			((sapTVForm)FORM).bF8.Text=""; ((sapTVForm)FORM).bF8.Enabled=false;
			((sapTVForm)FORM).bF9.Text=""; ((sapTVForm)FORM).bF9.Enabled=false;
			((sapTVForm)FORM).bF12.Text=""; ((sapTVForm)FORM).bF12.Enabled=false;
		}
		/// <summary>
		/// Numbers other than 5, 6, 8, 9 and 12 leave every button as it is.
		/// </summary>
		public void					fsButtonClr(int n) {
			switch(n) {
				case 5:
					((sapTVForm)FORM).bF5.Text=""; ((sapTVForm)FORM).bF5.Enabled=false;
					break;
				case 6:
					((sapTVForm)FORM).bF6.Text=""; ((sapTVForm)FORM).bF6.Enabled=false;
					break;
				case 8:
					((sapTVForm)FORM).bF8.Text=""; ((sapTVForm)FORM).bF8.Enabled=false;
					break;
				case 9:
					((sapTVForm)FORM).bF9.Text=""; ((sapTVForm)FORM).bF9.Enabled=false;
					break;
				case 12:
					((sapTVForm)FORM).bF12.Text=""; ((sapTVForm)FORM).bF12.Enabled=false;
					break;
			}
		}
		/// <summary>
		/// Same mapping as fsButtonClr; the text is shown and the button is enabled.
		/// </summary>
		public void					fsButtonSet(int n,string str) {
			switch(n) {
				case 5:
					((sapTVForm)FORM).bF5.Text=str; ((sapTVForm)FORM).bF5.Enabled=true;
					break;
				case 6:
					((sapTVForm)FORM).bF6.Text=str; ((sapTVForm)FORM).bF6.Enabled=true;
					break;
				case 8:
					((sapTVForm)FORM).bF8.Text=str; ((sapTVForm)FORM).bF8.Enabled=true;
					break;
				case 9:
					((sapTVForm)FORM).bF9.Text=str; ((sapTVForm)FORM).bF9.Enabled=true;
					break;
				case 12:
					((sapTVForm)FORM).bF12.Text=str; ((sapTVForm)FORM).bF12.Enabled=true;
					break;
			}
		}
		/// <summary>
		/// With detail rows present, only F8 stays, with the 確定 label. If F8 already shows it, the
		/// method returns so nothing else is cleared again. With no rows, F8 becomes the 取消 label
		/// and the other buttons are left alone.
		/// </summary>
		public void					fsButtonReset() {
			((sapTVForm)FORM).l990.Text="";
			if(BodyTbl.fDataMax>0) {
				if(((sapTVForm)FORM).bF8.Text=="F8:確定") {return;}
				fsButtonClr(5);
				fsButtonClr(6);
				fsButtonSet(8,"F8:確定");
				fsButtonClr(9);
				fsButtonClr(12);
			}else {
				fsButtonSet(8,"F8:取消");
			}
		}
		/// <summary>
		/// Walks the control tree recursively and attaches the shared handlers by control type.
		/// TabStop is turned off on every control, and Tab is turned into MSG_NEXT or MSG_PREV in
		/// Form_KeyDown.
		/// </summary>
		private void				fsEventSet_Com(Control.ControlCollection ctls) {
			foreach(Control ctl in ctls) {
				ctl.TabStop	=false;
				if(ctl is TextBox) {
					// Each TextBox and its parent get a new FIELDCOLOR holding the starting back
					// color in Tag2; the blink and focus methods cast these tags. Later TextBoxes
					// in the same parent replace the parent's tag.
					ctl.Tag										=new Common.FIELDCOLOR();
					ctl.Parent.Tag								=new Common.FIELDCOLOR();
					((Common.FIELDCOLOR)ctl.Tag).Tag2			=ctl.BackColor;
					((Common.FIELDCOLOR)ctl.Parent.Tag).Tag2	=ctl.BackColor;
					// Text_Enter and Text_Leave cast the parent to Panel, so every TextBox wired
					// here must sit directly in a Panel.
					ctl.KeyPress	+=new KeyPressEventHandler(Form_KeyPress);
					ctl.Leave		+=new EventHandler(Text_Leave);
					ctl.Enter		+=new EventHandler(Text_Enter);
					ctl.MouseDown	+=new MouseEventHandler(Object_MouseDown);
				}else if(ctl is TabControl) {
					((TabControl)ctl).MouseUp			+=new MouseEventHandler(TabControl_MouseUp);
				}else if(ctl is ComboBox) {
					((ComboBox)ctl).DropDownClosed		+=new EventHandler(Combo_Click);
				}else if(ctl is RadioButton) {
					ctl.Click		+=new EventHandler(Option_Click);
				}else if(ctl is CheckBox) {
					ctl.Click		+=new EventHandler(Check_Click);
				}else if(ctl is Button) {
					ctl.Click		+=new EventHandler(Button_Click);
					ctl.MouseEnter	+=new EventHandler(Button_Enter);
					ctl.MouseLeave	+=new EventHandler(Button_Leave);
				}else if(ctl is VScrollBar) {
					((VScrollBar)ctl).Scroll			+=new ScrollEventHandler(V_Scroll);
				}else if(ctl is HScrollBar) {
					((HScrollBar)ctl).Scroll			+=new ScrollEventHandler(H_Scroll);
				}else if(ctl is TreeView) {
					((TreeView)ctl).MouseDown			+=new MouseEventHandler(tvMouseDown);
					((TreeView)ctl).AfterSelect			+=new TreeViewEventHandler(tvSelect);
					((TreeView)ctl).AfterLabelEdit		+=new NodeLabelEditEventHandler(tvEdit);
					ctl.Enter		+=new EventHandler(tvEnter);
				}
				// Containers are searched recursively. A TabControl gets its MouseUp handler above
				// and its pages searched here.
				if(ctl is SplitContainer || ctl is Panel || ctl is GroupBox || ctl is TabControl || ctl is TabPage || ctl is UserControl) {
					if(ctl is Panel) {
						// The panel tag is set before the recursion, so a TextBox inside replaces
						// it with one holding the TextBox's color.
						ctl.Tag	=new Common.FIELDCOLOR();
						for(int n=1;n<=7;n++) {
							if(ctl.Name=="Panel"+n) {fPanel[n]=(Panel)ctl;}
						}
					}
					fsEventSet_Com(ctl.Controls);
				}
			}
		}
		/// <summary>
		/// Wires the form-level handlers and every child control, then restores the window
		/// position, size, state and panel widths from the form's section of JSRSYS.Ini. Layout
		/// stays suspended until all of it is applied. It must run only once, otherwise every
		/// handler is attached twice.
		/// </summary>
		public void					fsEventSet() {
			FORM.SuspendLayout();
			FORM.KeyDown					+=new KeyEventHandler(Form_KeyDown);
			FORM.MouseWheel				+=new MouseEventHandler(Form_MouseWheel);
			FORM.Activated								+=new EventHandler(Form_Activated);
			FORM.Closing								+=new System.ComponentModel.CancelEventHandler(Form_Closing);
			FORM.Closed									+=new EventHandler(Form_Closed);
			fsEventSet_Com(FORM.Controls);
			// A stored value of "Default" keeps the designer setting; other values go through CVal
			// and are cast to int.
			string Top =CalvaNix.Common.ReadIni(FORM.Name, "TOP","JSRSYS.Ini");
			string Left =CalvaNix.Common.ReadIni(FORM.Name, "LEFT","JSRSYS.Ini");
			string Width =CalvaNix.Common.ReadIni(FORM.Name, "WIDTH","JSRSYS.Ini");
			string Height =CalvaNix.Common.ReadIni(FORM.Name, "HEIGHT","JSRSYS.Ini");
			string State =CalvaNix.Common.ReadIni(FORM.Name, "STATE","JSRSYS.Ini");

			// Indexed 1..7 to match fPanel; the read stops at the first unset panel.
			string[] PanelWidth =new string[11];
			for(int i=1;i<=7;i++) {
				if( fPanel[i]==null ) {break;}
				PanelWidth[i] =CalvaNix.Common.ReadIni(FORM.Name, fPanel[i].Name,"JSRSYS.Ini");
			}

			if( Top !="Default"   ) {FORM.Top		=(int)CalvaNix.Common.CVal(Top);}
			if( Left !="Default"  ) {FORM.Left		=(int)CalvaNix.Common.CVal(Left);}
			if( Width !="Default" ) {FORM.Width	=(int)CalvaNix.Common.CVal(Width);}
			if( Height !="Default") {FORM.Height	=(int)CalvaNix.Common.CVal(Height);}

			// Any other stored text leaves WindowState unchanged.
			switch(State) {
				case "Maximized":
					FORM.WindowState = System.Windows.Forms.FormWindowState.Maximized;
					break;
				case "Minimized":
					FORM.WindowState = System.Windows.Forms.FormWindowState.Minimized;
					break;
				case "Normal":
					FORM.WindowState = System.Windows.Forms.FormWindowState.Normal;
					break;
			}
			for(int i=1;i<=7;i++) {
				if( fPanel[i]==null ) {break;}
				if( PanelWidth[i] !="Default" ) {fPanel[i].Width	=(int)CalvaNix.Common.CVal(PanelWidth[i]);}
			}
			FORM.ResumeLayout();
		}
		/// <summary>
		/// Copies the layout passed in. R_gmax goes into Gmx, not GMax; steps that reset the row
		/// limit copy Gmx into GMax later.
		/// </summary>
		public void					fsFdSet(int R_fdmax,int R_gst,int R_ged,int R_gmax,int R_ge,int R_ftyp,int R_cst,int R_ced,int R_ce)  {
			FDMax	=R_fdmax;
			Gst		=R_gst;
			Ged		=R_ged;
			Gmx		=R_gmax;
			Ge		=R_ge;
			FTyp	=R_ftyp;
			Cst		=R_cst;
			Ced		=R_ced;
			Ce		=R_ce;
		}
		/// <summary>
		/// Fills one field's type, check number, three error message numbers and maximum length.
		/// The index must lie within 1..100.
		/// </summary>
		public void					fsFeSet(int R_ix,int R_typ,int R_ckno,int R_erno1,int R_erno2,int R_erno3,int R_mlen) {
			Typ[R_ix]		=R_typ;
			CKNo[R_ix]		=R_ckno;
			ERNo[R_ix,1]	=R_erno1;
			ERNo[R_ix,2]	=R_erno2;
			ERNo[R_ix,3]	=R_erno3;
			MLen[R_ix]		=R_mlen;
		}
		/// <summary>
		/// Same window reset as the S_RESET step, without touching C or Wc. Example: Cst=5 and Ce=3
		/// give C1=5 and C2=7.
		/// </summary>
		public void					fsInitHensuuSet() {
			G		=1;
			Wg		=1;
			G1		=1;
			G2		=Ge;
			C1		=Cst;
			if(Cst==0) {
				C2	=0;
			}else {
				C2	=Cst+Ce-1;
			}
			R		=0;
		}
		/// <summary>
		/// Runs the state machine from point until a wait. The local ctl holds the current S_ or P_
		/// code, and each case sets the next one. Results pass through the shared fields, and the
		/// return value is the point for the next event.
		/// </summary>
		public override int			fsExecute(int point,Object sender) {
			// At P_START, only an event raised by the form itself may start the flow. Events from
			// child controls before that are ignored and keep the state at P_START.
			if(point==P_START && sender != FORM) {
				return P_START;
			}
			// A call made while an earlier run is still going returns its point unchanged, so that
			// event has no effect.
			if(bEventProcessing) {
				return point;
			}
			bEventProcessing	=true;
			int i,j,k;
			int[] RectArray;
			bool rw_bool;
			int wg=0,wc=0;
			const int S_CLEARALL	=1;
			const int S_RESET		=2;
			const int S_NEXTFIELD	=3;
			const int S_RANGECHECK	=4;
			const int S_FIELDENTER	=5;
			const int S_FOCUS		=6;
			const int S_INPUTCHECK	=7;
			const int S_MODECHECK	=8;
			const int S_LOGICCHECK	=9;
			const int S_BUTTON		=10;
			const int S_ITEMMOVE	=11;
			const int S_MOVE		=12;
			const int S_PREVFIELD	=13;
			const int S_PREVCHECK	=14;
			const int S_CONFIRM		=15;
			const int S_MOUSECLICK	=16;
			const int S_TVSELECT	=17;
			const int S_TVEDIT		=18;
			const int S_ESCAPE		=19;
			const int S_RANGEEND	=20;
			const int S_COMPLETE	=21;
			const int S_PROMPT		=23;
			const int S_WAIT		=24;
			const int S_CANCEL		=25;
			const int S_RELIST		=26;
			const int S_UPDATE		=27;
			const int S_ALLDELETE	=28;
			const int S_DTLDELETE	=29;
			const int S_PAGEUP		=32;
			const int S_PAGEDOWN	=33;
			const int S_LINEUP		=34;
			const int S_LINEDOWN	=35;
			const int S_BUTTONWAIT	=36;
			const int S_LINECHANGE	=37;
			const int S_VSCROLL		=38;
			const int S_CLOSE		=39;
			int ctl;
			// Wait points resume at their own case. P_START and every unknown point, including
			// P_REENTRY, start over at S_CLEARALL.
			switch(point) {
				case P_START:
					bEndSw	=false;
					ctl		=S_CLEARALL;
					break;
				case P_INPUT:
				case P_IDLE:
				case P_LIST:
				case P_ALLDEL:
				case P_DTLROW:
				case P_DTLCONFIRM:
				case P_DTLDEL:
					ctl		=point;
					break;
				default:
					ctl		=S_CLEARALL;
					break;
			}
			// The loop ends only through a return. Every path that returns first clears
			// bEventProcessing.
			while(true) {
				switch(ctl) {
				// Waiting in list mode; each message chooses the step that handles it.
				case P_LIST:
					#region 待機中のメッセージ振分け
					fReturnNo	=P_LIST;
					if(Msg==MSG_ACTIVATE) {ctl=S_PROMPT;break;}
					if(Msg==MSG_PAGEUP) {ctl=S_PAGEUP;break;}
					if(Msg==MSG_PAGEDOWN) {ctl=S_PAGEDOWN;break;}
					if(Msg==MSG_UP) {ctl=S_LINEUP;break;}
					if(Msg==MSG_DOWN) {ctl=S_LINEDOWN;break;}
					// Going back from list mode re-enters at the last field. If that field is type
					// 7-9 and fields follow the detail region, C is walked back toward Gst while
					// the type is above 6.
					if(Msg==MSG_PREV) {
						fsLastPrev();
						fMenuAndToolSet(EntrySw);
						fsScrollReset();
						fsButtonReset();
						fsIrButtonSet(true);
						C	=FDMax;
						GMax=Gmx;
						G	=GMax;
						if(Typ[C]==7 || Typ[C]==8 || Typ[C]==9) {
							if(Ged<FDMax) {
								while(Typ[C]>6 && C>Gst && C>1) {C--;}
							}
						}
						if(Gst==0 || C>Ged) {ctl=S_FIELDENTER;break;}
						// Looks for the last stored row inside the visible window. Example: G1=1,
						// G2=5 and fDataMax=3 give G=3 and Wg=3. With no stored row there, the
						// first detail field of row G1 is used.
						for(k=G2;k>=G1;k--) {
							if(BodyTbl.fDataMax>=k) {
								G	=k;
								Wg	=k-G1+1;
								break;
							}
						}
						if(k<G1) {
							G	=G1;
							Wg	=1;
							C	=Gst;
						}
						if(Cst>0) {
							Wc	=C-C1+1;
							if(Wc>Ce) {Wc=Ce;}
							if(Wc<1) {Wc=1;}
						}
						if(Typ[C]==7 || Typ[C]==8 || Typ[C]==9) {ctl=S_PREVFIELD;break;}
						fsTblScroll();
						fsTypeChange(G);
						ctl=S_FOCUS;
						break;
					}
					if(Msg==MSG_F9) {ctl=S_CANCEL;break;}
					if(Msg==MSG_FOCUS || Msg==MSG_LISTDOWN || Msg==MSG_CLICKDOWN) {ctl=S_RELIST;break;}
					if(Msg==MSG_F12) {ctl=S_UPDATE;break;}
					if(Msg==MSG_F5) {ctl=S_ALLDELETE;break;}
					if(Msg==MSG_F6) {ctl=S_DTLDELETE;break;}
					if(Msg==MSG_BUTTON) {ctl=S_BUTTONWAIT;break;}
					if(Msg==MSG_LINECHANGE) {ctl=S_LINECHANGE;break;}
					if(Msg==MSG_ENTRYSELECT) {ctl=S_INPUTCHECK;break;}
					if(Msg==MSG_EDIT) {ctl=S_TVEDIT;break;}
					if(Msg==MSG_SELECT) {ctl=S_TVSELECT;break;}
					if(Msg==MSG_VSCROLL) {ctl=S_VSCROLL;break;}
					if(Msg==MSG_ESCAPE) {ctl=S_ESCAPE;break;}
					if(Msg==MSG_SUBEXECUTE) {
						fsSubExecute();
						ctl=P_IDLE;break;
					}
					// F8 starts editing from field 1 on the first visible row. With no rows, the
					// window is reset to rows 1..Ge first.
					if(Msg==MSG_F8) {
						fsFieldInit();
						if(BodyTbl.fDataMax==0) {
							C	=1;
							G	=1;
							Wg	=1;
							G1	=1;
							G2	=Ge;
						}
						C	=1;
						Wg	=1;
						G	=G1;
						GMax=Gmx;
						fMenuAndToolSet(true);
						fsIrButtonSet(true);
						ctl=S_RANGECHECK;break;
					}
					if(Msg==MSG_OPTION) {
						fsScrollReset();
						fsButtonReset();
						fsOptionClick(sender);
						ctl=S_RANGECHECK;break;
					}
					if(Msg==MSG_CHECK) {
						fsCheckClick(sender);
						ctl=S_RANGECHECK;break;
					}
					if(Msg==MSG_COMBO) {
						fsComboClick(sender);
						ctl=P_IDLE;break;
					}
					// With bEndSw set, the menu closes at once when EntrySw is off, and otherwise
					// goes through the S_CANCEL question. A false result redraws and stays in list
					// mode without moving focus.
					if(Msg==MSG_MENU) {
						rw_bool=fsMenu(sender);
						if(bEndSw) {
							ctl=(!EntrySw ? S_CLOSE : S_CANCEL);
							break;
						}
						if(rw_bool) {ctl=P_IDLE;break;}
						GMax=BodyTbl.fDataMax;
						fsFieldDsp();
						fsScrollSet();
						bEventProcessing=false;
						return P_LIST;
					}
					if(Msg==MSG_TOOL) {
						if(fsTool(sender)) {ctl=P_IDLE;break;}
						bEventProcessing=false;
						return P_LIST;
					}
					// The guard is cleared before fsTVMouseDown, so events raised inside the hook
					// are processed.
					if(Msg==MSG_TVMOUSE) {
						bEventProcessing=false;
						fsTVMouseDown();
						return P_LIST;
					}
					ctl=S_WAIT;
					break;
					#endregion
				// Waits for the answer to a whole-delete request. F9 restores the highlighted
				// colors and cancels, F12 goes on, and any other message keeps waiting.
				case P_ALLDEL:
					#region 全体削除の確認待ち
					if(Msg==MSG_F9) {
						((sapTVForm)FORM).l999.Text="";
						((sapTVForm)FORM).l990.Text="";
						if(Gst==0) {fsFlatBlinkClr();} else {fsAllBlinkClr();}
						fsDelCancel();
						ctl=P_IDLE;break;
					}
					if(Msg!=MSG_F12) {
						bEventProcessing=false;
						((sapTVForm)FORM).F990.Text="";
						((sapTVForm)FORM).F990.Focus();
						return P_ALLDEL;
					}
					((sapTVForm)FORM).l999.Text="";
					((sapTVForm)FORM).l990.Text="";
					if(Gst==0) {fsFlatBlinkClr();} else {fsAllBlinkClr();}
					// The second button (No) is the default, so Enter alone does not delete.
					fResult=MessageBox.Show(FORM,
							"データが削除されます。\n続行しますか？",
							"継続の確認",
							System.Windows.Forms.MessageBoxButtons.YesNo,
							System.Windows.Forms.MessageBoxIcon.Question,
							System.Windows.Forms.MessageBoxDefaultButton.Button2);
					if(fResult != System.Windows.Forms.DialogResult.Yes){
						fsDelCancel();
						FORM.Activate();
						ctl=P_IDLE;break;
					}
					// The body table is cleared before fsUpdate, with fDelSw marking the save as a
					// deletion.
					BodyTbl.Clear();
					fDelSw	=true;						//削除フラグを立てる 
					// A failed save shows message NGNO and stays in list mode, as S_UPDATE does.
					if(!fsUpdate()) {fDelSw=false; MsgNo=NGNO; fsMsgDsp(); bEventProcessing=false; return P_LIST;}
					fDelSw	=false;
					// After a successful delete the tables are cleared and entry restarts from the
					// first field.
					fsTblClr();
					FORM.Activate();
					ctl=S_RESET;
					break;
					#endregion
				// Waits for the answer to a row-delete request. Cursors and colors are restored
				// before BodyTbl changes, because fsDtlBlinkClr locates the row from DelNo and G1.
				case P_DTLDEL:
					#region 明細行消去の確認待ち
					if(Msg==MSG_F9) {
						fsCursorReset();
						fsButtonAllClr();
						fsDtlBlinkClr();
						fsDelCancel();
						ctl=P_IDLE;break;
					}
					if(Msg!=MSG_F12) {
						((sapTVForm)FORM).F990.Text="";
						((sapTVForm)FORM).F990.Focus();
						bEventProcessing=false;
						return P_DTLDEL;
					}
					fsCursorReset();
					fsButtonAllClr();
					fsDtlBlinkClr();
					BodyTbl.Restore(DelNo);
					BodyTbl.Delete();
					// Deleting the only row still leaves GMax at 1.
					GMax--;
					if(GMax<1) {
						GMax=1;
					}
					fDelSw=true;
					if(!fsUpdate()) {fDelSw=false; MsgNo=NGNO; fsMsgDsp(); bEventProcessing=false; return P_LIST;}
					fDelSw=false;
					fsFieldDsp();
					fsScrollSet();
					ctl=P_IDLE;
					break;
					#endregion
				// fsTblAllClr can set bEndSw through the fsTblClr3 hook; then the window closes
				// instead of resetting.
				case S_CLEARALL:
					fsTblAllClr();
					if(bEndSw) {ctl=S_CLOSE;break;}
					ctl=S_RESET;
					break;
				case S_RESET:
					#region 変数初期化
					// C starts at 0 so that S_NEXTFIELD moves it to field 1.
					C	=0;
					Wc	=0;
					G	=1;
					Wg	=1;
					G1	=1;
					G2	=Ge;
					C1	=Cst;
					if(Cst==0) {
						C2	=0;
					}else {
						C2	=Cst+Ce-1;
					}
					R	=0;
					ctl=S_NEXTFIELD;
					break;
					#endregion
				// Wc is kept within 1..Ce whenever a column window exists.
				case S_NEXTFIELD:
					C++;
					if(Cst>0) {
						Wc	=C-C1+1;
						if(Wc>Ce) {Wc=Ce;}
						if(Wc<1) {Wc=1;}
					}
					ctl=S_RANGECHECK;
					break;
				case S_RANGECHECK:
					// Leaving the visible columns, passing FDMax or passing the detail region all
					// end the current pass in S_RANGEEND.
					if((Cst>0 && C>C2) || C>FDMax || (C>Ged && Gst>0)) {
						ctl=S_RANGEEND;
					}else {
						ctl=S_FIELDENTER;
					}
					break;
				// Prepares field C for input. Types 7-9 are skipped or end entry, and the text at
				// entry is saved so S_MODECHECK can tell whether it changed.
				case S_FIELDENTER:
					#region カーソルセット
					fsTypeChange(G);
					if(Typ[C]==8) {ctl=S_MODECHECK;break;}
					if(Typ[C]==7 && !EntrySw) {ctl=P_IDLE;break;}
					if(Typ[C]==7 || Typ[C]==9) {ctl=S_NEXTFIELD;break;}
					// Maps the field to its control. Example: Cst=5 and C1=9 put field C=10 on
					// control 10-9+5=6. Header fields use row 0, and detail fields use window row
					// Wg.
					if(Cst==0 || (Cst>0 && (C<Cst || C>Ced))) {
						wc	=C;
					}else {
						wc	=C-C1+Cst;
					}
					if(Gst==0 || (Gst>0 && (C<Gst || C>Ged))) {
						wg	=0;
					}else {
						wg	=Wg;
					}
					oldFieldText	=FDNo[wc,wg].Text;
					newFieldText	=FDNo[wc,wg].Text;
					ctl=S_FOCUS;
					break;
					#endregion
				// Puts focus on the field's control and waits, unless Ckmd sends the field
				// straight on to checking.
				case S_FOCUS:
					#region 入力待ち
					if(Gst==0 || (Gst>0 && (C<Gst || C>Ged))) {
						wg	=0;
					}else {
						wg	=Wg;
					}
					if(Cst==0 || (Cst>0 && (C<Cst || C>Ced))) {
						wc	=C;
					}else {
						wc	=C-C1+Cst;
					}
					// A non-empty date field is shown in DCFmt form 1 while it is being edited;
					// S_INPUTCHECK writes form 3 back.
					if(Typ[C]==3 && FDNo[wc,wg].Text!="") {
						Wrkd				=FDNo[wc,wg].Text;
						FDNo[wc,wg].Text	=Common.DCFmt(Wrkd,1);
					}
					// Type 2 fields turn the IME on unless the field is already set to half-width
					// katakana; every other type disables the IME.
					if(Typ[C]==2) {
						if(FDNo[wc,wg].ImeMode!=ImeMode.KatakanaHalf) {
							FDNo[wc,wg].ImeMode	=ImeMode.On;
						}
					}else {
						FDNo[wc,wg].ImeMode	=ImeMode.Disable;
					}
					if(!Ckmd) {
						fsButtonReset();
						// Only while a V_Scroll event is being handled: setting NewValue back to
						// OldValue keeps the scroll bar where it was.
						if(Msg==MSG_VSCROLL && fScrollEvent.NewValue!=fScrollEvent.OldValue) {
							fScrollEvent.NewValue	=fScrollEvent.OldValue;
						}
						fsScrollSet();
						// Only one calendar exists at a time. The previous one is disposed
						// (taken off the form) before a new one is created for a date field.
						if(monthCalendar!=null && !monthCalendar.IsDisposed) {
							monthCalendar.Dispose();
							monthCalendar			=null;
						}
						fCalendar	="";
						if(Typ[C]==3) {
							// The calendar is placed on the form just below the field's parent,
							// using the first two values from FormLocation.
							monthCalendar				=new MonthCalendar();
							RectArray					=Common.FormLocation(FDNo[wc,wg]);
							monthCalendar.Location		=new Point(RectArray[0], RectArray[1]+FDNo[wc,wg].Parent.Height);
							monthCalendar.Name			="monthCalendar";
							monthCalendar.TabIndex		=999;
							monthCalendar.DateSelected	+=new DateRangeEventHandler(Calendar_Select);
							FORM.Controls.Add(monthCalendar);
							monthCalendar.BringToFront();
							// The current date is preselected only when the field text passes
							// DateCheck.
							if(Common.DateCheck(Common.DVal(FDNo[wc,wg].Text))) {
								// When the field holds a date, the selection covers the whole day,
								// from 00:00:00 to 23:59:59, so the stored date is shown as selected.
								monthCalendar.SelectionStart	=Convert.ToDateTime(Common.DCFmt(FDNo[wc,wg].Text,2)+" 00:00:00");
								monthCalendar.SelectionEnd		=Convert.ToDateTime(Common.DCFmt(FDNo[wc,wg].Text,2)+" 23:59:59");
							}
						}
						FDNo[wc,wg].Focus();
						FDNo[wc,wg].SelectAll();
						bEventProcessing	=false;
						return P_INPUT;
					}
					ctl=P_INPUT;
					break;
					#endregion
				// Input for field C has arrived. Activation is ignored for type 6 and otherwise
				// re-focuses the field. Other messages go on to checking.
				case P_INPUT:
					#region 入力受付
					fReturnNo	=P_INPUT;
					if(Msg==MSG_ACTIVATE && Typ[C]==6) {
						bEventProcessing	=false;
						return P_INPUT;
					}
					if(!Ckmd && Msg==MSG_ACTIVATE) {ctl=S_FOCUS;break;}
					if(Gst==0 || (Gst>0 && (C<Gst || C>Ged))) {
						wg	=0;
					}else {
						wg	=Wg;
					}
					if(Cst==0 || (Cst>0 && (C<Cst || C>Ced))) {
						wc	=C;
					}else {
						wc	=C-C1+Cst;
					}
					// Opening or leaving a field always removes the calendar. A date picked in it
					// (fCalendar) is written into the field and treated as MSG_NEXT.
					if(monthCalendar!=null) {
						if(!monthCalendar.IsDisposed) {
							monthCalendar.Dispose();
							monthCalendar		 =null;
						}
						if(fCalendar!="") {
							FDNo[wc,wg].Text	=fCalendar;
							Msg=MSG_NEXT;
						}
					}
					Wrkn		=new decimal(HENSUCHK);		//数値変数のチェック用　無意味な値をセットしておく
					Wrkx		=Common.Rep(HENSUKEY, MAXKEY);	//文字変数のチェック用　無意味な値をセットしておく
					Wrkd		="";
					if(Msg==MSG_LINECHANGE) {ctl=S_LINECHANGE;break;}
					if(Msg==MSG_SELECT) {ctl=S_TVSELECT;break;}
					if(Msg==MSG_ESCAPE) {ctl=S_ESCAPE;break;}
					// fsIrDown runs before checking; checking then goes on with Msg unchanged.
					if(Msg==MSG_IRDOWN) {
						fsIrDown();
					}
					ctl=S_INPUTCHECK;
					break;
					#endregion
				// Checks field C. A failure shows a message, clears Ckmd and re-enters the field.
				case S_INPUTCHECK:
					#region 入力チェック
					if(Gst==0 || (Gst>0 && (C<Gst || C>Ged))) {
						wg	=0;
					}else {
						wg	=Wg;
					}
					if(Cst==0 || (Cst>0 && (C<Cst || C>Ced))) {
						wc	=C;
					}else {
						wc	=C-C1+Cst;
					}
					// The code returned by fsEntrySelect becomes Msg, and the flow goes to
					// S_MODECHECK without the field checks below.
					if(Msg==MSG_ENTRYSELECT) {
						Msg	=fsEntrySelect(sender);
						ctl=S_MODECHECK;break;
					}
					if(FDNo[wc,wg].Text!="") {
						if(Typ[C]==2 && FDNo[wc,wg].ImeMode!=ImeMode.KatakanaHalf) {
							FDNo[wc,wg].Text	=Common.FullStr(FDNo[wc,wg].Text);
						}
						// The length comes from Common.Len and is compared with MLen for this
						// field.
						if(Common.Len(FDNo[wc,wg].Text)>MLen[C]) {
							((sapTVForm)FORM).l999.Text=" 桁数が多過ぎます。";
							Ckmd	=false;
							ctl=S_FIELDENTER;break;
						}
						Wrkx	=FDNo[wc,wg].Text;
						if(Typ[C]==0) {
							Wrkn	=Common.CVal(FDNo[wc,wg].Text);
						}
						if(Typ[C]==3) {
							if(!Common.DateCheck(Common.DVal(FDNo[wc,wg].Text))) {
								((sapTVForm)FORM).l999.Text=" 不適格な日付です。";
								Ckmd	=false;
								ctl=S_FIELDENTER;break;
							}
							Wrkd				=Common.DCFmt(FDNo[wc,wg].Text,1);
							FDNo[wc,wg].Text	=Common.DCFmt(Wrkd,3);
						}
					}
					// For every type except 0 and 3, a double quote, single quote or comma is
					// refused. An empty field leaves Wrkx as the sentinel, which contains none of
					// these, so it passes.
					if(Typ[C]!=0 && Typ[C]!=3) {
						if(Common.Pos(Wrkx,"\"",1)>0 || Common.Pos(Wrkx,"'",1)>0 || Common.Pos(Wrkx,",",1)>0) {
							((sapTVForm)FORM).l999.Text=" 禁則文字が含まれます。";
							Ckmd	=false;
							ctl=S_FIELDENTER;break;
						}
					}
					newFieldText	=FDNo[wc,wg].Text;
					if(Msg==MSG_OPTION) {
						fsOptionClick(sender);
						ctl=S_RANGECHECK;break;
					}
					if(Msg==MSG_CHECK) {
						fsCheckClick(sender);
						ctl=S_RANGECHECK;break;
					}
					if(Msg==MSG_COMBO) {
						fsComboClick(sender);
						ctl=S_RANGECHECK;break;
					}
					// fsEntryNext returning false keeps the cursor on the field.
					if(Msg==MSG_NEXT && !fsEntryNext()) {ctl=S_FOCUS;break;}
					if(Msg==MSG_INSERTLINE) {
						fsInsert(sender);
						ctl=S_RANGECHECK;break;
					}
					if(Msg==MSG_DELETELINE) {
						fsDelete(sender);
						ctl=S_RANGECHECK;break;
					}
					if(Msg==MSG_MENU) {
						rw_bool=fsMenu(sender);
						if(bEndSw) {ctl=S_CANCEL;break;}
						if(rw_bool) {ctl=S_FOCUS;break;}
						bEventProcessing=false;
						return P_INPUT;
					}
					if(Msg==MSG_TOOL) {
						if(fsTool(sender)) {ctl=S_FOCUS;break;}
						bEventProcessing=false;
						return P_INPUT;
					}
					// F9 returns P_REENTRY; fed back in, the entry switch maps it to S_CLEARALL.
					if(Msg==MSG_F9) {
						bEventProcessing=false;
						return P_REENTRY;
					}
					ctl=S_MODECHECK;
					break;
					#endregion
				// Decides whether the field goes to fsLogicCheck. Types 7 and 8 are always treated
				// as MSG_NEXT.
				case S_MODECHECK:
					#region モードチェック
					if(C>FDMax) {ctl=S_WAIT;break;}
					if(Typ[C]==7 || Typ[C]==8) {Msg=MSG_NEXT;}
					if(!Ckmd) {
						if(Msg==MSG_F8 && BodyTbl.fDataMax<1) {ctl=S_MOVE;break;}
						// For navigation away from the field, the logic check runs only if the
						// text changed since S_FIELDENTER; otherwise the move happens at once.
						if(Msg==MSG_PREV || Msg==MSG_F8 || Msg==MSG_BUTTON || Msg==MSG_FOCUS || Msg==MSG_LISTDOWN || Msg==MSG_PAGEUP || Msg==MSG_PAGEDOWN || Msg==MSG_UP || Msg==MSG_DOWN || Msg==MSG_VSCROLL || Msg==MSG_IRDOWN) {
							if(oldFieldText!=newFieldText) {ctl=S_LOGICCHECK;break;}
							ctl=S_MOVE;break;
						}
						// Messages such as MSG_HSCROLL or MSG_ACTIVATE re-enter the same field.
						// During a Ckmd sweep every field is checked.
						if(Msg!=MSG_NEXT && Msg!=MSG_UP && Msg!=MSG_DOWN) {ctl=S_FIELDENTER;break;}
					}
					ctl=S_LOGICCHECK;
					break;
					#endregion
				// Runs fsLogicCheck. An accepted R leads to the move; otherwise ERNo[C,R] selects
				// the message, and 0 just re-focuses the field without one.
				case S_LOGICCHECK:
					#region エラーメッセージ表示
					fsLogicCheck();
					if(R==0 || R==9) {ctl=S_ITEMMOVE;break;}
					if(ERNo[C, R]==0) {ctl=S_FOCUS;break;}
					MsgNo	=ERNo[C, R];					//エラーメッセージ番号をセット 
					fsMsgDsp();
					GMax	=Gmx;
					Ckmd	=false;
					ctl		=S_FOCUS;
					break;
					#endregion
				case S_BUTTON:
					if(fsButtonDown(sender)!=MSG_ENTRYSELECT) {ctl=S_FIELDENTER;break;}
					Msg	=MSG_ENTRYSELECT;
					ctl	=S_INPUTCHECK;
					break;
				// Msg is saved in svMsg before fsItemMove. With R=9, C becomes Rc; an unchanged
				// MSG_NEXT then goes through S_NEXTFIELD, so entry resumes at field Rc+1.
				case S_ITEMMOVE:
					svMsg	=Msg;
					fsItemMove();
					if(R==9) {C	=Rc;}							//戻りフィールドにカーソルを移しておく 
					ctl=S_MOVE;
					break;
				// Chooses the move from Msg. During a Ckmd sweep every message advances to the
				// next field.
				case S_MOVE:
					#region 入力モード判定
					((sapTVForm)FORM).l999.Text="";
					if(Ckmd) {ctl=S_NEXTFIELD;break;}
					if(Msg!=MSG_NEXT && Msg!=MSG_PREV) {
						fsButtonReset();
					}
					if(Msg==MSG_BUTTON) {ctl=S_BUTTON;break;}
					if(Msg==MSG_PREV) {ctl=S_PREVFIELD;break;}
					if(Msg==MSG_F8) {ctl=S_CONFIRM;break;}
					if(Msg==MSG_FOCUS) {ctl=S_MOUSECLICK;break;}
					if(Msg==MSG_NEXT) {ctl=S_NEXTFIELD;break;}
					if(Msg==MSG_PAGEUP) {ctl=S_PAGEUP;break;}
					if(Msg==MSG_PAGEDOWN) {ctl=S_PAGEDOWN;break;}
					if(Msg==MSG_UP) {ctl=S_LINEUP;break;}
					if(Msg==MSG_DOWN) {ctl=S_LINEDOWN;break;}
					if(Msg==MSG_VSCROLL) {ctl=S_VSCROLL;break;}
					ctl=S_FOCUS;
					break;
					#endregion
				// Going back stops at field 1 when there is no detail region or the cursor is on
				// row 1.
				case S_PREVFIELD:
					#region 前項目へ
					if((Gst==0 && C==1) || (C==1 && G==1)) {ctl=S_FIELDENTER;break;}
					C--;
					if(Cst>0) {
						Wc	=C-C1+1;
						if(Wc>Ce) {Wc=Ce;}
						if(Wc<1) {Wc=1;}
					}
					ctl=S_PREVCHECK;
					break;
					#endregion
				// Settles the cursor after a step back. Stepping before field 1 on row 1 resets,
				// and re-entering field 1 on row 1 clears the tables when Gst is not 1. Types 7-9
				// are stepped over, and leaving the first detail field of a later row goes to
				// field Ged of the row above.
				case S_PREVCHECK:
					if(C<1 && G<2) {ctl=S_RESET;break;}
					if(C==1 && G<2 && Gst!=1) {
						fsTblClr();
					}
					if(Typ[C]==7 || Typ[C]==8 || Typ[C]==9) {ctl=S_PREVFIELD;break;}
					if(Gst==0 || (C>Ged && G==GMax)) {ctl=S_FIELDENTER;break;}
					if(G>1 && C<Gst) {				//行入力域を上にスクロール＆前ページ表示 
						G--;
						Wg--;
						C	=Ged;
						if(Typ[C]==7 && !EntrySw) {ctl=S_PREVFIELD;break;}
						fsTblScroll();
						fsTypeChange(G);
						if(Typ[C]==7 || Typ[C]==8 || Typ[C]==9) {ctl=S_PREVFIELD;break;}
					}
					if(Wc<C1 && Cst>0) {
						if(Typ[C]==7 && !EntrySw) {ctl=S_PREVFIELD;break;}
						fsTblScroll();
						fsTypeChange(G);
						if(Typ[C]==7 || Typ[C]==8 || Typ[C]==9) {ctl=S_PREVFIELD;break;}
					}
					if(!EntrySw && C<Gst && G==1) {
						G1	=1;
						G2	=Ge;
					}
					ctl=S_FIELDENTER;
					break;
				// Confirming with no stored rows is handled as a cancel.
				case S_CONFIRM:
					if(BodyTbl.fDataMax>=1) {
						ctl=S_COMPLETE;
					}else {
						ctl=S_CANCEL;
					}
					break;
				// Finds which FDNo control was clicked. Header fields are searched in row 0, and
				// detail fields in every window row. Types 8 and above cannot be clicked. A match
				// sets C, G and Wg, then goes to S_PREVCHECK, or to S_COMPLETE for type 7.
				case S_MOUSECLICK:
					#region マウスクリック
					for(j=1;j<=FDMax && ctl==S_MOUSECLICK;j++) {
						if(Gst==0 || j<Gst || j>Ged) {
							fsTypeChange(0);
							if(sender!=FDNo[j,0] || Typ[j]>=8) {continue;}
							C	=j;
							if(Gst==0) {
								G	=1;
								Wg	=1;
							}else if(j<Gst) {
								G	=G1;
								Wg	=1;
							}else {
								G	=G2;
								Wg	=Ge;
							}
							fsMouseClick();
							if(bEndSw) {ctl=S_CLOSE;break;}
							fsTypeChange(G);
							fsIrButtonSet(true);
							ctl=(Typ[C]==7 ? S_COMPLETE : S_PREVCHECK);
							break;
						}
						for(i=1;i<=Ge;i++) {					//行入力フィールド 
							fsTypeChange(i);
							if(Cst==0) {
								// The blank row after the last stored row can be clicked, but
								// entry there starts at Gst. Example: G1=1, fDataMax=3 and a click
								// on window row 4 give G=4 and C=Gst.
								if(sender!=FDNo[j,i] || Typ[j]>=8 || G1+i-1>BodyTbl.fDataMax+1) {continue;}
								C	=(G1+i-1==BodyTbl.fDataMax+1 ? Gst:j);
								G	=G1+i-1;
								Wg	=i;
								fsMouseClick();
								if(bEndSw) {ctl=S_CLOSE;break;}
								fsTypeChange(G);
								fMenuAndToolSet(EntrySw);
								fsIrButtonSet(true);
								ctl=(Typ[C]==7 ? S_COMPLETE : S_PREVCHECK);
								break;
							}
							if(j<Cst || j>Ced) {
								if(sender!=FDNo[j,i] || Typ[j]>=8 || G1+i-1>BodyTbl.fDataMax) {continue;}
								C	=j;
								G	=G1+i-1;
								Wg	=i;
								Wc	=C-C1+1;
								fsMouseClick();
								if(bEndSw) {ctl=S_CLOSE;break;}
								fsTypeChange(G);
								fsIrButtonSet(true);
								ctl=(Typ[C]==7 ? S_COMPLETE : S_PREVCHECK);
								break;
							}
							// Column-windowed controls map back to fields. Example: Cst=5 and C1=9
							// turn control 6 into field C=10.
							if(j>=Cst && j<=Cst+Ce-1 && sender==FDNo[j,i] && Typ[j]<8 && G1+i-1<=BodyTbl.fDataMax) {
								C	=j+C1-Cst;
								G	=G1+i-1;
								Wg	=i;
								Wc	=C-C1+1;
								fsMouseClick();
								if(bEndSw) {ctl=S_CLOSE;break;}
								fsTypeChange(G);
								fsIrButtonSet(true);
								ctl=(Typ[C]==7 ? S_COMPLETE : S_PREVCHECK);
								break;
							}
						}
					}
					// If nothing matched, the cursor stays put. An idle screen (C past FDMax)
					// stays idle.
					if(ctl!=S_MOUSECLICK) {break;}
					fsTypeChange(G);
					contextMenu.Enabled=false;
					ctl=(C<=FDMax ? S_FIELDENTER : P_IDLE);
					break;
					#endregion
				case S_TVSELECT:
					fsTVSelect();
					ctl=(C<=FDMax ? S_FIELDENTER : P_IDLE);
					break;
				case S_TVEDIT:
					fsTVEdit(fTvText);
					ctl=(C<=FDMax ? S_FIELDENTER : P_IDLE);
					break;
				case S_ESCAPE:
					fsEscape();
					ctl=(C<=FDMax ? S_FIELDENTER : P_IDLE);
					break;
				// Reached when the pass leaves a range. More columns scroll the window, and more
				// rows move to Gst of the next row. Fields after Ged are entered directly, without
				// the range check.
				case S_RANGEEND:
					#region 入力域の終端
					if(Gst!=0) {
						if(Cst>0 && C<=Ced) {
							fsTblScroll();
							fsTypeChange(G);
							ctl=S_RANGECHECK;break;
						}
						if(G<GMax) {
							G++;
							Wg++;
							C=Gst;
							fsTblScroll();
							ctl=S_RANGECHECK;break;
						}
						if(FDMax>Ged && C<=FDMax) {ctl=S_FIELDENTER;break;}
					}
					ctl=S_COMPLETE;
					break;
					#endregion
				// GMax is set back to the real row count before redrawing.
				case S_COMPLETE:
					#region 入力完了
					GMax=BodyTbl.fDataMax;
					fsFieldDsp();
					ctl=P_IDLE;
					break;
					#endregion
				case P_IDLE:
					Ckmd	=false;
					((sapTVForm)FORM).l999.Text="";
					// C=FDMax+1 marks that no field is current; several steps go to P_IDLE instead
					// of S_FIELDENTER because of it.
					C		=FDMax+1;
					ctl=S_PROMPT;
					break;
				case S_PROMPT:
					((sapTVForm)FORM).l990.Text="";
					fsIrButtonSet(false);
					fsPromptSet();
					fsScrollSet();
					ctl=S_WAIT;
					break;
				// Focus goes to the F990 command field and the screen waits in list mode.
				case S_WAIT:
					((sapTVForm)FORM).F990.Text="";
					((sapTVForm)FORM).F990.Focus();
					bEventProcessing=false;
					return P_LIST;
				case S_CANCEL:
					#region 入力取消
					// The question is asked only while editing with rows present. No (also the
					// default button) goes back to idle.
					if(EntrySw && BodyTbl.fDataMax>0) {
						fResult=MessageBox.Show(FORM,
								"更新されていません。取消してよろしいですか？\n変更内容を取消しますか？",
								"継続の確認",
								System.Windows.Forms.MessageBoxButtons.YesNo,
								System.Windows.Forms.MessageBoxIcon.Question,
								System.Windows.Forms.MessageBoxDefaultButton.Button2);
						if(fResult == System.Windows.Forms.DialogResult.No){
							FORM.Activate();
							ctl=P_IDLE;break;
						}
					}
					if(bEndSw) {ctl=S_CLOSE;break;}
					// With no rows, cancel continues into S_UPDATE.
					if(BodyTbl.fDataMax==0) {ctl=S_UPDATE;break;}
					fInitDataSet();
					fsFieldProtect();
					fMenuAndToolSet(false);
					ctl=S_COMPLETE;
					break;
					#endregion
				case S_RELIST:
					GMax=Gmx;
					fsScrollReset();
					fsButtonReset();
					ctl=(Msg==MSG_FOCUS ? S_MOUSECLICK : P_IDLE);
					break;
				// Saves through fsUpdate. A failure shows NGNO and stays in list mode.
				case S_UPDATE:
					#region 更新
					((sapTVForm)FORM).l999.Text="";
					if(!fsUpdate()) {
						MsgNo	=NGNO;
						fsMsgDsp();
						bEventProcessing=false;
						return P_LIST;
					}
					if(bEndSw) {ctl=S_CLOSE;break;}
					fInitDataSet();
					fsFieldProtect();
					fMenuAndToolSet(false);
					ctl=S_COMPLETE;
					break;
					#endregion
				// fsAllDelb decides whether there is anything to delete. If so, only F9 and F12
				// stay, the affected fields turn gray, and the screen waits in P_ALLDEL.
				case S_ALLDELETE:
					#region 明細　全体　削除モード処理 
					if(!ADelFlg) {ctl=P_IDLE;break;}
					if(fsAllDelb()) {
						fsButtonAllClr();
						fsButtonSet(9,"F9:取消");
						fsButtonSet(12,"F12:続行");
						((sapTVForm)FORM).l999.Text=" 削除していいですか？";
						((sapTVForm)FORM).l990.Text="削除しますか？";
						if(Gst==0) { fsFlatBlink();} else { fsAllBlink();}
						bEventProcessing=false;
						((sapTVForm)FORM).F990.Text="";
						((sapTVForm)FORM).F990.Focus();
						return P_ALLDEL;
					}
					((sapTVForm)FORM).l999.Text=" 登録されていません。";
					ctl=S_PROMPT;
					break;
					#endregion
				// Asks for a row number in F990. fsCursorSet shows a hand cursor on the clickable
				// fields and disables the vertical scroll bar.
				case S_DTLDELETE:
					#region 明細　部分　削除モード処理 
					if(!DDelFlg) {ctl=P_IDLE;break;}
					if(fsAllDelb()) {
						fsButtonAllClr();
						((sapTVForm)FORM).l999.Text=" 何行目の消去ですか？";
						((sapTVForm)FORM).l990.Text="明細行番号は？";
						((sapTVForm)FORM).F990.Text="";
						fsButtonSet(9,"F9:取消");
						bEventProcessing=false;
						fsCursorSet();
						return P_DTLROW;
					}
					((sapTVForm)FORM).l999.Text=" 登録されていません。";
					ctl=S_PROMPT;
					break;
					#endregion
				// Handles the row-number answer. Clicking a detail field fills F990 with that
				// row's number; for example, G1=11 and window row 2 give 12. The number must be
				// numeric, inside G1..G2 and no greater than fDataMax.
				case P_DTLROW:
					#region 明細行番号入力
					if(Msg==MSG_ACTIVATE) {ctl=S_DTLDELETE;break;}
					if(Msg==MSG_F9) {
						fsCursorReset();
						ctl=P_IDLE;break;
					}
					if(Msg==MSG_FOCUS) {
						for(i=Gst;i<=Ged;i++) {
							for(j=1;j<=Ge;j++) {
								if(sender==FDNo[i,j]) {
									((sapTVForm)FORM).F990.Text=Common.NFmt(G1+j-1, 5,0,0,0);
								}
							}
						}
					}
					if(Msg!=MSG_NEXT && Msg!=MSG_FOCUS) {ctl=S_DTLDELETE;break;}
					Wrkx=((sapTVForm)FORM).F990.Text;
					if(!Common.NumCheck(Wrkx)) {ctl=S_DTLDELETE;break;}
					DelNo=(int)Common.CVal(Wrkx);
					if(DelNo<G1 || DelNo>G2 || DelNo>BodyTbl.fDataMax || BodyTbl.fDataMax<DelNo) {
						ctl=S_DTLDELETE;break;
					}
					ctl=P_DTLCONFIRM;
					break;
					#endregion
				// fsDtlDelb decides whether the row can be deleted; the row is grayed and the
				// screen waits in P_DTLDEL.
				case P_DTLCONFIRM:
					#region 明細行消去メッセージ表示
					if(fsDtlDelb()) {
						fsButtonAllClr();
						fsButtonSet(9,"F9:取消");
						fsButtonSet(12,"F12:続行");
						((sapTVForm)FORM).l999.Text=" 消去していいですか？";
						((sapTVForm)FORM).l990.Text="消去しますか？";
						((sapTVForm)FORM).F990.Text="";
						fsDtlBlink();
						((sapTVForm)FORM).F990.Focus();
						bEventProcessing=false;
						return P_DTLDEL;
					}
					((sapTVForm)FORM).l999.Text=" 登録されていません。";
					ctl=S_PROMPT;
					break;
					#endregion
				// Moves G back by one page, down to row 1 at least. Example: Ge=5 and G=8 give
				// G=3; fsTblScroll then moves the window so that it starts at row 3.
				case S_PAGEUP:
					#region 前ページ
					if(G>1) {
						G-=Ge;
						if(G<1) {G=1;}
						Wg	=1;
						fsTblScroll();
						fsTypeChange(G);
					}
					bEventProcessing	=false;
					ctl=(fReturnNo!=P_INPUT ? S_WAIT : S_FIELDENTER);
					break;
					#endregion
				case S_PAGEDOWN:
					#region 次ページ
					// Paging can reach the blank row at fDataMax+1. Example: fDataMax=12, Ge=5 and
					// G=10 give G=15, which is capped to 13.
					if(G2<BodyTbl.fDataMax+1) {  //１つ多くすることで１明細目が表示される。
						G+=Ge;
						if(G>BodyTbl.fDataMax+1) {
							G=BodyTbl.fDataMax+1;
						}
						fsTblScroll();
						fsTypeChange(G);
					}
					if(G==BodyTbl.fDataMax+1) {
						if(C==Gst) {
							Wg=Ge;
						}else {
							Wg=Ge-1;
						}
					}
					bEventProcessing	=false;
					ctl=(fReturnNo!=P_INPUT ? S_WAIT : S_FIELDENTER);
					break;
					#endregion
				case S_LINEUP:
					#region 入力エリアで、カーソルキー上
					// In input mode the cursor moves up inside the window. Otherwise the window
					// moves up one row and the scroll bar follows.
					if(fReturnNo==P_INPUT && Wg>1) {
						Wg--;
						G--;
					}else {
						if(G1>1) {
							G1--;
							if(G1<1) {G1=1;}
							G2	=G1+Ge-1;
							G	=G1;
							Wg	=1;
							fsFieldDsp();
							if(fScrollV.Maximum<G1) {
								fScrollV.Maximum=G1;
							}
							fScrollV.Value		=G1;
						}
					}
					fsTypeChange(G);
					bEventProcessing	=false;
					ctl=(fReturnNo!=P_INPUT ? S_WAIT : S_FIELDENTER);
					break;
					#endregion
				case S_LINEDOWN:
					#region 入力エリアでカーソルキー下
					// In input mode the cursor moves down within the window, as far as the blank
					// row. The blank row can be entered only at field Gst; any other field steps
					// back one row.
					if(Wg<Ge && ((G1+Wg-1)<(BodyTbl.fDataMax+1)) && fReturnNo==P_INPUT) {
						Wg++;
						G++;
						if(G2>BodyTbl.fDataMax && C!=Gst && ((G1+Wg-1)>BodyTbl.fDataMax) ) {
							Wg--;
							G=G1+Wg-1;
						}
					}else {
						// Moves the window down one row. Example: Ge=5, G1..G2=1..5 and fDataMax=7
						// give G1..G2=2..6 and G=6.
						if(G2<BodyTbl.fDataMax+1) {
							G2++;
							G1=G2-Ge+1;
							G=G2;
							Wg=Ge;
							fsFieldDsp();
							if(fScrollV.Maximum<G1) {
								fScrollV.Maximum=G1;
							}
							fScrollV.Value=G1;
						}
						if(G2>BodyTbl.fDataMax  && C!=Gst && ((G1+Wg-1)>BodyTbl.fDataMax) ) {
							Wg=Ge-1;
							G=G1+Wg-1;
						}
					}
					fsTypeChange(G);
					bEventProcessing	=false;
					ctl=(fReturnNo!=P_INPUT ? S_WAIT : S_FIELDENTER);
					break;
					#endregion
				case S_BUTTONWAIT:
					#region ボタン指定時
					if(fsButtonDown(sender)==MSG_ENTRYSELECT) {
						Msg	=MSG_ENTRYSELECT;
						ctl=S_INPUTCHECK;break;
					}
					bEventProcessing	=false;
					ctl=(fReturnNo!=P_INPUT ? S_PROMPT : S_FIELDENTER);
					break;
					#endregion
				case S_LINECHANGE:
					#region 明細行数変更
					// fWgLine gives the new visible row count; 0 or less changes nothing. The
					// controls are then re-laid out and redrawn, and Wg is clamped to the new Ge.
					if(((sapTVForm)FORM).fWgLine>0) {
						Ge					=((sapTVForm)FORM).fWgLine;
						G2					=G1+Ge-1;
						if(Wg>Ge) {
							Wg	=Ge;
							G	=G1+Wg-1;
						}
						fsFieldReset();
						fsFieldDsp();
						fsScrollSet();
						fsTypeChange(G);
					}
					bEventProcessing	=false;
					ctl=(fReturnNo!=P_INPUT ? S_WAIT : S_FIELDENTER);
					break;
					#endregion
				// Turns the scroll event into a new first row G1. The upper limit fDataMax-Ge+2
				// keeps the blank row visible; for example, fDataMax=10 and Ge=5 give G1=7 and
				// G2=11.
				case S_VSCROLL:
					#region スクロールイベント
					if(fScrollEvent.Type==ScrollEventType.First) {
						G1=1;
					}
					if(fScrollEvent.Type==ScrollEventType.Last) {
						G1=BodyTbl.fDataMax-Ge+1+1;  //１つ多くすることで１明細目が表示される。
					}
					if(fScrollEvent.Type==ScrollEventType.LargeDecrement) {
						G1	-=Ge;
						if(G1<1) {G1=1;}
					}
					if(fScrollEvent.Type==ScrollEventType.LargeIncrement) {
						G1	+=Ge;
						if(G1>(BodyTbl.fDataMax-Ge+1+1)) {
							G1=BodyTbl.fDataMax-Ge+1+1;
						}
					}
					if(fScrollEvent.Type==ScrollEventType.SmallDecrement) {
						G1--;
						if(G1<1) {G1=1;}
					}
					if(fScrollEvent.Type==ScrollEventType.SmallIncrement) {
						G1++;
						if(G1>(BodyTbl.fDataMax-Ge+1+1)) {
							G1=BodyTbl.fDataMax-Ge+1+1;
						}
					}
					if(fScrollEvent.Type==ScrollEventType.ThumbPosition) {
						G1 = fScrollEvent.NewValue;
					}
					if(fScrollEvent.Type==ScrollEventType.ThumbTrack) {
						G1 = fScrollEvent.NewValue;
					}
					G2	=G1+Ge-1;
					G	=G1;
					Wg	=1;
					fsFieldDsp();
					// Msg becomes MSG_ACTIVATE, so S_FOCUS does not roll the scroll bar back; the
					// cursor goes to the first visible row.
					Msg		=MSG_ACTIVATE;
					ctl=(fReturnNo!=P_INPUT ? S_WAIT : S_FIELDENTER);
					break;
					#endregion
				// Returning P_START makes later events do nothing unless the form itself raises
				// them.
				case S_CLOSE:
					fsWindowClose();
					bEventProcessing	=false;
					return P_START;
				default:
					ctl=S_CLEARALL;
					break;
				}
			}
		}
		/// <summary>
		/// Shows a hand cursor on the header fields and, when FTyp is 0, on the first Ce-wide block
		/// of detail controls. It also disables vertical scrolling so the delete row is picked from
		/// the visible window. fsCursorReset undoes both.
		/// </summary>
		public	void				fsCursorSet() {
			for(int i=1;i<=FDMax;i++) {
				if(i>=Gst && i<=Ged) {
					if(FTyp==0) {
						for(int j=1;j<=Ge;j++) {
							if(Cst==0 || (Cst>0 && i<=Cst+Ce-1)) {
								FDNo[i,j].Cursor	=Cursors.Hand;
							}
						}
					}
				}else {
					FDNo[i,0].Cursor	=Cursors.Hand;
				}
			}
			if(fScrollV!=null) {
				fScrollV.Enabled	=false;
			}
		}
		public	void				fsCursorReset() {
			for(int i=1;i<=FDMax;i++) {
				if(i>=Gst && i<=Ged) {
					if(FTyp==0) {
						for(int j=1;j<=Ge;j++) {
							if(Cst==0 || (Cst>0 && i<=Cst+Ce-1)) {
								FDNo[i,j].Cursor	=Cursors.IBeam;
							}
						}
					}
				}else {
					FDNo[i,0].Cursor	=Cursors.IBeam;
				}
			}
			if(fScrollV!=null) {
				fScrollV.Enabled	=true;
			}
		}
		/// <summary>
		/// Places each control at the bottom of its parent with a 1-pixel margin (5 when a header
		/// field's Panel is Fixed3D), makes it 6 pixels narrower than the parent and sets MaxLength
		/// from MLen.
		/// </summary>
		public	void				fsFieldReset() {
			for(int i=1;i<=FDMax;i++) {
				if(i>=Gst && i<=Ged) {
					if(FTyp==0) {
						for(int j=1;j<=Ge;j++) {
							if(Cst==0 || (Cst>0 && i<=Cst+Ce-1)) {
								FDNo[i,j].Left				=1;
								FDNo[i,j].Top				=FDNo[i, j].Parent.Height - FDNo[i, j].Height - 1;
								FDNo[i,j].Width				=FDNo[i,j].Parent.Width-6;
								FDNo[i,j].MaxLength			=MLen[i];
							}
						}
					}
				}else {
					FDNo[i,0].Left				=1;
					if( ((Panel)FDNo[i,0].Parent).BorderStyle==BorderStyle.Fixed3D ) {
						FDNo[i,0].Top			=FDNo[i,0].Parent.Height - FDNo[i,0].Height-5;
					}else {
						FDNo[i, 0].Top					=FDNo[i, 0].Parent.Height - FDNo[i, 0].Height - 1;
					}
					FDNo[i,0].Width				=FDNo[i,0].Parent.Width-6;
					FDNo[i,0].MaxLength			=MLen[i];
				}
			}
		}
		/// <summary>
		/// Wires the events on the first call only, then lays out the fields and calls fsTblClr3. A
		/// bEndSw set there skips the remaining clearing.
		/// </summary>
		public	void				fsTblAllClr() {
			if(!bEventSet) {bEventSet=true; fsEventSet();}
			fsFieldReset();
			fsTblClr3();
			if(bEndSw) { return; }
			fsTblClr1();
			fsTblClr2();
			fsIrButtonSet(true);
			fDelSw	=false;
			((sapTVForm)FORM).l990.Text="";
			((sapTVForm)FORM).l999.Text="";
			((sapTVForm)FORM).F990.Text="";
			fMenuAndToolSet(false);
		}
		public	void				fsTblClr() {
			fsTblClr1();
			fsTblClr2();
			fsIrButtonSet(true);
			fMenuAndToolSet(false);
		}
		public virtual void			fsIrButtonSet(bool b) {
			for(int i=1;i<=fIrMax;i++) {
				fButton[i].Enabled=b;
			}
		}
		/// <summary>
		/// Replaces an untouched sentinel with 0 for a type 0 field, or with an empty string for
		/// other types when CompStr reports 0 against the sentinel text. R is then set to 0.
		/// </summary>
		public	void				fsCheck0() {
			if(Typ[C]==0 && Wrkn==new decimal(HENSUCHK)) {
				Wrkn=0;
			} else if(Typ[C]>0 && Common.CompStr(Wrkx, Common.Rep(HENSUKEY, MAXKEY))==0 ) {
				Wrkx="";
			}
			R=0;
		}
		/// <summary>
		/// Moves the row and column windows just far enough to show G and C, then redraws and
		/// updates the scroll bars. Example: G1..G2=1..5 and G=7 give G1..G2=3..7 and Wg=5,
		/// provided GMax is at least 7. Columns move by whole windows of Ce.
		/// </summary>
		public	void				fsTblScroll() {
			if( G2==0 && C2==0) {
				return;
			}
			// No scroll is needed while G is within the visible rows G1..G2 and C is within the
			// visible columns.
			if(G>=G1 && G<=G2 && C>=C1 && C<=C2) {
				return;
			}
			if(G<G1) {
				G1-=(G1-G);
				if(G1<1) {
					G1=1;
				}
				G2=G1+Ge-1;
				Wg=G-G1+1;
			}
			if(G>G2) {
				G2+=(G-G2);
				if(G2>GMax) {
					G2			=GMax;
				}
				G1=G2-Ge+1;
				if(G1<1) {
					G1=1;
				}
				Wg=G-G1+1;
			}
			if(Cst>0 && C<C1) {
				C1-=Ce;
				if(C1<Cst) {
					C1=Cst;
				}
				C2	=C1+Ce-1;
				Wc	=Ce;
			}
			if(Cst>0 && C>C2) {
				C2+=Ce;
				if(C2>Ced) {
					C2=Ced;
				}
				C1	=C2-Ce+1;
				Wc	=1;
			}
			fsFieldDsp();
			// Maximum is raised before Value is set, because a Value above Maximum throws
			// ArgumentOutOfRangeException.
			if(fScrollV.Maximum<G1) {
				fScrollV.Maximum=G1;
			}
			if(fScrollH.Maximum<C1) {
				fScrollH.Maximum=C1;
			}
			fScrollV.Value=G1;
			fScrollH.Value=C1;
		}
		public	void				fsScrollSet() {
			// The vertical bar appears only when there is a detail region and at least Ge rows.
			// Its Maximum of fDataMax+1 lets the blank row be reached.
			if(BodyTbl.fDataMax>=Ge  && Gst!=0) {
				fScrollV.Visible		=true;
				fScrollV.Minimum		=1;
				fScrollV.Maximum		=(BodyTbl.fDataMax+1);		//１つ多くすることで１明細目が表示される。
				fScrollV.LargeChange	=Ge;
				fScrollV.SmallChange	=1;
				fScrollV.Value			=G1;
			}else {
				fScrollV.Visible=false;
			}
			// The horizontal bar appears only when Cst..Ced holds more fields than the Ce-wide
			// window.
			if(Ced>Cst+Ce-1 && Cst!=0) {
				fScrollH.Visible		=true;
				fScrollH.Minimum		=Cst;
				fScrollH.Maximum		=Ced;
				fScrollH.LargeChange	=Ce;
				fScrollH.SmallChange	=1;
				fScrollH.Value			=C1;
			}else {
				fScrollH.Visible		=false;
			}
		}
		public	void				fsScrollReset() {
			fScrollV.Visible=false;
			fScrollH.Visible=false;
		}
		/// <summary>
		/// Saves the colors of row DelNo into Tag2 and grays it. P is its window row; for example,
		/// DelNo=12 and G1=11 give P=2. fsDtlBlinkClr must run with the same DelNo and G1.
		/// </summary>
		public	void				fsDtlBlink() {
			int P			=DelNo-G1+1;
			for(int k=Gst;k<=Ged;k++) {
				((Common.FIELDCOLOR)(FDNo[k,P].Tag)).Tag2	=FDNo[k,P].BackColor;
				((Common.FIELDCOLOR)(FDNo[k,P].Parent.Tag)).Tag2	=FDNo[k, P].Parent.BackColor;
				FDNo[k,P].BackColor			=Color.Gray;
				FDNo[k,P].Parent.BackColor	=Color.Gray;
			}
		}
		/// <summary>
		/// Grays the header fields before Gst and every visible detail control, saving the old
		/// colors in Tag2 for fsAllBlinkClr.
		/// </summary>
		public	void				fsAllBlink() {
			for(int i=1;i<Gst;i++) {
				((Common.FIELDCOLOR)(FDNo[i, 0].Tag)).Tag2 = FDNo[i, 0].BackColor;
				((Common.FIELDCOLOR)(FDNo[i, 0].Parent.Tag)).Tag2 = FDNo[i, 0].Parent.BackColor;
				FDNo[i,0].BackColor						=Color.Gray;
				FDNo[i,0].Parent.BackColor				=Color.Gray;
			}
			for(int P=1;P<=Ge;P++) {
				for(int k=Gst;k<=Ged;k++) {
					((Common.FIELDCOLOR)(FDNo[k,P].Tag)).Tag2	=FDNo[k,P].BackColor;
					((Common.FIELDCOLOR)(FDNo[k,P].Parent.Tag)).Tag2	=FDNo[k, P].Parent.BackColor;
					FDNo[k,P].BackColor							=Color.Gray;
					FDNo[k,P].Parent.BackColor					=Color.Gray;
				}
			}
		}
		/// <summary>
		/// Whole-delete highlight for screens without a detail region; every header field from 1 to
		/// FDMax is grayed.
		/// </summary>
		public	void				fsFlatBlink() {
			for (int i=1;i<=FDMax;i++) {
				((Common.FIELDCOLOR)(FDNo[i, 0].Tag)).Tag2 = FDNo[i, 0].BackColor;
				((Common.FIELDCOLOR)(FDNo[i, 0].Parent.Tag)).Tag2 = FDNo[i, 0].Parent.BackColor;
				FDNo[i, 0].BackColor = Color.Gray;
				FDNo[i, 0].Parent.BackColor = Color.Gray;
			}
		}
		public	void				fsDtlBlinkClr() {
			int P						=DelNo-G1+1;
			for(int k=Gst;k<=Ged;k++) {
				FDNo[k,P].BackColor			=(Color)((Common.FIELDCOLOR)(FDNo[k, P].Tag)).Tag2;
				FDNo[k,P].Parent.BackColor	=(Color)((Common.FIELDCOLOR)(FDNo[k, P].Parent.Tag)).Tag2;
			}
		}
		public	void				fsAllBlinkClr() {
			for(int i=1;i<Gst;i++) {
				FDNo[i,0].BackColor			=(Color)((Common.FIELDCOLOR)(FDNo[i, 0].Tag)).Tag2;
				FDNo[i, 0].Parent.BackColor			=(Color)((Common.FIELDCOLOR)(FDNo[i, 0].Parent.Tag)).Tag2;
			}
			for(int P=1;P<=Ge;P++) {
				for(int k=Gst;k<=Ged;k++) {
					FDNo[k,P].BackColor			=(Color)(((Common.FIELDCOLOR)FDNo[k,P].Tag)).Tag2;
					FDNo[k, P].Parent.BackColor	=(Color)((Common.FIELDCOLOR)(FDNo[k, P].Parent.Tag)).Tag2;
				}
			}
		}
		public	void				fsFlatBlinkClr() {
			for(int i=1;i<=FDMax;i++) {
				FDNo[i,0].BackColor			=(Color)((Common.FIELDCOLOR)(FDNo[i, 0].Tag)).Tag2;
				FDNo[i, 0].Parent.BackColor			=(Color)((Common.FIELDCOLOR)(FDNo[i, 0].Parent.Tag)).Tag2;
			}
		}
		public	void				fsWindowClose() {
			FORM.Close();
		}
		/// <summary>
		/// Shows the form name; for sapWkg, the text of Prt is added in parentheses.
		/// </summary>
		public	void				ProgramNameDsp() {
			string wx;
			if(FORM.Name=="sapWkg") {
				wx=FORM.Name + "("+Prt.ToString()+")";
			}else {
				wx=FORM.Name;
			}
			MessageBox.Show(FORM, wx, "モジュール名",
				MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
		#endregion
		#region フォーム関連
		/// <summary>
		/// Turns keys into messages for fsExecute. Function keys F5, F6, F8, F9 and F12 count only
		/// while their button is enabled. Ctrl+Enter is ignored, Insert and Delete need Alt, and
		/// Ctrl+N shows the module name before sending MSG_ACTIVATE.
		/// </summary>
		public	void				Form_KeyDown(Object sender ,KeyEventArgs e) {
			Keys key=e.KeyCode;
			// ツリーのラベル編集中のキーは編集枠のもの（Mono では編集枠も KeyPreview に掛かる）。
			if(tvList.SelectedNode!=null && tvList.SelectedNode.IsEditing) {return;}
			
			if(key==Keys.Tab) {
				if(e.Shift) {
					Msg = MSG_PREV;
				}else{
					Msg = MSG_NEXT;
				}
                fPoint=fsExecute(fPoint,sender);
			} else if(key==Keys.Return) {
				if(e.Shift) {
					Msg = MSG_PREV;
				} else if (e.Control) {
					return;
				} else {
					Msg=MSG_NEXT;
				}
				fPoint=fsExecute(fPoint,sender);
			}else if(key==Keys.Up) {
				Msg=MSG_UP;
				fPoint=fsExecute(fPoint,sender);
			}else if(key==Keys.Down) {
				Msg=MSG_DOWN;
				fPoint=fsExecute(fPoint,sender);
			}else if(key==Keys.Prior) {
				Msg=MSG_PAGEUP;
				fPoint=fsExecute(fPoint,sender);
			}else if(key==Keys.Next) {
				Msg=MSG_PAGEDOWN;
				fPoint=fsExecute(fPoint,sender);
			} else if(key==Keys.Escape) {
				Msg = MSG_ESCAPE;
				fPoint = fsExecute(fPoint, sender);
			}else if(key==Keys.Insert) {
				if(e.Alt) {		//ＡＬＴ＋インサート 
					Msg=MSG_INSERTLINE;
					fPoint=fsExecute(fPoint,sender);
				}
			}else if(key==Keys.Delete) {
				if(e.Alt) {		//ＡＬＴ＋デリート 
					Msg=MSG_DELETELINE;
					fPoint=fsExecute(fPoint,sender);
				}
			}else if(key==Keys.F5) {
				if(!((sapTVForm)FORM).bF5.Enabled) {return;}
				Msg=MSG_F5;
				fPoint=fsExecute(fPoint,sender);
			} else if(key==Keys.F6) {
				if(!((sapTVForm)FORM).bF6.Enabled) {return;}
				Msg=MSG_F6;
				fPoint=fsExecute(fPoint,sender);
			} else if(key==Keys.F8) {
				if(!((sapTVForm)FORM).bF8.Enabled) {return;}
				Msg=MSG_F8;
				fPoint=fsExecute(fPoint,sender);
			} else if(key==Keys.F9) {
				if(!((sapTVForm)FORM).bF9.Enabled) {return;}
				Msg=MSG_F9;
				fPoint=fsExecute(fPoint,sender);
			} else if(key==Keys.F10) {
				Msg=MSG_F10;
				fPoint=fsExecute(fPoint,sender);
			} else if(key==Keys.F11){
				Msg=MSG_F11;
				fPoint=fsExecute(fPoint,sender);
			} else if (key == Keys.F12) {
				if(!((sapTVForm)FORM).bF12.Enabled) {return;}
				Msg=MSG_F12;
				fPoint=fsExecute(fPoint,sender);
			} else if(key==Keys.N) {
				if(!e.Control) { return; }
				Msg	=MSG_ACTIVATE;
				ProgramNameDsp();
				fPoint=fsExecute(fPoint,sender);
			}
		}
		/// <summary>
		/// Filters typed characters using the type of the current field C. For types 0 and 3, a
		/// printable character is refused unless the text it would produce passes NumCheck. Enter
		/// and Esc are swallowed for every type, because Form_KeyDown handles them.
		/// </summary>
		public	void				Form_KeyPress(object sender, KeyPressEventArgs e) {
			if(Typ[C]==0 || Typ[C]==3) {
				if(e.KeyChar!='\r' && e.KeyChar!='\u001b'
						&& e.KeyChar!='\b' && e.KeyChar!='\t') {
					if(!Common.NumCheck(Common.TypedText((TextBox)sender, e.KeyChar))) {
						e.Handled=true;
					}else{
						e.Handled=false;
					}
				} else if(e.KeyChar!='\r' && e.KeyChar!='\u001b') {
					e.Handled=false;
				} else {
					e.Handled=true;
				}
			} else if(e.KeyChar!='\r' && e.KeyChar!='\u001b') {
				e.Handled=false;
			} else {
				e.Handled=true;
			}
			// Tab is always swallowed; Form_KeyDown has already turned it into a message.
			if(e.KeyChar == '\t') {
				e.Handled = true;
			}
		}
		/// <summary>
		/// Wheel up acts as the Up key and wheel down as the Down key.
		/// </summary>
		public	void				Form_MouseWheel(object sender, MouseEventArgs e) {
			if(e.Delta>0) {
				Msg=MSG_UP;
				fPoint=fsExecute(fPoint,sender);
			} else {
				Msg=MSG_DOWN;
				fPoint=fsExecute(fPoint,sender);
			}
		}
		/// <summary>
		/// Activation raised while fsExecute is running is dropped here.
		/// </summary>
		public	void				Form_Activated(object sender, EventArgs e) {
			if(bEventProcessing) {return;}
			Msg=MSG_ACTIVATE;
			fPoint=fsExecute(fPoint,sender);
		}
		/// <summary>
		/// Position and size are saved only in the Normal state; the state itself and each panel
		/// width, up to the first unset or zero-width panel, are always saved.
		/// </summary>
		public	void				Form_Closed(Object sender,EventArgs e) {
			#region WriteIniに書き込む
			if(FORM.WindowState.ToString() == "Normal") {
				Common.WriteIni(FORM.Name, "TOP", FORM.Top.ToString(), "JSRSYS.Ini");
				Common.WriteIni(FORM.Name, "LEFT", FORM.Left.ToString(), "JSRSYS.Ini");
				Common.WriteIni(FORM.Name, "WIDTH", FORM.Width.ToString(), "JSRSYS.Ini");
				Common.WriteIni(FORM.Name, "HEIGHT", FORM.Height.ToString(), "JSRSYS.Ini");
			}
			Common.WriteIni(FORM.Name, "STATE", FORM.WindowState.ToString(), "JSRSYS.Ini");
			for (int i=1;i<=7;i++) {
				if(fPanel[i]==null || fPanel[i].Width==0 ) {break;}
				Common.WriteIni(FORM.Name, fPanel[i].Name, fPanel[i].Width.ToString(), "JSRSYS.Ini");
			}
			FORM.WindowState=System.Windows.Forms.FormWindowState.Normal;		//正規表示に設定しておく
			#endregion
			fsFinal();
		}
		public	void				Form_Closing(Object sender, System.ComponentModel.CancelEventArgs e) {
			fsFinalWait(e);
		}
		/// <summary>
		/// The first 10 characters of the date text become fCalendar, which relies on the current
		/// culture putting the date first. P_INPUT writes it into the field.
		/// </summary>
		public	void				Calendar_Select(object sender, DateRangeEventArgs e) {
			fCalendar =e.Start.Date.ToString().Substring(0, 10);
			Msg=MSG_NEXT;
			fPoint=fsExecute(fPoint,sender);
		}
		/// <summary>
		/// A repeated press on the control that last lost focus or was clicked sends nothing.
		/// </summary>
		public	void				Object_MouseDown(Object sender,MouseEventArgs e) {
			if(fMouseLeave != sender) { Msg=MSG_FOCUS; fPoint=fsExecute(fPoint,sender);}
			fMouseLeave		=sender;
		}
		public	void				Option_Click(Object sender,EventArgs e) {
			Msg			=MSG_OPTION;
			fPoint		=fsExecute(fPoint,sender);
			fMouseLeave	=sender;
		}
		public	void				Check_Click(Object sender,EventArgs e) {
			Msg			=MSG_CHECK;
			fPoint		=fsExecute(fPoint,sender);
			fMouseLeave	=sender;
		}
		/// <summary>
		/// The arguments are kept for S_VSCROLL, and S_FOCUS may change their NewValue while this
		/// handler is still running.
		/// </summary>
		public	void				V_Scroll(Object sender, ScrollEventArgs e) {
			Msg=MSG_VSCROLL;
			fScrollEvent=e;
			fPoint     =fsExecute(fPoint,sender);
		}
		/// <summary>
		/// Computes the new column window here before calling fsExecute. Example: Cst=5, Ced=20 and
		/// Ce=4 give C1..C2=17..20 on Last. If the cursor was visible, it moves to the first
		/// visible column.
		/// </summary>
		public	void				H_Scroll(Object sender, ScrollEventArgs e) {
			bool wcheck	=false;

			if(C>=C1 && C<=C2) {
				wcheck=true;
			}

			if(e.Type==ScrollEventType.First) {
				C1=Cst;
			}
			if(e.Type==ScrollEventType.Last) {
				C1=Ced-Ce+1;
			}
			if(e.Type==ScrollEventType.LargeDecrement) {
				C1	-=Ce;
				if(C1<Cst) {C1=Cst;}
			}
			if(e.Type==ScrollEventType.LargeIncrement) {
				C1	+=Ce;
				if(C1>(Ced-Ce+1)) {C1=Ced-Ce+1;}
			}
			if(e.Type==ScrollEventType.SmallDecrement) {
				C1--;
				if(C1<Cst) {C1=Cst;}
			}
			if(e.Type==ScrollEventType.SmallIncrement) {
				C1++;
				if(C1>(Ced-Ce+1)) {C1=Ced-Ce+1;}
			}
			if(e.Type==ScrollEventType.ThumbPosition) {
				C1 = e.NewValue;
			}
			if(e.Type==ScrollEventType.ThumbTrack) {
				C1 = e.NewValue;
			}
			C2	=C1+Ce-1;
			if(wcheck) {
				C	=C1;
			}
			fsFieldDsp();
			// When the new first column is type 9, C is set one field before it.
			if(Typ[C]==9) {
				C=C1-1;
			}
			Msg    =MSG_HSCROLL;
			fPoint =fsExecute(fPoint,sender);
		}
		/// <summary>
		/// An untagged button sends MSG_BUTTON and then MSG_ACTIVATE. A tagged button's Tag must be
		/// a string whose number (5, 6 or 8-12) picks the function-key message; other numbers do
		/// nothing.
		/// </summary>
		public	void				Button_Click(Object sender,EventArgs e) {
			if(((Button)sender).Tag==null) {
				Msg    =MSG_BUTTON;
				fPoint =fsExecute(fPoint,sender);
				Msg    =MSG_ACTIVATE;
				fPoint =fsExecute(fPoint,sender);
				return;
			}
			switch((int)Common.CVal((string)((Button)sender).Tag)) {
				case 5:
					Msg    =MSG_F5;
					fPoint =fsExecute(fPoint,sender);
					break;
				case 6:
					Msg    =MSG_F6;
					fPoint =fsExecute(fPoint,sender);
					break;
				case 8:
					Msg    =MSG_F8;
					fPoint =fsExecute(fPoint,sender);
					break;
				case 9:
					Msg    =MSG_F9;
					fPoint =fsExecute(fPoint,sender);
					break;
				case 10:
					Msg    =MSG_F10;
					fPoint =fsExecute(fPoint,sender);
					break;
				case 11:
					Msg    =MSG_F11;
					fPoint =fsExecute(fPoint,sender);
					break;
				case 12:
					Msg    =MSG_F12;
					fPoint =fsExecute(fPoint,sender);
					break;
			}
		}
		private	void				TabControl_MouseUp(Object sender,MouseEventArgs e) {
			Msg    =MSG_ACTIVATE;
			fPoint =fsExecute(fPoint,sender);
		}

		public	void				Button_Enter(object sender, EventArgs e) {
		}

		public	void				Button_Leave(object sender, EventArgs e) {
		}
		/// <summary>
		/// Saves the field's color in Tag1, then highlights the field and its Panel in aqua.
		/// </summary>
		public	void				Text_Enter(object sender,EventArgs e){
			((Common.FIELDCOLOR)(((TextBox)sender).Tag)).Tag1 =((TextBox)sender).BackColor;
			((TextBox)sender).BackColor=Color.Aqua;
			((Panel)((TextBox)sender).Parent).BackColor=Color.Aqua;
		}
		/// <summary>
		/// Both the field and its Panel get back the field's saved color.
		/// </summary>
		public	void				Text_Leave(object sender,EventArgs e){
			((TextBox)sender).BackColor=(Color)((Common.FIELDCOLOR)(((TextBox)sender).Tag)).Tag1;
			((Panel)((TextBox)sender).Parent).BackColor=(Color)((Common.FIELDCOLOR)(((TextBox)sender).Tag)).Tag1;
			fMouseLeave	=sender;
		}
		public	override void		MenuItem_Click(Object sender,EventArgs e) {
			Msg        =MSG_MENU;
			fPoint     =fsExecute(fPoint,sender);
		}
		public	override void		ToolStripButton_Click(Object sender, EventArgs e) {
			Msg        =MSG_TOOL;
			fPoint     =fsExecute(fPoint,sender);
		}
		public	void				Combo_Click(Object sender,EventArgs e) {
			Msg        =MSG_COMBO;
			fPoint     =fsExecute(fPoint,sender);
		}

		void tvSelect(object sender, TreeViewEventArgs e) {
			Msg        =MSG_SELECT;
			fPoint     =fsExecute(fPoint,sender);
		}
		/// <summary>
		/// A null Label keeps the node's current text. MSG_EDIT is followed by MSG_SELECT, and
		/// fTvText is emptied afterwards.
		/// </summary>
		void tvEdit(object sender, NodeLabelEditEventArgs e) {
			string wx="";
			if(e.Label==null) {
				wx=tvList.SelectedNode.Text;
			}else{
				wx=e.Label;
			}
			fTvText		=wx;
			Msg        =MSG_EDIT;
			fPoint     =fsExecute(fPoint,sender);
			Msg        =MSG_SELECT;
			fPoint     =fsExecute(fPoint,sender);
			fTvText		="";
		}
		void tvEnter(object sender, EventArgs e) {
		}
		/// <summary>
		/// Only the right button counts; the position is kept in mDownX and mDownY for
		/// fsTVMouseDown.
		/// </summary>
		void tvMouseDown(Object sender, MouseEventArgs e) {
			if(e.Button != MouseButtons.Right) { return; }
			mDownX	=e.X;
			mDownY	=e.Y;
			Msg=MSG_TVMOUSE;
			fPoint=fsExecute(fPoint,sender);
		}
		#endregion
	}
}
