/*
 * Holds the state of a form window and sets it up. This covers editing, snapshot, print-layout and
 * selection fields, the constructor and disposal. The constructor keeps references to controls its
 * creator passes in (text boxes, a dock panel and several bar buttons), so work on those fields
 * acts on the creator's own controls. It also reads a type list from NcVer.INI in the
 * application's base directory to set CNC_TYPE, and pre-fills adList with 1000 blank address rows.
 * Captions and checks on this form's own menu items are set only after InitializeComponent has
 * run.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Resources;
using System.Threading;
using Manning.MyPhotoAlbum;
using System.Runtime.InteropServices;
using System.Text;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
namespace plcprogram
{
	/// <summary>
	/// 主程序类
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region 全局变量定义
		/// <summary>
		/// Win32 INI reader: copies the value of key in section of filePath into retVal, writing at
		/// most size characters, and returns the number of characters copied. If the key is absent,
		/// def is copied instead.
		/// </summary>
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string section, string key, string def,StringBuilder retVal, int size, string filePath);
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.TextBox Mtextbox1;
		/// <summary>
		/// Not created here: the constructor stores the dock panel the caller passes in, so this
		/// form and its creator share one panel.
		/// </summary>
		public DevExpress.XtraBars.Docking.DockPanel MPdockPanel;
		private System.Windows.Forms.TextBox text;
		public int range;
		private int retractRow;
		private int retractCol;
		private int retractRowCount;
		private int retractRow1;
		private int retractCol1;
		private int retractRow2;
		private int retractCol2;
		private int retractRowCount2;
		private int retractRow3;
		private int retractCol3;
		private int retractRowCount3;
		private int retractRow4;
		private int retractCol4;
		private int retractRowCount4;
		private int retractRow5;
		private int retractCol5;
		private int retractRowCount5;
		private int retractendRow;
		private int retractbegRow;
		private int retractendRow1;
		private int retractbegRow1;
		private int retractendRow2;
		private int retractbegRow2;
		private int retractendRow3;
		private int retractbegRow3;
		private int retractendRow4;
		private int retractbegRow4;
		private int retractendRow5;
		private int retractbegRow5;
		private int retractInitialSize;
		private int retractInitialSize1;
		private int retractInitialSize2;
		private int retractInitialSize3;
		private int retractInitialSize4;
		private int retractInitialSize5;
		private string changeaddr;
		private int First;
		private int Last;
		/// <summary>
		/// Print layout defaults. Multiplied out, 9 columns of width 60 span 540 units and 49 rows
		/// of width 20 span 980 units.
		/// </summary>
		private int PrintRowCount=0;
		private int PrintSelectMode=0;  
		private int PColWidth=60;
		private int PColCount=9;        
		private int PRowWidth=20;
		private int PRowCount=49;
		private int PVMove=10;
		private int PHMove=0;
		/// <summary>
		/// Untyped ArrayLists hold any object, so code reading them has to cast each element back
		/// to its own type.
		/// </summary>
		private System.Collections.ArrayList myList=new System.Collections.ArrayList();
		private System.Collections.ArrayList funList=new System.Collections.ArrayList();
		public System.Collections.ArrayList copyList=new System.Collections.ArrayList();
		private System.Collections.ArrayList SerchList=new System.Collections.ArrayList();
		private System.Collections.ArrayList retractList=new System.Collections.ArrayList();
		private System.Collections.ArrayList retractfunList=new System.Collections.ArrayList();
		private System.Collections.ArrayList retractList1=new System.Collections.ArrayList();
		private System.Collections.ArrayList retractfunList1=new System.Collections.ArrayList();
		private System.Collections.ArrayList retractList2=new System.Collections.ArrayList();
		private System.Collections.ArrayList retractfunList2=new System.Collections.ArrayList();
		private System.Collections.ArrayList retractList3=new System.Collections.ArrayList();
		private System.Collections.ArrayList retractfunList3=new System.Collections.ArrayList();
		private System.Collections.ArrayList retractList4=new System.Collections.ArrayList();
		private System.Collections.ArrayList retractfunList4=new System.Collections.ArrayList();
		private System.Collections.ArrayList retractList5=new System.Collections.ArrayList();
		private System.Collections.ArrayList retractfunList5=new System.Collections.ArrayList();
		/// <summary>
		/// A one-element array rather than a plain bool. Any code holding a reference to the array
		/// sees and can change the same flag. The constructor clears it.
		/// </summary>
		bool []Change=new bool[1];
		/// <summary>
		/// The constructor fills this with exactly 1000 ClassAddressTable rows, so indexes 0 to 999
		/// are valid right after construction.
		/// </summary>
		System.Collections.ArrayList adList=new System.Collections.ArrayList();
		public bool cp=false;
		public bool cp1=false;
		public bool next=false;
		private int staRow=0;
		private int staCol=0;
		private int retractRowCount1=0;
		private bool retractblock1=false;
        private bool retractblock = false;
		private bool retractblock1_1=false;
		private bool retractblock_1=false;
		private bool retractblock1_2=false;
		private bool retractblock_2=false;
		private bool retractblock1_3=false;
		private bool retractblock_3=false;
		private bool retractblock1_4=false;
		private bool retractblock_4=false;
		private bool retractblock1_5=false;
		private bool retractblock_5=false;
		private int retractNum=0;
		public bool retractaction=false;
		protected bool _bAlbumChanged = false;
		protected Manning.MyPhotoAlbum.PhotoAlbum _album;
		
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		public System.Windows.Forms.MenuItem poppaste;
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
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Four counters, all zero until set.
		/// </summary>
		private int[] error=new int[4];
		private bool checkwin=false;
		/// <summary>
		/// Set by the constructor from its s argument.
		/// </summary>
		private string fileName="";  
		private int MFormCount;
		private readonly int cxCol = 60;
		private readonly int cySpace = 40;
		private int scrollstart = -560;
		private int InitialSize = 640;
		private int pagecount=1;
		private int tempRow=0;
		private int tempRowCount=0;
		private int Row=0;
		private int Col=0;
		private int RowCount=0;
		private MainForm.NTextBox tbox = new MainForm.NTextBox();
		private int nSelectedMode = 0;
		private byte SysSelect = 1;
		/// <summary>
		/// Fixed buffers of 524288 bytes (512 KiB) and 65536 bytes (64 KiB), zero-filled when the
		/// form is created.
		/// </summary>
		private byte[] nc_rom = new byte[524288];
		private byte[] plc_rom = new byte[65536];
		private bool CheckLdd_M = false;
		private bool CheckDispbStatus = true;
		/// <summary>
		/// Reference-type array elements start as null, so each slot of sm, dismess and mNote must
		/// be assigned before use.
		/// </summary>
		public string[] sm = new string[16];
		private string[,] dismess = new string[4, 16];
		private DispMessage[] MDispList = new DispMessage[64];
		private string[] mNote = new string[9546];
		private DispMessage[] alarmNote = new DispMessage[192];
		private System.Collections.ArrayList Combina = new System.Collections.ArrayList();
		/// <summary>
		/// Looks up resources under the base name plcprogram.a in the running assembly. Which
		/// localized set it returns depends on the culture passed with each lookup.
		/// </summary>
		private System.Resources.ResourceManager manager = new System.Resources.ResourceManager("plcprogram.a", System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// Captured from the thread when the field is initialized. The constructor may then replace
		/// it with en-US.
		/// </summary>
		private System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
		private System.Windows.Forms.TextBox textBox1;
		#endregion
		#region 界面元素定义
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
		private BarButtonItem refresh;
		private MenuItem poprefresh;
		private BarButtonItem DeleteRow;
		private MenuItem PopDeleteRow;
		private BarButtonItem menudisp;                                                                                                                          
		#endregion
		#region 类型参数
		private string comboText;
		private string ctype_M; 
		private string cver_M;
		private string cncTypeKey_M;
        private int begRow;
        private int endRow;
        private int bx;
        private int by;
        private int ex;
        private int ey;
		#endregion
		private char pctype;
		private bool CheckUpdateLDD;
		private DevExpress.XtraBars.BarButtonItem menudispb;
		private DevExpress.XtraBars.BarButtonItem popdisptemp1;
		private DevExpress.XtraBars.BarButtonItem popdisptemp2;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		private DevExpress.XtraBars.BarButtonItem AlarmessItem;
		private int fileSize;
		private DevExpress.XtraBars.BarButtonItem alarmButton;
		private bool CNC_TYPE=false;
		private System.Drawing.Point ptBeg = new Point(0, 0);
		private System.Drawing.Point ptB = new Point(0, 0);
		private System.Drawing.Point ptEnd = new Point(0, 0);
		bool block = false;
		bool block1 = false;
		bool block2 = false;
		bool ivalid = false;
		bool ivalid1 = false;
		bool enter = true;

		/// <summary>
		/// The steps run in a fixed order: culture, then component setup, then copying the caller's
		/// values, then the INI scan, then the address table. Because of this order, the controls
		/// touched by the copying steps already exist when they are set.
		/// </summary>
		public MainForm(TextBox Ctextbox1, string s, int CFormCount, DevExpress.XtraBars.BarButtonItem Ctbpaste, 
			DevExpress.XtraBars.Docking.DockPanel CPdockPanel, TextBox tx,
			string ctype_Temp, string cver_Temp, DevExpress.XtraBars.BarButtonItem popdisptemp, 
			DevExpress.XtraBars.BarButtonItem popdisptempd, bool tempCheckUpdate, DevExpress.XtraBars.BarButtonItem alarmButtontemp)
		{
			// The name must match exactly, so any other culture name, including other Chinese
			// ones, switches ci to en-US. ci therefore ends up either zh-CN or en-US.
			if (System.Globalization.CultureInfo.CurrentCulture.Name!="zh-CN")
			{
				ci=System.Globalization.CultureInfo.GetCultureInfo("en-US");
			}

			InitializeComponent();
			// Copies the current text once, so later changes to tx are not mirrored into textBox1.
			// The reference to tx itself is kept in text.
			textBox1.Text=tx.Text;
			this.text=tx;
			this.ctype_M=ctype_Temp;
			this.cver_M=cver_Temp;
			// menuSysSelectM starts checked and captioned with the version string passed in by the
			// caller.
			menuSysSelectM.Caption=this.cver_M;
			menuSysSelectM.Checked=true;
			this.popdisptemp1=popdisptemp;
			this.popdisptemp2=popdisptempd;
			check_pc_type();
			// The flag and the alarm button come straight from the caller, and the button is
			// shared with it, not copied.
			CheckUpdateLDD=tempCheckUpdate;
		    this.alarmButton=alarmButtontemp;
			InitializeFirstRow();		
			_album=new Manning.MyPhotoAlbum.PhotoAlbum();
			ClassAddressTable T;
			Mtextbox1=Ctextbox1;
			fileName=s;
			MFormCount=CFormCount;
			this.MPdockPanel=CPdockPanel;
			// int.Parse throws if the TypeCount value is not an integer text, and construction
			// then stops before adList is filled.
			int ntempCount=int.Parse(IniReadValue("983e","TypeCount",AppDomain.CurrentDomain.BaseDirectory+"NcVer.INI"));
			// The bound is inclusive. For example, with TypeCount 3 the keys "0", "1", "2" and "3"
			// are read, four lookups in all.
			for(int i=0;i<=ntempCount;i++)
			{
				// The string comparison is exact and case-sensitive. The loop stops at the first
				// match, and CNC_TYPE stays false if no key matches ctype_M.
				if(ctype_M==IniReadValue("983e",i.ToString(),AppDomain.CurrentDomain.BaseDirectory+"NcVer.INI"))
				{
					CNC_TYPE=true;
					break;
				}
			}
			// Each of the 1000 rows gets all eight columns, C0 to C7, set explicitly to empty
			// text.
			for(int i=0;i<1000;i++)
			{
				T=new ClassAddressTable();
				T.C0="";
				T.C1="";
				T.C2="";
				T.C3="";
				T.C4="";
				T.C5="";
				T.C6="";
				T.C7="";
				adList.Add(T);
			}
			Change[0]=false;
			System.Timers.Timer myTimer = new System.Timers.Timer();
			myTimer.Interval = 250;
			myTimer.Start();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when called through Dispose(). In that case the components
			// container and everything registered in it are released. On a finalizer call only the
			// base cleanup runs.
			if( disposing )
			{
				// The container can be null, so it is checked before Dispose is called on it.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both cases, after this form's own components, so the base Form releases its
			// window and child controls last.
			base.Dispose( disposing );
		}
		


	}
}
