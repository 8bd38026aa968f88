/*
 * Maintains freight charges for rail shipments. DoQuery sends a WHERE fragment, built from the
 * checked filters, to the remote method GetConsWeightDB and merges the result into dsMain, which
 * the grid displays. Activating a grid row copies its ticket number and charges into the edit
 * area. SaveConsWeight then sends that row's key and the edited values as a one-row Table1 to
 * UpdateConsWeight and queries again. The print methods each fetch a server DataSet, rename its
 * tables, add a small header table and print a Crystal report. On load, the Key string decides
 * whether editing is hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Core.Weldatia.SaleCommon;
using Infragistics.Win.UltraWinGrid.ExcelExport;




namespace Core.Weldatia.Balance
{
	/// <summary>
	/// 火车发运运费维护窗体。
	/// </summary>
	public partial class FrmConsWeightTrainSQ : Core.Mes.ClientFrameWork.FrmBase
	{
	
		/// <summary>
		/// Shared helper used for the Excel save-file prompt and for switching the grid's filter
		/// row on and off.
		/// </summary>
		private SaleClientCommon SaleCommon=new SaleClientCommon();

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmQyInfo_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmQyInfo_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmQyInfo_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FrmQyInfo_Toolbars_Dock_Area_Right;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox1;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private System.Windows.Forms.TextBox eTrainsNo;
		private System.Windows.Forms.Label label4;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		private System.Data.DataSet dsMain;
		private System.Data.DataTable dtMain;
		private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument1;
		private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker dateTimePicker2;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor2;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn13;
		private System.Data.DataColumn dataColumn14;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.TextBox textBox1;
		private System.Data.DataSet dataSet1;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn15;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataColumn dataColumn17;
		private System.Data.DataColumn dataColumn19;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.Button button1;
		private System.Data.DataColumn dataColumn18;
		private System.Windows.Forms.CheckBox checkBox6;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Data.DataColumn dataColumn21;
		private System.Data.DataColumn dataColumn22;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.DateTimePicker dateTimePicker3;
		private System.Windows.Forms.Label label1;
		private System.Data.DataColumn dataColumn20;
		private System.Data.DataColumn dataColumn23;
		private System.Data.DataColumn dataColumn24;
		private System.Windows.Forms.Label label6;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor3;
		private System.Data.DataColumn dataColumn25;
		private System.Data.DataColumn dataColumn26;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Data.DataColumn dataColumn27;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.CheckBox checkBox8;
        private DataColumn dataColumn28;
        private DataColumn dataColumn29;
        private DataColumn dataColumn30;
        private DataColumn dataColumn31;
        private DataColumn dataColumn32;
		/// <summary>
		//// 设计器变量
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 构造函数
		/// </summary>
		public FrmConsWeightTrainSQ()
		{
			
			
			InitializeComponent();

		}

		/// <summary>
		/// Client query helper used only by GetPrtAllData for its four BalanceManager queries.
		/// </summary>
		private SaleCommon.ClientBaseOperate _cbo=new SaleCommon.ClientBaseOperate();

		/// <summary>
		/// Form mode read from the second '@' segment of Key in the Load handler; "8" hides the
		/// edit area and the edit tool.
		/// </summary>
		private string _FormType = "1";
        
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("工具栏");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("query");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exc");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("prt");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("prtTotal");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRTPRACT");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRTMONT");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("prtAll");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("close");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("query");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("close");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exc");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("prt");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("prtTotal");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("prtAll");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRTPRACT");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PRTMONT");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("dtMain", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcAskPlanId = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ASKPLAN_ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcPLANOOPER = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONSDATE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eBillNo = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BILLNO");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eServiceCharge = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SERVICECHARGE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eTransCharge = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRANSCHARGE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eAcadWeight = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACADWEIGHT");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eRealWeight = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REALWEIGHT");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eVehicleplanNo = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VEHICLEPLANNO");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ePactNo = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PACTNO");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eBuyerCode = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BUYERCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eInceptCorpCode = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INCEPTCORPCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eStationCode = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATIONCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ePLANOOPER = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PLANDATE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eTrainType = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRAINTYPE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eAskplanId = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ASKPLANID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eCharges = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ALLCHARGE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eIsPatch = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISPATCH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn eRoadFee = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROADCHARGE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eInvoiceNo = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INVOICENO");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eAskplanId1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ASKPLAN_ID1");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ueLoadSiteName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LOADPOSITION");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ueSteelCategory = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CATEGORY");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eCoun = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COUN");
			Infragistics.Win.UltraWinGrid.UltraGridColumn eRemark = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REMARK");
			Infragistics.Win.UltraWinGrid.SummarySettings ugsVehicleplanNo = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Count, null, "VEHICLEPLANNO", 7, true, "dtMain", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, null, -1, false);
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.SummarySettings ugsSERVICECHARGE = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "SERVICECHARGE", 3, true, "dtMain", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, null, -1, false);
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.SummarySettings ugsTRANSCHARGE = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TRANSCHARGE", 4, true, "dtMain", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, null, -1, false);
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.SummarySettings ugsACADWEIGHT = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "ACADWEIGHT", 5, true, "dtMain", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, null, -1, false);
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.SummarySettings ugsREALWEIGHT = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "REALWEIGHT", 6, true, "dtMain", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, null, -1, false);
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.SummarySettings ugesCharges = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "ALLCHARGE", 15, true, "dtMain", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, null, -1, false);
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings ugseRoadFee = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "ROADCHARGE", 17, true, "dtMain", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, null, -1, false);
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._FrmQyInfo_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FrmQyInfo_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FrmQyInfo_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FrmQyInfo_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.checkBox8 = new System.Windows.Forms.CheckBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.ultraNumericEditor1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraNumericEditor3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.label6 = new System.Windows.Forms.Label();
			this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.ultraNumericEditor2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.label2 = new System.Windows.Forms.Label();
			this.eTrainsNo = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dsMain = new System.Data.DataSet();
			this.dtMain = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataColumn21 = new System.Data.DataColumn();
			this.dataColumn22 = new System.Data.DataColumn();
			this.dataColumn26 = new System.Data.DataColumn();
			this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataColumn32 = new System.Data.DataColumn();
			this.ultraGridPrintDocument1 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
			this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();
			this.dataSet1 = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn15 = new System.Data.DataColumn();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataColumn20 = new System.Data.DataColumn();
			this.dataColumn23 = new System.Data.DataColumn();
			this.dataColumn24 = new System.Data.DataColumn();
			this.dataColumn25 = new System.Data.DataColumn();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
			this.ultraExpandableGroupBox1.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.LockToolbars = true;
			this.ultraToolbarsManager1.MdiMergeable = false;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.VisualStudio2005;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "工具栏";
			buttonTool13.InstanceProps.IsFirstInGroup = true;
			buttonTool14.InstanceProps.IsFirstInGroup = true;
			buttonTool15.InstanceProps.IsFirstInGroup = true;
			buttonTool16.InstanceProps.IsFirstInGroup = true;
			buttonTool17.InstanceProps.IsFirstInGroup = true;
			buttonTool18.InstanceProps.IsFirstInGroup = true;
			buttonTool19.InstanceProps.IsFirstInGroup = true;
			buttonTool20.InstanceProps.IsFirstInGroup = true;
			buttonTool21.InstanceProps.IsFirstInGroup = true;
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                              buttonTool13,
                                                                                              buttonTool14,
                                                                                              buttonTool15,
                                                                                              buttonTool16,
                                                                                              buttonTool17,
                                                                                              buttonTool18,
                                                                                              buttonTool19,
                                                                                              buttonTool20,
                                                                                              buttonTool21});
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
                                                                                                                 ultraToolbar1});
			buttonTool1.SharedProps.Caption = "修改(&S)";
			buttonTool1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			buttonTool2.SharedProps.Caption = "查询(&Q)";
			buttonTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool2.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
			buttonTool3.SharedProps.Caption = "关闭(&G)";
			buttonTool3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool3.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
			buttonTool4.SharedProps.Caption = "导出Excel(&E)";
			buttonTool4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool4.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
			buttonTool5.SharedProps.Caption = "打印日报表(&P)";
			buttonTool5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool5.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			buttonTool6.SharedProps.Caption = "汇总数据导出Exc";
			buttonTool6.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool6.SharedProps.Visible = false;
			buttonTool7.SharedProps.Caption = "汇总数据打印";
			buttonTool7.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool8.SharedProps.Caption = "打印日报表(合同单位)";
			buttonTool8.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool9.SharedProps.Caption = "打印月报表(合同单位)";
			buttonTool9.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                                           buttonTool1,
                                                                                                           buttonTool2,
                                                                                                           buttonTool3,
                                                                                                           buttonTool4,
                                                                                                           buttonTool5,
                                                                                                           buttonTool6,
                                                                                                           buttonTool7,
                                                                                                           buttonTool8,
                                                                                                           buttonTool9});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// _FrmQyInfo_Toolbars_Dock_Area_Top
			// 
			this._FrmQyInfo_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FrmQyInfo_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._FrmQyInfo_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._FrmQyInfo_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FrmQyInfo_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._FrmQyInfo_Toolbars_Dock_Area_Top.Name = "_FrmQyInfo_Toolbars_Dock_Area_Top";
			this._FrmQyInfo_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1028, 24);
			this._FrmQyInfo_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _FrmQyInfo_Toolbars_Dock_Area_Bottom
			// 
			this._FrmQyInfo_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FrmQyInfo_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._FrmQyInfo_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._FrmQyInfo_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FrmQyInfo_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 437);
			this._FrmQyInfo_Toolbars_Dock_Area_Bottom.Name = "_FrmQyInfo_Toolbars_Dock_Area_Bottom";
			this._FrmQyInfo_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1028, 0);
			this._FrmQyInfo_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _FrmQyInfo_Toolbars_Dock_Area_Left
			// 
			this._FrmQyInfo_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FrmQyInfo_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._FrmQyInfo_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._FrmQyInfo_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FrmQyInfo_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			this._FrmQyInfo_Toolbars_Dock_Area_Left.Name = "_FrmQyInfo_Toolbars_Dock_Area_Left";
			this._FrmQyInfo_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 413);
			this._FrmQyInfo_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _FrmQyInfo_Toolbars_Dock_Area_Right
			// 
			this._FrmQyInfo_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FrmQyInfo_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._FrmQyInfo_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._FrmQyInfo_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FrmQyInfo_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1028, 24);
			this._FrmQyInfo_Toolbars_Dock_Area_Right.Name = "_FrmQyInfo_Toolbars_Dock_Area_Right";
			this._FrmQyInfo_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 413);
			this._FrmQyInfo_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.VisualStudio2005PaneSeparator;
			this.ultraGroupBox1.Controls.Add(this.checkBox8);
			this.ultraGroupBox1.Controls.Add(this.comboBox2);
			this.ultraGroupBox1.Controls.Add(this.checkBox7);
			this.ultraGroupBox1.Controls.Add(this.comboBox1);
			this.ultraGroupBox1.Controls.Add(this.checkBox6);
			this.ultraGroupBox1.Controls.Add(this.textBox2);
			this.ultraGroupBox1.Controls.Add(this.checkBox5);
			this.ultraGroupBox1.Controls.Add(this.dateTimePicker1);
			this.ultraGroupBox1.Controls.Add(this.checkBox4);
			this.ultraGroupBox1.Controls.Add(this.textBox1);
			this.ultraGroupBox1.Controls.Add(this.checkBox3);
			this.ultraGroupBox1.Controls.Add(this.dateTimePicker2);
			this.ultraGroupBox1.Controls.Add(this.label3);
			this.ultraGroupBox1.Controls.Add(this.checkBox2);
			this.ultraGroupBox1.Controls.Add(this.checkBox1);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 24);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(1028, 88);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 50;
			// 
			// checkBox8
			// 
			this.checkBox8.Location = new System.Drawing.Point(568, 48);
			this.checkBox8.Name = "checkBox8";
			this.checkBox8.Size = new System.Drawing.Size(104, 24);
			this.checkBox8.TabIndex = 213;
			this.checkBox8.Text = "板加中心";
			// 
			// comboBox2
			// 
			this.comboBox2.DisplayMember = "NAME_";
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Location = new System.Drawing.Point(472, 16);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(80, 20);
			this.comboBox2.TabIndex = 212;
			this.comboBox2.ValueMember = "ID_";
			// 
			// checkBox7
			// 
			this.checkBox7.Checked = true;
			this.checkBox7.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox7.Location = new System.Drawing.Point(408, 16);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Size = new System.Drawing.Size(48, 24);
			this.checkBox7.TabIndex = 211;
			this.checkBox7.Text = "产线";
			this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] {
														   "内贸",
														   "外贸"});
			this.comboBox1.Location = new System.Drawing.Point(472, 48);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(80, 20);
			this.comboBox1.TabIndex = 26;
			this.comboBox1.SelectedValueChanged += new System.EventHandler(this.comboBox1_SelectedValueChanged);
			// 
			// checkBox6
			// 
			this.checkBox6.Checked = true;
			this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox6.Location = new System.Drawing.Point(408, 48);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.Size = new System.Drawing.Size(72, 24);
			this.checkBox6.TabIndex = 25;
			this.checkBox6.Text = "内/外贸";
			this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
			// 
			// textBox2
			// 
			this.textBox2.Enabled = false;
			this.textBox2.Location = new System.Drawing.Point(280, 50);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(112, 21);
			this.textBox2.TabIndex = 24;
			// 
			// checkBox5
			// 
			this.checkBox5.Location = new System.Drawing.Point(224, 48);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new System.Drawing.Size(64, 24);
			this.checkBox5.TabIndex = 23;
			this.checkBox5.Text = "发货号";
			this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Location = new System.Drawing.Point(88, 16);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(112, 21);
			this.dateTimePicker1.TabIndex = 16;
			// 
			// checkBox4
			// 
			this.checkBox4.Checked = true;
			this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox4.Location = new System.Drawing.Point(16, 14);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(80, 24);
			this.checkBox4.TabIndex = 22;
			this.checkBox4.Text = "计划日期";
			this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
			// 
			// textBox1
			// 
			this.textBox1.Enabled = false;
			this.textBox1.Location = new System.Drawing.Point(280, 16);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(112, 21);
			this.textBox1.TabIndex = 21;
			// 
			// checkBox3
			// 
			this.checkBox3.Location = new System.Drawing.Point(224, 14);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(48, 24);
			this.checkBox3.TabIndex = 20;
			this.checkBox3.Text = "车号";
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			// 
			// dateTimePicker2
			// 
			this.dateTimePicker2.Location = new System.Drawing.Point(88, 50);
			this.dateTimePicker2.Name = "dateTimePicker2";
			this.dateTimePicker2.Size = new System.Drawing.Size(112, 21);
			this.dateTimePicker2.TabIndex = 19;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(64, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(17, 12);
			this.label3.TabIndex = 18;
			this.label3.Text = "到";
			// 
			// checkBox2
			// 
			this.checkBox2.Location = new System.Drawing.Point(624, 16);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(56, 24);
			this.checkBox2.TabIndex = 15;
			this.checkBox2.Text = "过滤";
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(568, 16);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(56, 24);
			this.checkBox1.TabIndex = 14;
			this.checkBox1.Text = "分组";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// ultraExpandableGroupBox1
			// 
			this.ultraExpandableGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.VisualStudio2005PaneSeparator;
			this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(800, 104);
			this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 325);
			this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
			this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(1028, 112);
			this.ultraExpandableGroupBox1.SupportThemes = false;
			this.ultraExpandableGroupBox1.TabIndex = 68;
			this.ultraExpandableGroupBox1.Text = "编辑区域";
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraNumericEditor1);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraNumericEditor3);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label6);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.dateTimePicker3);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label1);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.button2);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.button1);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label5);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraNumericEditor2);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label2);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.eTrainsNo);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label4);
			this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 19);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(1024, 91);
			this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
			// 
			// ultraNumericEditor1
			// 
			this.ultraNumericEditor1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ultraNumericEditor1.Location = new System.Drawing.Point(192, 16);
			this.ultraNumericEditor1.Name = "ultraNumericEditor1";
			this.ultraNumericEditor1.Nullable = true;
			this.ultraNumericEditor1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericEditor1.Size = new System.Drawing.Size(100, 23);
			this.ultraNumericEditor1.TabIndex = 102;
			this.ultraNumericEditor1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
			// 
			// ultraNumericEditor3
			// 
			this.ultraNumericEditor3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ultraNumericEditor3.Location = new System.Drawing.Point(360, 16);
			this.ultraNumericEditor3.Name = "ultraNumericEditor3";
			this.ultraNumericEditor3.Nullable = true;
			this.ultraNumericEditor3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericEditor3.Size = new System.Drawing.Size(112, 23);
			this.ultraNumericEditor3.TabIndex = 103;
			this.ultraNumericEditor3.ValueChanged += new System.EventHandler(this.ultraNumericEditor3_ValueChanged);
			this.ultraNumericEditor3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraNumericEditor3_KeyDown);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label6.Location = new System.Drawing.Point(304, 20);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(49, 14);
			this.label6.TabIndex = 108;
			this.label6.Text = "护路费";
			// 
			// dateTimePicker3
			// 
			this.dateTimePicker3.Location = new System.Drawing.Point(360, 56);
			this.dateTimePicker3.Name = "dateTimePicker3";
			this.dateTimePicker3.Size = new System.Drawing.Size(112, 21);
			this.dateTimePicker3.TabIndex = 107;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(304, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 106;
			this.label1.Text = "补票日期";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(480, 56);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(72, 24);
			this.button2.TabIndex = 106;
			this.button2.Text = "补票";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(672, 16);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(72, 24);
			this.button1.TabIndex = 105;
			this.button1.Text = "修改";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label5.Location = new System.Drawing.Point(488, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(49, 14);
			this.label5.TabIndex = 61;
			this.label5.Text = "服务费";
			// 
			// ultraNumericEditor2
			// 
			this.ultraNumericEditor2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ultraNumericEditor2.Location = new System.Drawing.Point(536, 16);
			this.ultraNumericEditor2.Name = "ultraNumericEditor2";
			this.ultraNumericEditor2.Nullable = true;
			this.ultraNumericEditor2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericEditor2.Size = new System.Drawing.Size(100, 23);
			this.ultraNumericEditor2.TabIndex = 104;
			this.ultraNumericEditor2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(160, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 14);
			this.label2.TabIndex = 59;
			this.label2.Text = "运费";
			// 
			// eTrainsNo
			// 
			this.eTrainsNo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.eTrainsNo.Location = new System.Drawing.Point(40, 16);
			this.eTrainsNo.Name = "eTrainsNo";
			this.eTrainsNo.Size = new System.Drawing.Size(104, 23);
			this.eTrainsNo.TabIndex = 101;
			this.eTrainsNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyDown);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label4.Location = new System.Drawing.Point(8, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 14);
			this.label4.TabIndex = 57;
			this.label4.Text = "票号";
			// 
			// ultraGrid1
			// 
			this.ultraGrid1.DataSource = this.dsMain;
			ugcAskPlanId.Header.Caption = "车号";
			ugcAskPlanId.Header.VisiblePosition = 0;
			ugcAskPlanId.RowLayoutColumnInfo.OriginX = 1;
			ugcAskPlanId.RowLayoutColumnInfo.OriginY = 0;
			ugcAskPlanId.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(82, 0);
			ugcAskPlanId.RowLayoutColumnInfo.SpanX = 1;
			ugcAskPlanId.RowLayoutColumnInfo.SpanY = 1;
			ugcAskPlanId.Width = 100;
			ugcPLANOOPER.Format = "yy/MM/dd";
			ugcPLANOOPER.Header.Caption = "装车日期";
			ugcPLANOOPER.Header.VisiblePosition = 1;
			ugcPLANOOPER.RowLayoutColumnInfo.OriginX = 19;
			ugcPLANOOPER.RowLayoutColumnInfo.OriginY = 0;
			ugcPLANOOPER.RowLayoutColumnInfo.SpanX = 1;
			ugcPLANOOPER.RowLayoutColumnInfo.SpanY = 1;
			ugcPLANOOPER.Width = 70;
			eBillNo.Header.Caption = "票号";
			eBillNo.Header.VisiblePosition = 2;
			eBillNo.RowLayoutColumnInfo.OriginX = 5;
			eBillNo.RowLayoutColumnInfo.OriginY = 0;
			eBillNo.RowLayoutColumnInfo.SpanX = 1;
			eBillNo.RowLayoutColumnInfo.SpanY = 1;
			eBillNo.Width = 80;
			eServiceCharge.Format = "#.##";
			eServiceCharge.Header.Caption = "服务费";
			eServiceCharge.Header.VisiblePosition = 3;
			eServiceCharge.RowLayoutColumnInfo.OriginX = 8;
			eServiceCharge.RowLayoutColumnInfo.OriginY = 0;
			eServiceCharge.RowLayoutColumnInfo.SpanX = 1;
			eServiceCharge.RowLayoutColumnInfo.SpanY = 1;
			eServiceCharge.Width = 70;
			eTransCharge.Format = "#.##";
			eTransCharge.Header.Caption = "运费";
			eTransCharge.Header.VisiblePosition = 4;
			eTransCharge.RowLayoutColumnInfo.OriginX = 6;
			eTransCharge.RowLayoutColumnInfo.OriginY = 0;
			eTransCharge.RowLayoutColumnInfo.SpanX = 1;
			eTransCharge.RowLayoutColumnInfo.SpanY = 1;
			eTransCharge.Width = 70;
			eAcadWeight.Format = "#.###";
			eAcadWeight.Header.Caption = "理计重量";
			eAcadWeight.Header.VisiblePosition = 5;
			eAcadWeight.RowLayoutColumnInfo.OriginX = 13;
			eAcadWeight.RowLayoutColumnInfo.OriginY = 0;
			eAcadWeight.RowLayoutColumnInfo.SpanX = 1;
			eAcadWeight.RowLayoutColumnInfo.SpanY = 1;
			eAcadWeight.Width = 70;
			eRealWeight.Format = "#.###";
			eRealWeight.Header.Caption = "过磅重量";
			eRealWeight.Header.VisiblePosition = 6;
			eRealWeight.RowLayoutColumnInfo.OriginX = 20;
			eRealWeight.RowLayoutColumnInfo.OriginY = 0;
			eRealWeight.RowLayoutColumnInfo.SpanX = 1;
			eRealWeight.RowLayoutColumnInfo.SpanY = 1;
			eRealWeight.Width = 70;
			eVehicleplanNo.Header.Caption = "运号";
			eVehicleplanNo.Header.VisiblePosition = 7;
			eVehicleplanNo.RowLayoutColumnInfo.OriginX = 0;
			eVehicleplanNo.RowLayoutColumnInfo.OriginY = 0;
			eVehicleplanNo.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(87, 0);
			eVehicleplanNo.RowLayoutColumnInfo.SpanX = 1;
			eVehicleplanNo.RowLayoutColumnInfo.SpanY = 1;
			eVehicleplanNo.Width = 100;
			ePactNo.Header.Caption = "合同号";
			ePactNo.Header.VisiblePosition = 8;
			ePactNo.RowLayoutColumnInfo.OriginX = 23;
			ePactNo.RowLayoutColumnInfo.OriginY = 0;
			ePactNo.RowLayoutColumnInfo.SpanX = 1;
			ePactNo.RowLayoutColumnInfo.SpanY = 1;
			eBuyerCode.Header.Caption = "客户名称";
			eBuyerCode.Header.VisiblePosition = 9;
			eBuyerCode.RowLayoutColumnInfo.OriginX = 3;
			eBuyerCode.RowLayoutColumnInfo.OriginY = 0;
			eBuyerCode.RowLayoutColumnInfo.SpanX = 1;
			eBuyerCode.RowLayoutColumnInfo.SpanY = 1;
			eBuyerCode.Width = 120;
			eInceptCorpCode.Header.Caption = "收货单位";
			eInceptCorpCode.Header.VisiblePosition = 10;
			eInceptCorpCode.RowLayoutColumnInfo.OriginX = 4;
			eInceptCorpCode.RowLayoutColumnInfo.OriginY = 0;
			eInceptCorpCode.RowLayoutColumnInfo.SpanX = 1;
			eInceptCorpCode.RowLayoutColumnInfo.SpanY = 1;
			eInceptCorpCode.Width = 200;
			eStationCode.Header.Caption = "到站";
			eStationCode.Header.VisiblePosition = 11;
			eStationCode.RowLayoutColumnInfo.OriginX = 2;
			eStationCode.RowLayoutColumnInfo.OriginY = 0;
			eStationCode.RowLayoutColumnInfo.SpanX = 1;
			eStationCode.RowLayoutColumnInfo.SpanY = 1;
			eStationCode.Width = 100;
			ePLANOOPER.Format = "yy/MM/dd";
			ePLANOOPER.Header.Caption = "计划日期";
			ePLANOOPER.Header.VisiblePosition = 12;
			ePLANOOPER.RowLayoutColumnInfo.OriginX = 18;
			ePLANOOPER.RowLayoutColumnInfo.OriginY = 0;
			ePLANOOPER.RowLayoutColumnInfo.SpanX = 1;
			ePLANOOPER.RowLayoutColumnInfo.SpanY = 1;
			ePLANOOPER.Width = 70;
			eTrainType.Header.Caption = "车型";
			eTrainType.Header.VisiblePosition = 13;
			eTrainType.RowLayoutColumnInfo.OriginX = 26;
			eTrainType.RowLayoutColumnInfo.OriginY = 0;
			eTrainType.RowLayoutColumnInfo.SpanX = 1;
			eTrainType.RowLayoutColumnInfo.SpanY = 1;
			eTrainType.Width = 60;
			eAskplanId.Header.VisiblePosition = 14;
			eAskplanId.Hidden = true;
			eAskplanId.RowLayoutColumnInfo.SpanX = 1;
			eAskplanId.RowLayoutColumnInfo.SpanY = 1;
			eCharges.Header.Caption = "运费合计";
			eCharges.Header.VisiblePosition = 15;
			eCharges.RowLayoutColumnInfo.OriginX = 9;
			eCharges.RowLayoutColumnInfo.OriginY = 0;
			eCharges.RowLayoutColumnInfo.SpanX = 1;
			eCharges.RowLayoutColumnInfo.SpanY = 1;
			eCharges.Width = 60;
			eIsPatch.Header.VisiblePosition = 16;
			eIsPatch.Hidden = true;
			eIsPatch.RowLayoutColumnInfo.SpanX = 1;
			eIsPatch.RowLayoutColumnInfo.SpanY = 1;
			eRoadFee.Header.Caption = "护路费";
			eRoadFee.Header.VisiblePosition = 17;
			eRoadFee.RowLayoutColumnInfo.OriginX = 7;
			eRoadFee.RowLayoutColumnInfo.OriginY = 0;
			eRoadFee.RowLayoutColumnInfo.SpanX = 1;
			eRoadFee.RowLayoutColumnInfo.SpanY = 1;
			eRoadFee.Width = 70;
			eInvoiceNo.Header.Caption = "发票号";
			eInvoiceNo.Header.VisiblePosition = 18;
			eInvoiceNo.RowLayoutColumnInfo.OriginX = 10;
			eInvoiceNo.RowLayoutColumnInfo.OriginY = 0;
			eInvoiceNo.RowLayoutColumnInfo.SpanX = 1;
			eInvoiceNo.RowLayoutColumnInfo.SpanY = 1;
			eAskplanId1.Header.Caption = "发货号码";
			eAskplanId1.Header.VisiblePosition = 19;
			eAskplanId1.RowLayoutColumnInfo.OriginX = 24;
			eAskplanId1.RowLayoutColumnInfo.OriginY = 0;
			eAskplanId1.RowLayoutColumnInfo.SpanX = 2;
			eAskplanId1.RowLayoutColumnInfo.SpanY = 2;
			ueLoadSiteName.Header.Caption = "装车地点";
			ueLoadSiteName.Header.VisiblePosition = 20;
			ueLoadSiteName.RowLayoutColumnInfo.OriginX = 16;
			ueLoadSiteName.RowLayoutColumnInfo.OriginY = 0;
			ueLoadSiteName.RowLayoutColumnInfo.SpanX = 2;
			ueLoadSiteName.RowLayoutColumnInfo.SpanY = 2;
			ueLoadSiteName.Width = 100;
			ueSteelCategory.Header.Caption = "钢种";
			ueSteelCategory.Header.VisiblePosition = 21;
			ueSteelCategory.RowLayoutColumnInfo.OriginX = 11;
			ueSteelCategory.RowLayoutColumnInfo.OriginY = 0;
			ueSteelCategory.RowLayoutColumnInfo.SpanX = 2;
			ueSteelCategory.RowLayoutColumnInfo.SpanY = 2;
			eCoun.Header.Caption = "件数";
			eCoun.Header.VisiblePosition = 22;
			eCoun.RowLayoutColumnInfo.OriginX = 14;
			eCoun.RowLayoutColumnInfo.OriginY = 0;
			eCoun.RowLayoutColumnInfo.SpanX = 2;
			eCoun.RowLayoutColumnInfo.SpanY = 2;
			eCoun.Width = 50;
			eRemark.Header.Caption = "发运备注";
			eRemark.Header.VisiblePosition = 23;
			eRemark.RowLayoutColumnInfo.OriginX = 21;
			eRemark.RowLayoutColumnInfo.OriginY = 0;
			eRemark.RowLayoutColumnInfo.SpanX = 2;
			eRemark.RowLayoutColumnInfo.SpanY = 2;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ugcAskPlanId,
															 ugcPLANOOPER,
															 eBillNo,
															 eServiceCharge,
															 eTransCharge,
															 eAcadWeight,
															 eRealWeight,
															 eVehicleplanNo,
															 ePactNo,
															 eBuyerCode,
															 eInceptCorpCode,
															 eStationCode,
															 ePLANOOPER,
															 eTrainType,
															 eAskplanId,
															 eCharges,
															 eIsPatch,
															 eRoadFee,
															 eInvoiceNo,
															 eAskplanId1,
															 ueLoadSiteName,
															 ueSteelCategory,
															 eCoun,
															 eRemark});
			ugsVehicleplanNo.DisplayFormat = "合计：{0}";
			ugsVehicleplanNo.GroupBySummaryValueAppearance = appearance24;
			ugsSERVICECHARGE.DisplayFormat = "{0:.##}";
			ugsSERVICECHARGE.GroupBySummaryValueAppearance = appearance31;
			ugsTRANSCHARGE.DisplayFormat = "{0:.##}";
			ugsTRANSCHARGE.GroupBySummaryValueAppearance = appearance27;
			ugsACADWEIGHT.DisplayFormat = "{0:.###}";
			ugsACADWEIGHT.GroupBySummaryValueAppearance = appearance30;
			ugsREALWEIGHT.DisplayFormat = "{0:.##}";
			ugsREALWEIGHT.GroupBySummaryValueAppearance = appearance26;
			ugesCharges.DisplayFormat = "{0:.##}";
			ugesCharges.GroupBySummaryValueAppearance = appearance28;
			ugseRoadFee.DisplayFormat = "{0:.##}";
			ugseRoadFee.GroupBySummaryValueAppearance = appearance32;
			ultraGridBand1.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
                                                                                                      ugsVehicleplanNo,
                                                                                                      ugsSERVICECHARGE,
                                                                                                      ugsTRANSCHARGE,
                                                                                                      ugsACADWEIGHT,
                                                                                                      ugsREALWEIGHT,
                                                                                                      ugesCharges,
                                                                                                      ugseRoadFee});
			ultraGridBand1.UseRowLayout = true;
			this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid1.DisplayLayout.GroupByBox.Hidden = true;
			this.ultraGrid1.DisplayLayout.GroupByBox.Prompt = "将要分组的列拖至该区域";
			this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
			appearance25.BackColor = System.Drawing.Color.Lavender;
			this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance25;
			this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			appearance12.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance12;
			this.ultraGrid1.DisplayLayout.Override.GroupByRowDescriptionMask = "[caption]:[value] ([count]条记录)";
			appearance18.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance18.TextHAlign = Infragistics.Win.HAlign.Center;
			this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance18;
			this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.ultraGrid1.DisplayLayout.Override.MinRowHeight = 30;
			appearance36.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ultraGrid1.DisplayLayout.Override.RowSelectorAppearance = appearance36;
			this.ultraGrid1.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendTo3D;
			this.ultraGrid1.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
			this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			appearance37.BackColor = System.Drawing.Color.Lavender;
			appearance37.ForeColor = System.Drawing.Color.Black;
			this.ultraGrid1.DisplayLayout.Override.SelectedRowAppearance = appearance37;
			this.ultraGrid1.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid1.DisplayLayout.Override.SummaryFooterSpacingBefore = 0;
			appearance38.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(220)), ((System.Byte)(255)));
			this.ultraGrid1.DisplayLayout.Override.SummaryValueAppearance = appearance38;
			this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGrid1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ultraGrid1.Location = new System.Drawing.Point(0, 112);
			this.ultraGrid1.Name = "ultraGrid1";
			this.ultraGrid1.Size = new System.Drawing.Size(1028, 213);
			this.ultraGrid1.TabIndex = 69;
			this.ultraGrid1.Tag = "";
			this.ultraGrid1.Text = "ultraGrid1";
			this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
			this.ultraGrid1.AfterRowActivate += new System.EventHandler(this.ultraGrid1_AfterRowActivate);
			// 
			// dsMain
			// 
			this.dsMain.DataSetName = "dsMain";
			this.dsMain.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dsMain.Tables.AddRange(new System.Data.DataTable[] {
                                                                        this.dtMain});
			this.dtMain.Columns.AddRange(new System.Data.DataColumn[] {
                                                                          this.dataColumn1,
                                                                          this.dataColumn2,
                                                                          this.dataColumn3,
                                                                          this.dataColumn4,
                                                                          this.dataColumn5,
                                                                          this.dataColumn6,
                                                                          this.dataColumn7,
                                                                          this.dataColumn8,
                                                                          this.dataColumn9,
                                                                          this.dataColumn10,
                                                                          this.dataColumn11,
                                                                          this.dataColumn12,
                                                                          this.dataColumn13,
                                                                          this.dataColumn14,
                                                                          this.dataColumn18,
                                                                          this.dataColumn21,
                                                                          this.dataColumn22,
                                                                          this.dataColumn26,
                                                                          this.dataColumn27,
                                                                          this.dataColumn28,
                                                                          this.dataColumn29,
                                                                          this.dataColumn30,
                                                                          this.dataColumn31,
                                                                          this.dataColumn32});
			this.dtMain.TableName = "dtMain";
			this.dataColumn1.ColumnName = "ASKPLAN_ID";
			this.dataColumn2.ColumnName = "CONSDATE";
			this.dataColumn3.ColumnName = "BILLNO";
			this.dataColumn4.ColumnName = "SERVICECHARGE";
			this.dataColumn4.DataType = typeof(decimal);
			this.dataColumn5.ColumnName = "TRANSCHARGE";
			this.dataColumn5.DataType = typeof(decimal);
			this.dataColumn6.ColumnName = "ACADWEIGHT";
			this.dataColumn6.DataType = typeof(decimal);
			this.dataColumn7.ColumnName = "REALWEIGHT";
			this.dataColumn7.DataType = typeof(decimal);
			this.dataColumn8.ColumnName = "VEHICLEPLANNO";
			this.dataColumn9.ColumnName = "PACTNO";
			this.dataColumn10.ColumnName = "BUYERCODE";
			this.dataColumn11.ColumnName = "INCEPTCORPCODE";
			this.dataColumn12.ColumnName = "STATIONCODE";
			this.dataColumn13.ColumnName = "PLANDATE";
			this.dataColumn14.ColumnName = "TRAINTYPE";
			this.dataColumn18.ColumnName = "ASKPLANID";
			this.dataColumn21.ColumnName = "ALLCHARGE";
			this.dataColumn21.DataType = typeof(decimal);
			this.dataColumn22.ColumnName = "ISPATCH";
			this.dataColumn26.ColumnName = "ROADCHARGE";
			this.dataColumn26.DataType = typeof(decimal);
			this.dataColumn27.ColumnName = "INVOICENO";
			this.dataColumn28.ColumnName = "ASKPLAN_ID1";
			this.dataColumn29.ColumnName = "LOADPOSITION";
			this.dataColumn30.ColumnName = "CATEGORY";
			this.dataColumn31.ColumnName = "COUN";
			this.dataColumn31.DataType = typeof(decimal);
			this.dataColumn32.ColumnName = "REMARK";
			// 
			// ultraGridPrintDocument1
			// 
			this.ultraGridPrintDocument1.Grid = this.ultraGrid1;
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
                                                                          this.dataTable1});
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
                                                                              this.dataColumn15,
                                                                              this.dataColumn16,
                                                                              this.dataColumn17,
                                                                              this.dataColumn19,
                                                                              this.dataColumn20,
                                                                              this.dataColumn23,
                                                                              this.dataColumn24,
                                                                              this.dataColumn25});
			this.dataTable1.TableName = "Table1";
			this.dataColumn15.ColumnName = "BILLNO";
			this.dataColumn15.MaxLength = 20;
			this.dataColumn16.ColumnName = "SERVICECHARGE";
			this.dataColumn16.DataType = typeof(decimal);
			this.dataColumn17.ColumnName = "TRANSCHARGE";
			this.dataColumn17.DataType = typeof(decimal);
			this.dataColumn19.ColumnName = "ASKPLAN_ID";
			this.dataColumn19.MaxLength = 20;
			this.dataColumn20.ColumnName = "PLANDATE";
			this.dataColumn20.DataType = typeof(System.DateTime);
			this.dataColumn23.ColumnName = "ISPATCH";
			this.dataColumn23.MaxLength = 1;
			this.dataColumn24.ColumnName = "PERSON";
			this.dataColumn24.MaxLength = 50;
			this.dataColumn25.ColumnName = "ROADCHARGE";
			this.dataColumn25.DataType = typeof(decimal);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Excel文件|*.xls";
			// 
			// FrmConsWeightTrainSQ
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1028, 437);
			this.Controls.Add(this.ultraGrid1);
			this.Controls.Add(this.ultraExpandableGroupBox1);
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this._FrmQyInfo_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._FrmQyInfo_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._FrmQyInfo_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._FrmQyInfo_Toolbars_Dock_Area_Bottom);
			this.Name = "FrmConsWeightTrainSQ";
			this.Text = "火车发运运费维护(热轧卷)";
			this.Load += new System.EventHandler(this.FrmConsWeightTrain_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
			this.ultraExpandableGroupBox1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region "全局事件处理"
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Keys are the ButtonTool keys created in InitializeComponent; the "prtTotal" tool is
			// set invisible there, so DoPrtTotal is reached only if that tool is shown again.
			switch(e.Tool.Key)
			{
				case "close":
					this.Close();
					break;
				case "query":
					this.DoQuery();
					break;
				case "edit":
					this.DoEdit();
					break;
				case "exc":
				{
					// The default name is the form caption plus today's date as yyMMdd. It is
					// passed by ref so the helper can replace it, and the grid is exported only
					// when the helper returns true.
					string SaveFileName = "c:\\"+this.Text+System.DateTime.Today.ToString("yyMMdd")+".xls";
					if (SaleCommon.CommonExportExcel(ref SaveFileName) == true)
						ultraGridExcelExporter1.Export(this.ultraGrid1, SaveFileName);
					break;
				}
				case "prt":
					DoPrt();
					break;
				case "prtTotal":
					DoPrtTotal();
					break;
				case "prtAll":
					DoPrtAll();
					break;
				case "PRTPRACT":
					PrintPactno();
					break;
				case "PRTMONT":
					PrintMontPact();
					break;
			}
		}
		#endregion

		#region "打印服务"

		#region "按单打印"
		/// <summary>
		/// Prints the daily report for the chosen trade type. The trade type is required because
		/// GetPrtStrWhere adds the isout condition only while checkBox6 is checked. DsBalance_1 is
		/// filtered by that fragment, and one row holding the plan date and a fixed line label is
		/// added as a second table.
		/// </summary>
		private void DoPrt()
		{
			if (checkBox6.Checked==false)
			{
				MessageBox.Show("请选择是内贸还是外贸！");
			}
			else
			{
				this.Cursor = Cursors.WaitCursor;

				string Messages = "";
				// The result comes back as object and is cast with as; errors are reported through
				// Messages, and an empty Messages means success.
				DataSet ds = Core.Mes.ClientFrameWork.ClientCommon._RemotingHelp.ExecuteMethod("Sale2q_3q_Server",
					"Core.Weldatia.Sale2q_3q_Server.SqSaleOperate", 
					"DsBalance_1", 
					new object[]{this.GetPrtStrWhere()}, 
					ref Messages) as DataSet;

				// On failure the cursor is reset before the message box; on success it is reset
				// after the try block, so it is restored even if printing throws.
				if (Messages != "")
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show(Messages);
				}
				else
				{
					try
					{
						CrystalDecisions.CrystalReports.Engine.ReportDocument crt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
						crt.FileName = "CrySaleBalance_1.rpt";
						ds.DataSetName = "DsBalance_1";
						ds.Tables[0].TableName = "dtMain";


						//新建一个表，用来存放日期
						System.Data.DataTable newTable = new System.Data.DataTable();
						// PLANDATE is typed DateTime, and the "yyyy-MM-dd" string in the row below
						// is converted to a date when the row is added.
						newTable.Columns.Add("PLANDATE",typeof(System.DateTime));
						newTable.Columns.Add("PL");
						newTable.Rows.Add(new  object[]{dateTimePicker1.Value.ToString("yyyy-MM-dd"),"热轧线"});
						

						ds.Tables.Add(newTable);

						ds.AcceptChanges();

						// When the server returns one table, index 1 is the added header table,
						// which is renamed dtAddones.
						if(ds.Tables.Count > 1)
							ds.Tables[1].TableName = "dtAddones";

						crt.SetDataSource(ds);
						crt.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperA4;
						// Prints one collated copy; start and end page 0 print every page.
						crt.PrintToPrinter(1,true,0,0);
						crt.Close();
					}
					catch(Exception Err)
					{
						MessageBox.Show(Err.Message);
					}

					this.Cursor = Cursors.Default;
				}
			}
		}

        /// <summary>
        /// 打印合同
        /// </summary>
        private void PrintPactno()
        {
            if (checkBox6.Checked == false)
            {
                MessageBox.Show("请选择是内贸还是外贸！");
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;

                string Messages = "";
                DataSet ds = Core.Mes.ClientFrameWork.ClientCommon._RemotingHelp.ExecuteMethod("Sale2q_3q_Server",
                    "Core.Weldatia.Sale2q_3q_Server.SqSaleOperate",
                    "DsBalance_0001",
                    new object[] { this.GetPrtStrWhere() },
                    ref Messages) as DataSet;

                if (Messages != "")
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(Messages);
                }
                else
                {
                    try
                    {
                        CrystalDecisions.CrystalReports.Engine.ReportDocument crt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        crt.FileName = "CrySaleBalance_1.rpt";

                        ds.DataSetName = "DsBalance_1";


                        ds.Tables[0].TableName = "dtMain";

                        //新建一个表，用来存放日期
                        System.Data.DataTable newTable = new System.Data.DataTable();
                        newTable.Columns.Add("PLANDATE", typeof(System.DateTime));
                        newTable.Columns.Add("PL");
                        string str = comboBox2.Text.Trim();
                        // checkBox6 is already known to be checked here, so only the index
                        // matters. For example, with 外贸 (index 1) selected, a label "X" becomes
                        // "X(进出口部)".
                        if (checkBox6.Checked && comboBox1.SelectedIndex == 1)
                        {
                            str += "(进出口部)";
                        }
                        newTable.Rows.Add(new object[] { dateTimePicker1.Value.ToString("yyyy-MM-dd"), str });


                        ds.Tables.Add(newTable);

                        ds.AcceptChanges();

                        if (ds.Tables.Count > 1)
                            ds.Tables[1].TableName = "dtAddones";

                        crt.SetDataSource(ds);
                        crt.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperA4;
                        crt.PrintToPrinter(1, true, 0, 0);
                        crt.Close();
                    }
                    catch (Exception Err)
                    {
                        MessageBox.Show(Err.Message);
                    }

                    this.Cursor = Cursors.Default;
                }
            }
        }
        #endregion

		#region "打印月统计"
		/// <summary>
		/// Monthly summary print. It applies no trade-type check, fills TransitHC_1.rpt from
		/// DsBalance_Sum, and renames the tables to "date" and "DATAPlan".
		/// </summary>
		private void PrintMontPact()
		{
			string Messages = "";
			this.Cursor = Cursors.WaitCursor;
			DataSet ds = Core.Mes.ClientFrameWork.ClientCommon._RemotingHelp.ExecuteMethod("Sale2q_3q_Server",
				"Core.Weldatia.Sale2q_3q_Server.SqSaleOperate", 
				"DsBalance_Sum", 
				new object[]{this.GetPrtStrWhere()}, 
				ref Messages) as DataSet;

			if (Messages != "")
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show(Messages);
			}
			else
			{
				try
				{
					CrystalDecisions.CrystalReports.Engine.ReportDocument crt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					crt.FileName = "TransitHC_1.rpt";
					ds.DataSetName = "TRANSCHARGE";
					ds.Tables[0].TableName = "date";


					//新建一个表，用来存放日期
					System.Data.DataTable newTable = new System.Data.DataTable();
					// Unlike the daily reports, PLANDATE here is a string column, so the formatted
					// date is stored as text.
					newTable.Columns.Add("PLANDATE",typeof(string));
					newTable.Rows.Add(new  object[]{dateTimePicker1.Value.ToString("yyyy-MM-dd")});
					

					ds.Tables.Add(newTable);
					if(ds.Tables.Count > 1)
						ds.Tables[1].TableName = "DATAPlan";

					crt.SetDataSource(ds);
					crt.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperA4;
					crt.PrintToPrinter(1,true,0,0);
					crt.Close();
				}
				catch(Exception Err)
				{
					MessageBox.Show(Err.Message);
				}

				this.Cursor = Cursors.Default;
			}
		}
		#endregion

		#region "1.1:按时间打印预览"
		/// <summary>
		/// 汇总数据，打印（DoPrtAll）与导出（DoPrtTotal）共用；null when there is nothing to print.
		/// </summary>
		private DataSet GetPrtAllData()
		{
			// WhereStr stays empty, so every query here is limited only by the
			// dateTimePicker1..dateTimePicker2 range as yyyyMMdd. Null is returned when the server
			// reports an error or returns no table or no rows.
			string WhereStr = "";

			string Messages = "";

			DataSet ds = Core.Mes.ClientFrameWork.ClientCommon._RemotingHelp.ExecuteMethod("Sale2q_3q_Server",
				"Core.Weldatia.Sale2q_3q_Server.SqSaleOperate", 
				"DsBalance_3", 
				new object[]{
								dateTimePicker1.Value.ToString("yyyyMMdd"),
								dateTimePicker2.Value.ToString("yyyyMMdd"),
								WhereStr
							}, 
				ref Messages) as DataSet;

			if (Messages != "")
			{
				MessageBox.Show(Messages);
				return null;
			}

			if(ds.Tables.Count == 0)
				return null;

			if(ds.Tables[0].Rows.Count == 0)
				return null;

			StructBaseOperateResult sr = new StructBaseOperateResult();
			sr.vDataSet = ds;

			// The wait cursor is set only after the early returns; DoPrtAll and DoPrtTotal reset
			// it after they finish.
			this.Cursor = Cursors.WaitCursor;

			StructBaseOperateResult sr_zb = _cbo.Query_Result("Core.Weldatia.SaleServer.BalanceManager", "DsBalance_31", 
				new object[]{
								dateTimePicker1.Value.ToString("yyyyMMdd"),
								dateTimePicker2.Value.ToString("yyyyMMdd"),
								WhereStr});

			StructBaseOperateResult sr_cx = _cbo.Query_Result("Core.Weldatia.SaleServer.BalanceManager", "DsBalance_32", 
				new object[]{
								dateTimePicker1.Value.ToString("yyyyMMdd"),
								dateTimePicker2.Value.ToString("yyyyMMdd"),
								WhereStr });

			StructBaseOperateResult sr_tq = _cbo.Query_Result("Core.Weldatia.SaleServer.BalanceManager", "DsBalance_33", 
				new object[]{
								dateTimePicker1.Value.ToString("yyyyMMdd"),
								dateTimePicker2.Value.ToString("yyyyMMdd"),
								WhereStr });

			StructBaseOperateResult sr_wh = _cbo.Query_Result("Core.Weldatia.SaleServer.BalanceManager", "DsBalance_34", 
				new object[]{
								dateTimePicker1.Value.ToString("yyyyMMdd"),
								dateTimePicker2.Value.ToString("yyyyMMdd"),
								WhereStr });

			sr.vDataSet.DataSetName = "DsBalance_3";
			sr.vDataSet.Tables[0].TableName = "dtMain";

			//新建一个表，用来存放日期
			System.Data.DataTable newTable = new System.Data.DataTable();
			newTable.Columns.Add("BEGINDATE",typeof(System.DateTime));
			newTable.Columns.Add("ENDDATE",typeof(System.DateTime));
			// BEGINDATE receives the DateTime itself, while ENDDATE receives DateTime.ToString(),
			// which is parsed back into a date when the row is added.
			newTable.Rows.Add(new  object[]{dateTimePicker1.Value, dateTimePicker2.Value.ToString()});
			sr.vDataSet.Tables.Add(newTable);

			// The result tables are renamed to distinct names before being added. A DataSet
			// refuses two tables with the same name.
			sr_zb.vDataSet.Tables[0].TableName = "dtAddzb";
			sr_cx.vDataSet.Tables[0].TableName = "dtAddCX1";
			sr_tq.vDataSet.Tables[0].TableName = "dtAddCX2";
			sr_wh.vDataSet.Tables[0].TableName = "dtAddBC1";

			// Copy() is needed because a DataTable can belong to only one DataSet, and each source
			// table still belongs to its own result set.
			sr.vDataSet.Tables.Add(sr_zb.vDataSet.Tables[0].Copy());
			sr.vDataSet.Tables.Add(sr_cx.vDataSet.Tables[0].Copy());
			sr.vDataSet.Tables.Add(sr_tq.vDataSet.Tables[0].Copy());
			sr.vDataSet.Tables.Add(sr_wh.vDataSet.Tables[0].Copy());

			sr.vDataSet.AcceptChanges();

			// With one server table, the final order is dtMain, dtAddones (the date range),
			// dtAddzb, dtAddCX1, dtAddCX2 and dtAddBC1. These lines set the names again by
			// position.
			if(sr.vDataSet.Tables.Count > 1)
				sr.vDataSet.Tables[1].TableName = "dtAddones";
			sr.vDataSet.Tables[2].TableName = "dtAddzb";
			sr.vDataSet.Tables[3].TableName = "dtAddCX1";
			sr.vDataSet.Tables[4].TableName = "dtAddCX2";
			sr.vDataSet.Tables[5].TableName = "dtAddBC1";
			return sr.vDataSet;
		}

		/// <summary>
		/// Prints the summary data on CrySaleBalance_4-1.rpt. When GetPrtAllData returns null,
		/// nothing is printed and no message is shown.
		/// </summary>
		private	void DoPrtAll()
		{
			try
			{
				DataSet ds = GetPrtAllData();
				if (ds != null)
				{
					CrystalDecisions.CrystalReports.Engine.ReportDocument crt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

					crt.FileName = "CrySaleBalance_4-1.rpt";

					crt.SetDataSource(ds);
					crt.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperA4;
					crt.PrintToPrinter(1,true,0,0);
					crt.Close();
				}
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message);
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// 汇总数据导出Exc：与汇总数据打印相同的数据，每张表一页。
		/// </summary>
		private void DoPrtTotal()
		{
			string SaveFileName = "c:\\"+this.Text+System.DateTime.Today.ToString("yyMMdd")+".xls";
			try
			{
				DataSet ds = GetPrtAllData();
				// && short-circuits, so the save prompt appears only after data was found.
				if (ds != null && SaleCommon.CommonExportExcel(ref SaveFileName))
					DataSetXls.Write(ds, SaveFileName);
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message);
			}

			this.Cursor = Cursors.Default;
		}
		#endregion

		#endregion

		/// <summary>
		/// Builds a fragment where each condition starts with " and", for example " and b.plandate
		/// = to_date('yyyyMMdd', 'yyyyMMdd' ) and a.isout = '1' ". Only dateTimePicker1 is used,
		/// and the result is empty when both checkboxes are clear.
		/// </summary>
		private string GetPrtStrWhere()
		{
			string MM_WhereStr = "";
			if(checkBox4.Checked==true)
			{
				MM_WhereStr = string.Format(" and b.plandate = to_date('{0}', 'yyyyMMdd' )", dateTimePicker1.Value.ToString("yyyyMMdd"));
			}

			if(checkBox6.Checked==true)
			{
				// isout is the combo index: 0 for 内贸 and 1 for 外贸.
				MM_WhereStr += string.Format(" and a.isout = '{0}' ", comboBox1.SelectedIndex.ToString()  );				
			}
			return MM_WhereStr; 

		}

		#region "其他服务"
		/// <summary>
		/// Reloads the grid. The old rows are cleared, and the new rows are merged into the bound
		/// table and marked unchanged, so the grid shows only the latest query.
		/// </summary>
		private void DoQuery()
		{
			string Messages = "";
			DataSet ds = Core.Mes.ClientFrameWork.ClientCommon._RemotingHelp.ExecuteMethod("Sale2q_3q_Server",
				"Core.Weldatia.Sale2q_3q_Server.SqSaleOperate", 
				"GetConsWeightDB", 
				new object[]{this.GetSqlWhere()}, 
				ref Messages) as DataSet;

			if (Messages != "")
			{
				MessageBox.Show(Messages);
			}
			else
			{
				this.dsMain.Clear();
				// Merge matches tables by name. Without this rename the rows would go into a new
				// table that the grid does not show.
				ds.Tables[0].TableName = this.dsMain.Tables[0].TableName;
				this.dsMain.Merge(ds.Tables[0]);
				this.dsMain.AcceptChanges();
			}
		}

		private string GetSqlWhere()
		{
			string StrWhere = "";
			
			if(checkBox4.Checked==true)
			{
				// The dates are compared as yyyyMMdd strings with BETWEEN, so both ends are
				// inclusive.
				StrWhere += string.Format(" and b.dliv_dir_date between  '{0}'  and '{1}'", dateTimePicker1.Value.ToString("yyyyMMdd"), dateTimePicker2.Value.ToString("yyyyMMdd"));
			}

			if (checkBox3.Checked == true && textBox1.Text.Trim().Length > 0)
			{
				// Single quotes are doubled so that typed text stays inside the SQL literal, for
				// example O'B becomes 'O''B'.
				StrWhere += string.Format(" and C.TRAINWAGON = '{0}' ", textBox1.Text.Trim().Replace("'", "''"));
			}

			if (checkBox5.Checked == true && textBox2.Text.Trim().Length > 0)
			{
				StrWhere += string.Format("and b.Dliv_Dirno = '{0}'", textBox2.Text.Trim().Replace("'", "''"));
			}

			if(checkBox6.Checked==true)
			{
				StrWhere += string.Format(" and b.isout = '{0}' ", comboBox1.SelectedIndex.ToString()  );				
			}

			return StrWhere;
		}
		#endregion
	
		/// <summary>
		/// Returns the production-line id from comboBox2 when checkBox7 is checked, and an empty
		/// string otherwise.
		/// </summary>
		private string GetSqlWhere1()
		{
			string WhereStr = "";
			if(checkBox7.Checked)
				WhereStr = this.comboBox2.SelectedValue.ToString();
			return WhereStr;
		}

		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			textBox1.Enabled=checkBox3.Checked;	
		}

		private void FrmConsWeightTrain_Load(object sender, System.EventArgs e)
		{
			string [] inistr;
			// Key is split on '@'. If the last segment is 36 characters long, a form type is read
			// only when there are fewer than 4 segments; otherwise only when there are fewer than
			// 3. For example, "A@8" and "A@8@" followed by 36 characters both give "8", while
			// "A@8@x" gives none.
			if(Key.Split('@').Length > 1)
			{
				inistr=Key.Split('@');
				bool hasFormType = false;
				if(inistr[inistr.Length-1].Length==36)
				{
					if(inistr.Length < 4)
						hasFormType = true;
				}
				else
				{
					if(inistr.Length < 3)
						hasFormType = true;
				}
				if(hasFormType == true)
				{
					_FormType=Key.Split('@')[1];	
					switch ( _FormType )
					{
						case "8":
							this.ultraExpandableGroupBox1.Visible = false;
							this.ultraToolbarsManager1.Tools["edit"].SharedProps.Visible = false;
							break;
						case  "1":
							break;
					}		
				}
			}
			comboBox2.Enabled = false;
			comboBox1.SelectedIndex = 0;

			// The value lists map the stored loading-point and steel-category values to display
			// text in those grid columns.
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["loadposition"].ValueList = PublicStaticVariable.Static_Loadpoint(true).ValueListDB;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["category"].ValueList = PublicStaticVariable.Static_SteelCategory(true).ValueListDB;

			// The form loads with an initial query based on the default filters: plan date and
			// trade type checked, 内贸 selected.
			DoQuery();

		}

		/// <summary>
		/// Returns 0 for anything Convert.ToDecimal rejects, such as DBNull or non-numeric text.
		/// </summary>
		private decimal GetNoNullDecimal(object obj)
		{
			try
			{
				return Convert.ToDecimal(obj);
			}
			catch
			{
				return 0;
			}
		}



		/// <summary>
		/// Unchecking hides the group-by box and clears SortedColumns, which also removes any
		/// grouping the user added.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBox1.Checked==true)
				this.ultraGrid1.DisplayLayout.GroupByBox.Hidden = false;
			else
			{
				this.ultraGrid1.DisplayLayout.GroupByBox.Hidden = true;
				this.ultraGrid1.DisplayLayout.Bands[0].SortedColumns.Clear();
			}

		}

		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SaleCommon.SetFilterUIType(this.ultraGrid1,this.checkBox2.Checked);
		}

		/// <summary>
		/// The date pickers follow checkBox4, because GetSqlWhere uses them only while it is
		/// checked.
		/// </summary>
		private void checkBox4_CheckedChanged(object sender, System.EventArgs e)
		{
			this.dateTimePicker1.Enabled = this.checkBox4.Checked;
			this.dateTimePicker2.Enabled = this.checkBox4.Checked;
		}


		private void checkBox5_CheckedChanged(object sender, System.EventArgs e)
		{
			this.textBox2.Enabled=checkBox5.Checked;					
		}

		/// <summary>
		/// Copies the active row's ticket number and charges into the edit area that SaveConsWeight
		/// reads. Group-by rows are skipped because they have no data cells.
		/// </summary>
		private void ultraGrid1_AfterRowActivate(object sender, System.EventArgs e)
		{
			Infragistics.Win.UltraWinGrid.UltraGridRow ugr = this.ultraGrid1.ActiveRow;
			if(ugr.IsGroupByRow)
				return;

			eTrainsNo.Text = GetNoNullStr(ugr.Cells["BILLNO"].Value);

			this.ultraNumericEditor1.Value = ugr.Cells["TRANSCHARGE"].Value;
			this.ultraNumericEditor2.Value = ugr.Cells["SERVICECHARGE"].Value;
			this.ultraNumericEditor3.Value = ugr.Cells["ROADCHARGE"].Value;
			// Focus starts on the ticket box so that Enter moves through the editors in TabIndex
			// order, 101 to 105: ticket, freight, road fee, service fee, then the 修改 button.
			eTrainsNo.Focus();

		}

		/// <summary>
		/// null and DBNull both become "".
		/// </summary>
		private string GetNoNullStr(object obj)
		{
			if(obj == null || obj == System.DBNull.Value)
				return "";
			else
				return obj.ToString();
		}


		/// <summary>
		/// Enter is turned into Tab, so the user moves to the next control in tab order.
		/// </summary>
		private void Controls_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			DoEdit();

		}

		/// <summary>
		/// 修改：保存当前行的票号、运费、服务费和护路费，再重新查询。
		/// </summary>
		private void DoEdit()
		{
			// isPatch is "0", and a null date keeps the row's own PLANDATE.
			SaveConsWeight("0", null);
		}

		/// <summary>
		/// 补票：当前行按补票日期保存。
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			// isPatch is "1", and the date comes from dateTimePicker3 with the time part removed.
			SaveConsWeight("1", dateTimePicker3.Value.Date);
		}

		/// <summary>
		/// 当前行和编辑区写入 Table1 后保存到服务器；planDate 为 null 时取该行的计划日期。
		/// </summary>
		private void SaveConsWeight(string isPatch, object planDate)
		{
			// Without an active data row nothing is sent. Table1 is cleared so that exactly one
			// row reaches UpdateConsWeight.
			Infragistics.Win.UltraWinGrid.UltraGridRow ugr = this.ultraGrid1.ActiveRow;
			if (ugr == null || ugr.IsGroupByRow)
				return;
			this.dataTable1.Clear();
			// Values go in by position to match dataTable1's column order: BILLNO, SERVICECHARGE
			// (editor2), TRANSCHARGE (editor1), ASKPLAN_ID (from the ASKPLANID cell), PLANDATE,
			// ISPATCH, PERSON (the Windows user name) and ROADCHARGE (editor3). BILLNO and
			// ASKPLAN_ID have MaxLength 20, and ISPATCH has MaxLength 1.
			this.dataTable1.Rows.Add(new object[]{eTrainsNo.Text.Trim(), ultraNumericEditor2.Value, ultraNumericEditor1.Value,
				ugr.Cells["ASKPLANID"].Value, planDate ?? ugr.Cells["PLANDATE"].Value, isPatch, System.Environment.UserName, ultraNumericEditor3.Value});

			string Messages = "";
			Core.Mes.ClientFrameWork.ClientCommon._RemotingHelp.ExecuteMethod("Sale2q_3q_Server",
				"Core.Weldatia.Sale2q_3q_Server.SqSaleOperate", 
				"UpdateConsWeight", 
				new object[]{this.dataSet1}, 
				ref Messages);

			// After a successful save the grid is queried again, so it shows the saved values.
			if (Messages != "")
				MessageBox.Show(Messages);
			else
				DoQuery();
		}



		private void checkBox6_CheckedChanged(object sender, System.EventArgs e)
		{
			this.comboBox1.Enabled = checkBox6.Checked;
		}

		/// <summary>
		/// Each change of trade type runs the query again immediately.
		/// </summary>
		private void comboBox1_SelectedValueChanged(object sender, System.EventArgs e)
		{
			DoQuery();
		}

		/// <summary>
		/// On Enter, the road fee fills in the service fee: 24 gives 300, 24.4 gives 305 and 28
		/// gives 350. Any other value leaves the service fee as it is. Focus then moves on, because
		/// this editor is not wired to Controls_KeyDown.
		/// </summary>
		private void ultraNumericEditor3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				
				if ( GetNoNullDouble(this.ultraNumericEditor3.Value) == 24)
				{
					this.ultraNumericEditor2.Value =300;
				}
					
				else if ( GetNoNullDouble(this.ultraNumericEditor3.Value) == 24.4)
				{
					this.ultraNumericEditor2.Value =305;
				}
				else if ( GetNoNullDouble(this.ultraNumericEditor3.Value) == 28)
				{
					this.ultraNumericEditor2.Value =350;
				}
				System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}

		/// <summary>
		/// An empty or non-numeric road fee becomes 0, which matches none of the cases above.
		/// </summary>
		private double GetNoNullDouble(object obj)
		{
			try
			{
				return Convert.ToDouble(obj);
			}
			catch
			{
				return 0;
			}
		}

		private void ultraNumericEditor3_ValueChanged(object sender, System.EventArgs e)
		{
		
		}

		private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
		
		}

		/// <summary>
		/// Toggling checkBox7 changes nothing here; GetSqlWhere1 reads its Checked state directly.
		/// </summary>
		private void checkBox7_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}


	}
}
