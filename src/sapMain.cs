
/*
 * Builds the main address-book window's detail grid at run time and keeps its size in step with
 * the window, while sacMain supplies the behaviour. The constructor makes one row of seven
 * sauStd01 cells plus a row button for each row the screen height allows, keeping the cells in
 * textBox[column, row] and the buttons in tButton[row]. Load installs SACMain as Entry, starts its
 * logic with fsExecute(0) and keeps the returned fPoint. Later resizes and splitter moves
 * recompute the body panel size, recount the visible rows into fWgLine and send message 47 through
 * fsExecute while fPoint is not 0. Menu and toolbar clicks go straight to Entry.
 */
namespace CalvaNix
{
    /// <summary>
    /// 住所録のメイン画面。左に住所録の一覧（treeView1）、右に明細（氏名１・氏名２・敬称・郵便番号・
    /// 住所１・住所２・電話番号の７列と行ボタン）を置く。処理は sacMain が行う。
    /// </summary>
    public partial class sapMain : sapTVForm
    {
        /// <summary>
        /// Rows the primary screen's working area can hold, by integer division: a 1040-pixel
        /// working area with a 22-pixel detail panel gives 47. A throwaway sauStd01 is built here
        /// only to read that height.
        /// </summary>
        public int _maxGyou = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height
                            / new sauStd01().Detail1Panel.Height);
        public sacMain SACMain = new sacMain();
        /// <summary>
        /// Height of one detail row, taken from row 1 column 1 in InitializeControl; GetLine and
        /// WindowSizeChanged treat every row as this tall.
        /// </summary>
        private int _gyouHeight;

        public sapMain()
        {
            // InitializeControl adds rows into RowPanel0 to RowPanel7, so the designer's controls
            // must exist first.
            InitializeComponent();
            // textBox and tButton hold indices 1 to 99 only, so the cap comes before the rows are built.
            if (_maxGyou > 99)
                _maxGyou = 99;
            InitializeControl();
        }

        private void sapMain_Load(object sender, System.EventArgs e)
        {
            // 各フォームクラスのEntryをローカル変数と入れ替える
            Entry = SACMain;
            // FORM links the logic back to this window before fsInitControl and the first
            // fsExecute run.
            Entry.FORM = this;
            Entry.fsInitControl();
            // The message flow starts at point 0; the returned point is where the next fsExecute
            // call resumes, and 0 makes WindowSizeChanged do nothing.
            Entry.fPoint = Entry.fsExecute(0, sender);
            // Sizes the body for the window as first shown and sends the first message 47.
            WindowSizeChanged();
        }

        private void InitializeControl()
        {
            sauStd01 Line = null;
            System.Windows.Forms.Panel[] rowPanel = { RowPanel1, RowPanel2, RowPanel3, RowPanel4, RowPanel5, RowPanel6, RowPanel7 };
            int i;

            // Rows are added from the last down to 1 because each control docked Top after the
            // others sits above them, so row 1 ends at the top of each column panel.
            for (i = _maxGyou; i > 0; i--)
            {
                for (int k = 1; k <= 7; k++)
                {
                    Line = new sauStd01();
                    rowPanel[k - 1].Controls.Add(Line);
                    Line.Dock = System.Windows.Forms.DockStyle.Top;
                    Line.BackColor = System.Drawing.SystemColors.Control;
                    // textBox is indexed [column, row].
                    textBox[k, i] = Line.Text1;
                    // Mono's TextBox has a menu of its own that would hide ContextMenu20 (set by sacMain).
                    Line.Text1.ContextMenu = null;
                    // Every row is assumed to be as tall as this first one.
                    if (i == 1 && k == 1) _gyouHeight = Line.Detail1Panel.Height;
                }

                // 行ボタン（切取・複写の印を表示し、押すと宛名の詳細を開く）
                tButton[i] = new System.Windows.Forms.Button();
                // One button per row goes in RowPanel0, beside the seven columns, with the height
                // of a cell and left out of the tab order.
                RowPanel0.Controls.Add(tButton[i]);
                tButton[i].Dock = System.Windows.Forms.DockStyle.Top;
                tButton[i].Height = Line.Detail1Panel.Height;
                tButton[i].TabStop = false;
                tButton[i].UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// Counts the whole rows that fit in RowPanel1, at most _maxGyou, into fWgLine and returns
        /// the pixels left under the last of them. With RowPanel1 100 high and rows of 22, four
        /// rows fit (88), fWgLine is 4 and 12 is returned; if not even one row fits, both are 0.
        /// </summary>
        protected int GetLine()
        {
            int nPanelHeight;
            int nWorkLine;

            nPanelHeight = 0;
            nWorkLine = 0;
            fWgLine = 0;

            for (int i = 1; i <= _maxGyou; i++)
            {
                if (nPanelHeight + _gyouHeight > RowPanel1.Height)
                    break;

                nWorkLine = RowPanel1.Height - (nPanelHeight + _gyouHeight);
                nPanelHeight += _gyouHeight;
                fWgLine++;
            }
            return (nWorkLine);
        }

        /// <summary>
        /// Width of all BodyPanel children except BodyPanelLast, which is matched by Name;
        /// WindowSizeChanged uses it as the least width of the body.
        /// </summary>
        protected int GetWidth()
        {
            int nPanelWidth;

            nPanelWidth = 0;
            foreach (System.Windows.Forms.Control Ctrl in BodyPanel.Controls)
            {
                if (Ctrl.Name != BodyPanelLast.Name)
                {
                    nPanelWidth += Ctrl.Width;
                }
            }
            return (nPanelWidth);
        }

        protected void WindowSizeChanged()
        {
            // Before Load, or after the logic has closed the window (fsExecute returned 0), a
            // message 47 would restart the logic from the beginning.
            if (Entry == null || Entry.fPoint == 0)
                return;

            // Scrolling is off while the panels are resized and moved back to the origin, and is
            // turned on again once the sizes are set.
            BodyBasePanel.AutoScroll = false;
            BodyPanel.Top = 0;
            BodyPanel.Left = 0;

            // 横の大きさを決める
            int w = GetWidth();
            // The body fills the visible area when that is wider; otherwise it keeps its columns'
            // full width and the base panel scrolls.
            if (BodyBasePanel.Width > w)
                BodyPanel.Width = BodyBasePanel.Width;
            else
            {
                BodyPanel.Width = w;
            }

            // 縦の大きさを決める
            BodyPanel.Height = BodyBasePanel.Height - 18;
            int p = GetLine();
            // Trims BodyPadPanel by what a further row would lack when the pad is tall enough,
            // else grows it by the leftover: with rows of 22, 12 pixels left and a 30-pixel pad,
            // the pad becomes 20.
            if (BodyPadPanel.Height > _gyouHeight - p)
                BodyPadPanel.Height -= (_gyouHeight - p);
            else
                BodyPadPanel.Height += p;
            BodyPanel.Height = BodyBasePanel.Height - 18;

            BodyBasePanel.AutoScroll = true;
            // DoEvents lets the new sizes lay out, so GetLine recounts fWgLine from the panel's
            // actual height before the logic handles message 47.
            System.Windows.Forms.Application.DoEvents();
            GetLine();
            Entry.Msg = 47;
            Entry.fPoint = Entry.fsExecute(Entry.fPoint, this);
        }

        protected void sapMain_Resize(object sender, System.EventArgs e)
        {
            WindowSizeChanged();
        }

        protected void splitter_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            WindowSizeChanged();
        }

        protected void splitter_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BodyBasePanel.AutoScroll = false;
            // While the splitter is dragged, the body is widened with scrolling off; SplitterMoved
            // then restores its width and scrolling through WindowSizeChanged.
            BodyPanel.Width = 5000;
        }

        /// <summary>
        /// メニュー（コンテキストメニューを含む）は sacTVForm がメッセージ 48 に変える。
        /// </summary>
        private void MenuItem_Click(object sender, System.EventArgs e)
        {
            Entry.MenuItem_Click(sender, e);
        }

        /// <summary>
        /// ツールバーは sacTVForm がメッセージ 49 に変える。
        /// </summary>
        private void ToolStripButton_Click(object sender, System.EventArgs e)
        {
            Entry.ToolStripButton_Click(sender, e);
        }
    }
}
