/*
 * Holds the per-window state of the editor form and its constructor and disposal. The fields cover
 * grid layout values, clipboard and search lists, selection coordinates, print settings,
 * fixed-size message tables and ROM buffers. The retract fields come in numbered sets (unnumbered,
 * then 1 to 5); each set has a row, a column, a row count, two block flags, begin and end rows, an
 * initial size and a pair of ArrayLists. The constructor builds the designer layout first, copies
 * the caller's text, type and version values, and seeds the first row. It then scans NcVer.INI to
 * set CNC_TYPE and fills adList with 1000 blank address-table entries.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using System.Text;
using System.Windows;
using System.Runtime.InteropServices;
using DevExpress.XtraBars;
using Microsoft.Win32;

namespace plcprogram
{
	/// <summary>
	/// MainForm のサマリ説明です。
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ImageList imageList2;
		/// <summary>
		/// This container owns imageList1 and imageList2, which InitializeComponent creates with
		/// it. Dispose releases them through this container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Assigned from the constructor's first argument, so this form writes to a text box owned
		/// by the caller.
		/// </summary>
		private System.Windows.Forms.TextBox Mtextbox1;
        public DevExpress.XtraBars.Docking.DockPanel MPdockPanel;

		int PrintRowCount=0;
		int PrintSelectMode;

		private int PColWidth=60;
        private int PColCount=9;
        private int PRowWidth=20;
		private int PRowCount=49;
		private int PVMove=10;
		private int PHMove=0;
		ArrayList myList = new ArrayList();
		ArrayList funList = new ArrayList();
		public ArrayList copyList = new ArrayList();
		ArrayList SerchList = new ArrayList();
		/// <summary>
		/// A one-element array rather than a plain bool; the constructor clears element 0.
		/// </summary>
		bool[] Change = new bool[1];
		public bool cp = false;
		public bool cp1 = false;
		private System.Windows.Forms.TextBox text;
		public int range = 0;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Created fresh in every constructor call, so each window has its own album instance.
		/// </summary>
		protected Manning.MyPhotoAlbum.PhotoAlbum _album;
		protected bool _bAlbumChanged;

		int tempRow;
		int tempRowCount;
		int Row;
		int Col;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem popcut;
		private System.Windows.Forms.MenuItem popcopy;
		private System.Windows.Forms.MenuItem popinsert;
		private System.Windows.Forms.MenuItem popDelete;
		private System.Windows.Forms.MenuItem menuItem24;
		private System.Windows.Forms.MenuItem popelement;
		private System.Windows.Forms.MenuItem popnode;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        public System.Windows.Forms.MenuItem poppaste;

		int	RowCount=0;
		int MFormCount=0;
		public bool next = false;
		bool enter = true;

		int staRow;
		int staCol;
		int retractRow;
		int retractCol;
		int retractRowCount;
		int retractRow1;
		int retractCol1;
		int retractRow2;
		int retractCol2;
		int retractRowCount2;
		int retractRow3;
		int retractCol3;
		int retractRowCount3;
		int retractRow4;
		int retractCol4;
		int retractRowCount4;
		int retractRow5;
		int retractCol5;
		int retractRowCount5;

		int retractRowCount1;
		bool retractblock;
		bool retractblock1;
		bool retractblock_1;
		bool retractblock1_1;
		bool retractblock_2;
		bool retractblock1_2;
		bool retractblock_3;
		bool retractblock1_3;
		bool retractblock_4;
		bool retractblock1_4;
		bool retractblock_5;
		bool retractblock1_5;

		int retractendRow;
		int retractbegRow;
		int retractendRow1;
		int retractbegRow1;
		int retractendRow2;
		int retractbegRow2;
		int retractendRow3;
		int retractbegRow3;
		int retractendRow4;
		int retractbegRow4;
		int retractendRow5;
		int retractbegRow5;

		int retractInitialSize;
		int retractInitialSize1;
		int retractInitialSize2;
		int retractInitialSize3;
		int retractInitialSize4;
		int retractInitialSize5;

		int retractNum;
		ArrayList retractList = new ArrayList();
		ArrayList retractfunList = new ArrayList();
		ArrayList retractList1 = new ArrayList();
		ArrayList retractfunList1 = new ArrayList();
		ArrayList retractList2 = new ArrayList();
		ArrayList retractfunList2 = new ArrayList();
		ArrayList retractList3 = new ArrayList();
		ArrayList retractfunList3 = new ArrayList();
		ArrayList retractList4 = new ArrayList();
		ArrayList retractfunList4 = new ArrayList();
		ArrayList retractList5 = new ArrayList();
		ArrayList retractfunList5 = new ArrayList();
		public bool retractaction = false;

		string changeaddr;

		int First;
		int Last;

		bool checkwin;

        private TextBox textBox1;
        int nSelectedMode;

        string ctype_M = "";
        string cver_M = "";
        string cncTypeKey_M = "";
        char pctype = ' ';
        bool CheckLdd_M = false;
        bool CheckUpdateLDD = false;

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem33;
        private DevExpress.XtraBars.BarSubItem menuFile;
        private DevExpress.XtraBars.BarButtonItem menuItem1;
        private DevExpress.XtraBars.BarButtonItem menuItem2open;
        private DevExpress.XtraBars.BarButtonItem menuItem4;
        private DevExpress.XtraBars.BarButtonItem menuItem3save;
        private DevExpress.XtraBars.BarButtonItem menuSaveAs;
        private DevExpress.XtraBars.BarButtonItem menuAddressTable;
        private DevExpress.XtraBars.BarButtonItem Print;
        private DevExpress.XtraBars.BarButtonItem PrintPreview;
        private DevExpress.XtraBars.BarSubItem Component;
        private DevExpress.XtraBars.BarButtonItem OnComponent;
        private DevExpress.XtraBars.BarButtonItem OffComponent;
        private DevExpress.XtraBars.BarButtonItem Hline;
        private DevExpress.XtraBars.BarButtonItem Vline;
        private DevExpress.XtraBars.BarButtonItem Out1;
        private DevExpress.XtraBars.BarButtonItem Out;
        private DevExpress.XtraBars.BarSubItem menufun;
        private DevExpress.XtraBars.BarButtonItem menuend1;
        private DevExpress.XtraBars.BarButtonItem menuend2;
        private DevExpress.XtraBars.BarButtonItem menutmr;
        private DevExpress.XtraBars.BarButtonItem menudec;
        private DevExpress.XtraBars.BarButtonItem menuctr;
        private DevExpress.XtraBars.BarButtonItem menurot;
        private DevExpress.XtraBars.BarButtonItem menucod;
        private DevExpress.XtraBars.BarButtonItem menumove;
        private DevExpress.XtraBars.BarButtonItem menucom;
        private DevExpress.XtraBars.BarButtonItem menujmp;
        private DevExpress.XtraBars.BarButtonItem menupari;
        private DevExpress.XtraBars.BarButtonItem menumwrt;
        private DevExpress.XtraBars.BarButtonItem menudcnv;
        private DevExpress.XtraBars.BarButtonItem menucomp;
        private DevExpress.XtraBars.BarButtonItem menucoin;
        private DevExpress.XtraBars.BarButtonItem menudsch;
        private DevExpress.XtraBars.BarButtonItem menuxmov;
        private DevExpress.XtraBars.BarButtonItem menuadd;
        private DevExpress.XtraBars.BarButtonItem menusub;
        private DevExpress.XtraBars.BarButtonItem menumul;
        private DevExpress.XtraBars.BarButtonItem menudiv;
        private DevExpress.XtraBars.BarButtonItem menunume;
        private DevExpress.XtraBars.BarSubItem Edit;
        private DevExpress.XtraBars.BarButtonItem retract;
        private DevExpress.XtraBars.BarButtonItem cut;
        private DevExpress.XtraBars.BarButtonItem copy;
        public DevExpress.XtraBars.BarButtonItem paste;
        private DevExpress.XtraBars.BarSubItem delete;
        private DevExpress.XtraBars.BarButtonItem element;
        private DevExpress.XtraBars.BarButtonItem node;
        private DevExpress.XtraBars.BarButtonItem insert;
        private DevExpress.XtraBars.BarSubItem check;
        private DevExpress.XtraBars.BarButtonItem ccheck;
        private DevExpress.XtraBars.BarButtonItem lcheck;
        private DevExpress.XtraBars.BarButtonItem checkbeg;
        private DevExpress.XtraBars.BarButtonItem checkend;
        private DevExpress.XtraBars.BarButtonItem translate;
        private DevExpress.XtraBars.BarSubItem menuSelect;
        private DevExpress.XtraBars.BarCheckItem menuSysSelectM;
        private DevExpress.XtraBars.BarCheckItem menuSysSelectT;
        private MenuItem menuItem2;
        private MenuItem popundo;
        private DevExpress.XtraBars.BarSubItem PrintSelect;
        private DevExpress.XtraBars.BarCheckItem Printldd;
        private DevExpress.XtraBars.BarCheckItem Printdef;
        private MenuItem menuItem5;
        private DevExpress.XtraBars.BarButtonItem refresh;
        private MenuItem poprefresh;
        private DevExpress.XtraBars.BarButtonItem DeleteRow;
        private MenuItem PopDeleteRow;
        private DevExpress.XtraBars.BarButtonItem menudisp;
        private DevExpress.XtraBars.BarButtonItem menudispb;
        private DevExpress.XtraBars.BarButtonItem popdisptemp1;
        private DevExpress.XtraBars.BarButtonItem popdisptemp2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem AlarmessItem;
        private int fileSize;
        private string comboText;
        private DevExpress.XtraBars.BarButtonItem alarmButton;
        private bool CNC_TYPE = false;

		int begRow;
		int endRow;
		int bx;
		int by;
		int ex;
		int ey;
		bool block;
		bool block1;
		bool block2;
		bool ivalid;
		bool ivalid1;

		/// <summary>
		/// Win32 call that copies the value of key in section of the INI file at filePath into
		/// retVal, up to size characters. It uses def when the key is absent and returns the number
		/// of characters copied.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
		private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

		ArrayList adList = new ArrayList();
		int[] error = new int[4];
		string fileName = "";
		private readonly int cxCol = 60;
		private readonly int cySpace = 40;
		int scrollstart = -560;
		int InitialSize = 640;
		int pagecount = 1;
		/// <summary>
		/// Each form creates its own NTextBox instance when it is constructed.
		/// </summary>
		MainForm.NTextBox tbox = new MainForm.NTextBox();
		byte SysSelect = 1;
		/// <summary>
		/// 524288 bytes is 512 KiB, and plc_rom's 65536 bytes is 64 KiB. Both arrays start
		/// zero-filled.
		/// </summary>
		byte[] nc_rom = new byte[524288];
		byte[] plc_rom = new byte[65536];
		bool CheckDispbStatus = true;

		/// <summary>
		/// Wires this window to objects owned by the caller. s becomes fileName, CFormCount becomes
		/// MFormCount, tx is kept as text and its current text is copied once, the popdisptemp
		/// items replace popdisptemp1 and popdisptemp2, and alarmButtontemp replaces alarmButton.
		/// tempCheckUpdate is stored in CheckUpdateLDD.
		/// </summary>
		public MainForm(System.Windows.Forms.TextBox Ctextbox1,string s,int CFormCount , DevExpress.XtraBars.BarButtonItem Ctbpaste,DevExpress.XtraBars.Docking.DockPanel CPdockPanel,
            System.Windows.Forms.TextBox tx, string ctype_Temp, string cver_Temp, DevExpress.XtraBars.BarButtonItem popdisptemp, DevExpress.XtraBars.BarButtonItem popdisptempd,bool tempCheckUpdate,DevExpress.XtraBars.BarButtonItem alarmButtontemp)
		{
			// Field initializers run before this body, so ci already holds the thread culture
			// here. Any culture other than zh-CN is replaced with en-US, and zh-CN keeps the
			// thread culture.
			if(System.Globalization.CultureInfo.CurrentCulture.Name!="zh-CN")
			{
				ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
			}
//
			// Note: InitializeComponent is required by the Windows Form Designer.
			//
			InitializeComponent();
            // Must come after InitializeComponent, because textBox1 is only created there and
            // would still be null before it.
            textBox1.Text = tx.Text;
            text = tx;
            ctype_M = ctype_Temp;
            cver_M = cver_Temp;
            // The version string passed in becomes the caption of the single system-select item,
            // which starts checked.
            menuSysSelectM.Caption = cver_M;
            menuSysSelectM.Checked = true;
            popdisptemp1 = popdisptemp;
            popdisptemp2 = popdisptempd;
            check_pc_type();
            CheckUpdateLDD = tempCheckUpdate;
            alarmButton = alarmButtontemp;

            InitializeFirstRow();
			_album = new Manning.MyPhotoAlbum.PhotoAlbum();
			Mtextbox1 = Ctextbox1;
			fileName = s;
			MFormCount = CFormCount;
			MPdockPanel = CPdockPanel;

            // The upper bound comes from TypeCount in section 983e of NcVer.INI in the application
            // base directory. int.Parse throws if that value is not an integer. The loop is
            // inclusive, so TypeCount 3 compares keys "0" through "3", four keys in all.
            for (int j = int.Parse(IniReadValue("983e", "TypeCount", AppDomain.CurrentDomain.BaseDirectory + @"NcVer.INI")), i = 0; i <= j; i++)
            {
                // A match on any indexed key sets CNC_TYPE and stops the scan. With no match,
                // CNC_TYPE keeps its false initial value.
                if (ctype_M == IniReadValue("983e", "" + i, AppDomain.CurrentDomain.BaseDirectory + @"NcVer.INI"))
                {
                    CNC_TYPE = true;
                    break;
                }
            }
			// Pre-fills indexes 0 through 999 so each holds an entry whose eight columns C0 to C7
			// are empty strings rather than null.
			for(int i=0;i<1000;i++)
			{
				ClassAddressTable AT = new ClassAddressTable();
				AT.C0 = "";
				AT.C1 = "";
				AT.C2 = "";
				AT.C3 = "";
				AT.C4 = "";
				AT.C5 = "";
				AT.C6 = "";
				AT.C7 = "";
				adList.Add(AT);
			}

			Change[0] = false;
			// A System.Timers.Timer raises its ticks on a thread-pool thread, not on the UI
			// thread. This one ticks every 250 ms.
			System.Timers.Timer timer = new System.Timers.Timer();
			timer.Interval = 250;
			timer.Start();
		}

		public string[] sm = new String[16];
		string[,] dismess = new string[4, 16];
		DispMessage[] MDispList = new DispMessage[64];
		/// <summary>
		/// Allocated at fixed sizes with every element null until filled. The same holds for the
		/// sm, dismess, MDispList and alarmNote arrays around it.
		/// </summary>
		string[] mNote = new string[9546];
        DispMessage[] alarmNote = new DispMessage[192];
		ArrayList Combina = new ArrayList();
		/// <summary>
		/// Reads the resource set named plcprogram.a embedded in this assembly.
		/// </summary>
		System.Resources.ResourceManager manager = new System.Resources.ResourceManager("plcprogram.a", System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// Starts as the thread's current culture. The constructor replaces it with en-US unless
		/// the culture name is zh-CN.
		/// </summary>
		System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
		Point ptBeg = new Point(0, 0);
		Point ptB = new Point(0, 0);
		Point ptEnd = new Point(0, 0);
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}

}
