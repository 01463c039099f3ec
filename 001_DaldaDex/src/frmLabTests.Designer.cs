using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmLabTests : Form
    {
        private void InitializeComponent()
        {
            tabLTComStrCC             = new TabPage();
            splitContainer4           = new SplitContainer();
            ComStrCCCalender          = new MonthCalendar();
            panel16                   = new Panel();
            btnComStrCCSave           = new Button();
            txtComStrCCTestingDate    = new TextBox();
            btnComStrCCNext           = new Button();
            btnComStrCCExit           = new Button();
            btnComStrCCDelete         = new Button();
            btnComStrCCPrint          = new Button();
            btnComStrCCPre            = new Button();
            label62                   = new Label();
            btnComStrCC1SaveDetails   = new Button();
            btnComStrCCDeleteDetails  = new Button();
            btnComStrCCUpdate         = new Button();
            SPSHComStrCC              = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            SPSHComStrCCDetails       = new DevExpress.XtraSpreadsheet.SpreadsheetControl();

            tabLTFDT                  = new TabPage();
            splitContainer3           = new SplitContainer();
            FDT1Calender              = new MonthCalendar();
            panel13                   = new Panel();
            btnFDTDeleteDetails       = new Button();
            txtFDTTestingDate         = new TextBox();
            btnFDTSave                = new Button();
            btnFDT1Exit               = new Button();
            btnFDTNext                = new Button();
            btnFDT1Print              = new Button();
            btnFDTDelete              = new Button();
            label63                   = new Label();
            btnFDTPre                 = new Button();
            btnFDTSaveDetails         = new Button();
            btnFDTUpdate              = new Button();
            SPSHFDT                   = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            SPSHFDTDetails            = new DevExpress.XtraSpreadsheet.SpreadsheetControl();

            tabLTFlexBeam             = new TabPage();
            splitContainer2           = new SplitContainer();
            FlexBeamCalender          = new MonthCalendar();
            panel14                   = new Panel();
            btnFlexBeamUpdate         = new Button();
            btnFlexBeam1Pre           = new Button();
            btnFlexBeamExit           = new Button();
            btnFlexBeamSaveDetails    = new Button();
            label61                   = new Label();
            txtFlexBeamDate           = new TextBox();
            btnFlexBeamPrint          = new Button();
            btnFlexBeamDelete         = new Button();
            btnFlexBeamSave           = new Button();
            btnFlexBeamDeleteDetails  = new Button();
            btnFlexBeam1Next          = new Button();
            SPSHFlexBeam              = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            SPSHFlexBeamDetails       = new DevExpress.XtraSpreadsheet.SpreadsheetControl();

            tabLTCube                 = new TabPage();
            splitContainer1           = new SplitContainer();
            CubeTestCalender          = new MonthCalendar();
            panel15                   = new Panel();
            btnCubtestDeleteDetail    = new Button();
            btnCubtestExit            = new Button();
            btnCubeTestNext           = new Button();
            btnCubtestPrint           = new Button();
            txtCubeTestDate           = new TextBox();
            label60                   = new Label();
            btnCubtestDelete          = new Button();
            btnCubtestSave            = new Button();
            btnCubtestUpDate          = new Button();
            btnCubeTestPre            = new Button();
            btnCubtestSaveDetails     = new Button();
            SPSHCubeTest              = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            SPSHCubeTestDetails       = new DevExpress.XtraSpreadsheet.SpreadsheetControl();

            TC                        = new TabControl();

            tabLTSieveAnalysis        = new TabPage();
            splitContainer5           = new SplitContainer();
            CalSieveAnalysis          = new MonthCalendar();
            SPSHSieveAnalysis         = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            panel2                    = new Panel();
            btnSieveAnalysisDelete    = new Button();
            btnSieveAnalysisSave      = new Button();
            rdbAgg10mm                = new RadioButton();
            btnSieveAnalysisNext      = new Button();
            rdbAgg20mm                = new RadioButton();
            btnSieveAnalysisPre       = new Button();
            txtSieveAnalysisDateofTesting = new TextBox();
            btnSieveAnalysisSaveDetails = new Button();
            label64                      = new Label();
            btnSieveAnalysisUpdate       = new Button();
            btnSieveAnalysisExit         = new Button();
            btnSieveAnalysisDeleteDetails = new Button();
            btnSieveAnalysisPrint        = new Button();
            SPSHSieveAnalysisDetails     = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            splitContainerControl1       = new DevExpress.XtraEditors.SplitContainerControl();

            tabLTFIEI                 = new TabPage();
            splitContainer6           = new SplitContainer();
            ComEIFICalender           = new MonthCalendar();
            panel3                    = new Panel();
            btnCombinedFIEIDelete     = new Button();
            txtCombinedFIEITestingDate= new TextBox();
            btnCombinedFIEISave       = new Button();
            label65                   = new Label();
            btnCombinedFIEINext       = new Button();
            btnCombinedFIEIExit       = new Button();
            btnCombinedFIEIPre        = new Button();
            btnCombinedFIEIPrint      = new Button();
            btnCombinedFIEISaveDetails= new Button();
            btnCombinedFIEIDeleteDetails = new Button();
            btnCombinedFIEIUpdate     = new Button();
            SPSHCombinedFIEI          = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            SPSHCombinedFIEIDetails   = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            splitContainerControl2    = new DevExpress.XtraEditors.SplitContainerControl();

            tabLTAIV                  = new TabPage();
            splitContainer7           = new SplitContainer();
            AVICalender               = new MonthCalendar();
            SPSHAVI                   = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            panel4                    = new Panel();
            btnAVISaveDetails         = new Button();
            btnAVISave                = new Button();
            txtAVITestingDate         = new TextBox();
            btnAVINext                = new Button();
            label66                   = new Label();
            btnAVIDelete              = new Button();
            btnAVIExit                = new Button();
            btnAVIPre                 = new Button();
            btnAVIPrint               = new Button();
            btnAVIUpdate              = new Button();
            btnAVIDeleteDetails       = new Button();
            SPSHAVIDetails            = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            splitContainerControl3    = new DevExpress.XtraEditors.SplitContainerControl();

            tabLTAggBasketMethod      = new TabPage();
            splitContainer8           = new SplitContainer();
            panel17                   = new Panel();
            btnAggBasketMethoadDelete = new Button();
            txtAggBasketMethoadTestingDate = new TextBox();
            btnAggBasketMethoadSave   = new Button();
            label1                    = new Label();
            btnAggBasketMethoadNext   = new Button();
            btnAggBasketMethoadExit   = new Button();
            btnAggBasketMethoadPre    = new Button();
            btnAggBasketMethoadPrint  = new Button();
            btnAggBasketMethoadSaveDetails = new Button();
            btnAggBasketMethoadDeleteDetails = new Button();
            btnAggBasketMethoadUpdate = new Button();
            AggBasketCalender         = new MonthCalendar();
            SPSHAggBasketMethod       = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            SPSHAggBasketMethodDetails= new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            splitContainerControl4    = new DevExpress.XtraEditors.SplitContainerControl();

            tabLTAggByPyconometer     = new TabPage();
            splitContainer9           = new SplitContainer();
            panel6                    = new Panel();
            txtAggByPicoTestingDate   = new TextBox();
            label2                    = new Label();
            btnAggByPicometerNext     = new Button();
            btnAggByPicometerPre      = new Button();
            btnAggByPicometerPrint    = new Button();
            btnAggByPicometerSaveDetails = new Button();
            btnAggByPicometerDeleteDetails = new Button();
            btnAggByPicometerSave     = new Button();
            btnAggByPicometerUpdate   = new Button();
            btnAggByPicometerDelete   = new Button();
            btnAggByPicometerExit     = new Button();
            AggbyPicoCalender         = new MonthCalendar();
            SPSHAggByPicometer        = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            SPSHAggByPicometerDetails = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            splitContainerControl5    = new DevExpress.XtraEditors.SplitContainerControl();

            tabLTFSI                  = new TabPage();
            splitContainer10          = new SplitContainer();
            FSICalender               = new MonthCalendar();
            panel5                    = new Panel();
            btnFSIFinalTestSaveDetails= new Button();
            txtFSITestingDate         = new TextBox();
            btnFSIFinalTestSave       = new Button();
            label69                   = new Label();
            btnFSIFinalTestNext       = new Button();
            btnFSIFinalTestExit       = new Button();
            btnFSIFinalTestDelete     = new Button();
            btnFSIFinalTestPrint      = new Button();
            btnFSIFinalTestPre        = new Button();
            btnFSIFinalTestDeleteDetails = new Button();
            btnFSIFinalTestUpdate     = new Button();
            SPSHFSIFinalTest          = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            SPSHFSIFinalTestDetails   = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            splitContainerControl6    = new DevExpress.XtraEditors.SplitContainerControl();

            tabLTGSAFinal             = new TabPage();
            splitContainer11          = new SplitContainer();
            GSACalender               = new MonthCalendar();
            panel7                    = new Panel();
            btnGSAFinalPre            = new Button();
            txtGSAFinalTestingDate    = new TextBox();
            btnGSAFinalSave           = new Button();
            label70                   = new Label();
            btnGSAFinalNext           = new Button();
            btnGSAFinalExit           = new Button();
            btnGSAFinalDelete         = new Button();
            btnGSAFinalPrint          = new Button();
            btnGSAFinalSaveDetails    = new Button();
            btnGSAFinalDeleteDetails  = new Button();
            btnGSAFinalUpdate         = new Button();
            SPSHGSAFinal              = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            SPSHGSAFinalDetails       = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            splitContainerControl8    = new DevExpress.XtraEditors.SplitContainerControl();

            tabLTLLCFinal             = new TabPage();
            splitContainer12          = new SplitContainer();
            LLCCalender               = new MonthCalendar();
            SPSHLLCFinal              = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            panel8                    = new Panel();
            btnLLCFinalNext           = new Button();
            txtLLCFinalTestingDate    = new TextBox();
            btnLLCFinalSave           = new Button();
            label71                   = new Label();
            btnLLCFinalDelete         = new Button();
            btnLLCFinalExit           = new Button();
            btnLLCFinalPre            = new Button();
            btnLLCFinalPrint          = new Button();
            btnLLCFinalSaveDetails    = new Button();
            btnLLCFinalDeleteDetails  = new Button();
            btnLLCFinalUpdate         = new Button();
            SPSHLLCFinalDetails       = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            splitContainerControl7    = new DevExpress.XtraEditors.SplitContainerControl();

            tabLTMDDFinal             = new TabPage();
            splitContainer13          = new SplitContainer();
            MDDCalender               = new MonthCalendar();
            SPSHMDDFinal              = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            panel9                    = new Panel();
            txtMDDFinalTestingDate    = new TextBox();
            btnMDDFinalSave           = new Button();
            label72                   = new Label();
            btnMDDFinalNext           = new Button();
            btnMDDFinalExit           = new Button();
            btnMDDFinalDelete         = new Button();
            btnMDDFinalPrint          = new Button();
            btnMDDFinalPre            = new Button();
            btnMDDFinalDeleteDetails  = new Button();
            btnMDDFinalSaveDetails    = new Button();
            btnMDDFinalUpdate         = new Button();
            SPSHMDDFinalDetails       = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            splitContainerControl9    = new DevExpress.XtraEditors.SplitContainerControl();

            tabLTSandGradation        = new TabPage();
            splitContainer14          = new SplitContainer();
            SandGradationCalender     = new MonthCalendar();
            panel10                   = new Panel();
            btnSandGradationUpdate    = new Button();
            txtSandGradationTestingDate = new TextBox();
            btnSandGradationSave      = new Button();
            label73                   = new Label();
            btnSandGradationNext      = new Button();
            btnSandGradationExit      = new Button();
            btnSandGradationDelete    = new Button();
            btnSandGradationPrint     = new Button();
            btnSandGradationPre       = new Button();
            btnSandGradationDeleteDetails = new Button();
            btnSandGradationSaveDetails   = new Button();
            SPSHSandGradation         = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            SPSHSandGradationDetails  = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            splitContainerControl10   = new DevExpress.XtraEditors.SplitContainerControl();

            tabLTConDelivery          = new TabPage();
            splitContainer15          = new SplitContainer();
            ConcretepourCalender      = new MonthCalendar();
            panel11                   = new Panel();
            btnConPourCardUpdate      = new Button();
            txtConPourCardTestingDate = new TextBox();
            btnConPourCardSave        = new Button();
            label74                   = new Label();
            btnConPourCardNext        = new Button();
            btnConPourCardExit        = new Button();
            btnConPourCardDelete      = new Button();
            btnConPourCardPrint       = new Button();
            btnConPourCardPre         = new Button();
            btnConPourCardDeleteDetails = new Button();
            btnConPourCardSaveDetails   = new Button();
            SPSHConPourCard             = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            SPSHConPourCardDetails      = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            splitContainerControl11     = new DevExpress.XtraEditors.SplitContainerControl();

            tabLTSoundnessofcement      = new TabPage();
            splitContainer16            = new SplitContainer();
            panel12                     = new Panel();
            btnSoundnessSave            = new Button();
            txtsoundnessTestingDate     = new TextBox();
            btnSoundnessNext            = new Button();
            label75                     = new Label();
            btnSoundnessDelete          = new Button();
            btnSoundnessExit            = new Button();
            btnSoundnessPre             = new Button();
            btnSoundnessPrint           = new Button();
            btnSoundnessSaveDetails     = new Button();
            btnSoundnessDeleteDetails   = new Button();
            btnSoundnessUpdate          = new Button();
            SoundnessCalender           = new MonthCalendar();
            SPSHSoundnessofCement       = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            SPSHSoundnessofCementDetails= new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            splitContainerControl12     = new DevExpress.XtraEditors.SplitContainerControl();

            TabLTClientDetails          = new TabPage();
            btnLabClientDetailSave      = new Button();
            label3                      = new Label();
            txtEPCContractor            = new TextBox();
            label21                     = new Label();
            label23                     = new Label();
            txtLabAuthorityEngg         = new TextBox();
            txtLabClientName            = new TextBox();

            tabLTComStrCC.SuspendLayout();
            ((ISupportInitialize)splitContainer4).BeginInit();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            panel16.SuspendLayout();
            tabLTFDT.SuspendLayout();
            ((ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            panel13.SuspendLayout();
            tabLTFlexBeam.SuspendLayout();
            ((ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            panel14.SuspendLayout();
            tabLTCube.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            panel15.SuspendLayout();
            TC.SuspendLayout();
            tabLTSieveAnalysis.SuspendLayout();
            ((ISupportInitialize)splitContainer5).BeginInit();
            splitContainer5.Panel1.SuspendLayout();
            splitContainer5.Panel2.SuspendLayout();
            splitContainer5.SuspendLayout();
            panel2.SuspendLayout();
            ((ISupportInitialize)splitContainerControl1).BeginInit();
            ((ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
            ((ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
            splitContainerControl1.SuspendLayout();
            tabLTFIEI.SuspendLayout();
            ((ISupportInitialize)splitContainer6).BeginInit();
            splitContainer6.Panel1.SuspendLayout();
            splitContainer6.Panel2.SuspendLayout();
            splitContainer6.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)splitContainerControl2).BeginInit();
            ((ISupportInitialize)splitContainerControl2.Panel1).BeginInit();
            ((ISupportInitialize)splitContainerControl2.Panel2).BeginInit();
            splitContainerControl2.SuspendLayout();
            tabLTAIV.SuspendLayout();
            ((ISupportInitialize)splitContainer7).BeginInit();
            splitContainer7.Panel1.SuspendLayout();
            splitContainer7.Panel2.SuspendLayout();
            splitContainer7.SuspendLayout();
            panel4.SuspendLayout();
            ((ISupportInitialize)splitContainerControl3).BeginInit();
            ((ISupportInitialize)splitContainerControl3.Panel1).BeginInit();
            ((ISupportInitialize)splitContainerControl3.Panel2).BeginInit();
            splitContainerControl3.SuspendLayout();
            tabLTAggBasketMethod.SuspendLayout();
            ((ISupportInitialize)splitContainer8).BeginInit();
            splitContainer8.Panel1.SuspendLayout();
            splitContainer8.Panel2.SuspendLayout();
            splitContainer8.SuspendLayout();
            panel17.SuspendLayout();
            ((ISupportInitialize)splitContainerControl4).BeginInit();
            ((ISupportInitialize)splitContainerControl4.Panel1).BeginInit();
            ((ISupportInitialize)splitContainerControl4.Panel2).BeginInit();
            splitContainerControl4.SuspendLayout();
            tabLTAggByPyconometer.SuspendLayout();
            ((ISupportInitialize)splitContainer9).BeginInit();
            splitContainer9.Panel1.SuspendLayout();
            splitContainer9.Panel2.SuspendLayout();
            splitContainer9.SuspendLayout();
            panel6.SuspendLayout();
            ((ISupportInitialize)splitContainerControl5).BeginInit();
            ((ISupportInitialize)splitContainerControl5.Panel1).BeginInit();
            ((ISupportInitialize)splitContainerControl5.Panel2).BeginInit();
            splitContainerControl5.SuspendLayout();
            tabLTFSI.SuspendLayout();
            ((ISupportInitialize)splitContainer10).BeginInit();
            splitContainer10.Panel1.SuspendLayout();
            splitContainer10.Panel2.SuspendLayout();
            splitContainer10.SuspendLayout();
            panel5.SuspendLayout();
            ((ISupportInitialize)splitContainerControl6).BeginInit();
            ((ISupportInitialize)splitContainerControl6.Panel1).BeginInit();
            ((ISupportInitialize)splitContainerControl6.Panel2).BeginInit();
            splitContainerControl6.SuspendLayout();
            tabLTGSAFinal.SuspendLayout();
            ((ISupportInitialize)splitContainer11).BeginInit();
            splitContainer11.Panel1.SuspendLayout();
            splitContainer11.Panel2.SuspendLayout();
            splitContainer11.SuspendLayout();
            panel7.SuspendLayout();
            ((ISupportInitialize)splitContainerControl8).BeginInit();
            ((ISupportInitialize)splitContainerControl8.Panel1).BeginInit();
            ((ISupportInitialize)splitContainerControl8.Panel2).BeginInit();
            splitContainerControl8.SuspendLayout();
            tabLTLLCFinal.SuspendLayout();
            ((ISupportInitialize)splitContainer12).BeginInit();
            splitContainer12.Panel1.SuspendLayout();
            splitContainer12.Panel2.SuspendLayout();
            splitContainer12.SuspendLayout();
            panel8.SuspendLayout();
            ((ISupportInitialize)splitContainerControl7).BeginInit();
            ((ISupportInitialize)splitContainerControl7.Panel1).BeginInit();
            ((ISupportInitialize)splitContainerControl7.Panel2).BeginInit();
            splitContainerControl7.SuspendLayout();
            tabLTMDDFinal.SuspendLayout();
            ((ISupportInitialize)splitContainer13).BeginInit();
            splitContainer13.Panel1.SuspendLayout();
            splitContainer13.Panel2.SuspendLayout();
            splitContainer13.SuspendLayout();
            panel9.SuspendLayout();
            ((ISupportInitialize)splitContainerControl9).BeginInit();
            ((ISupportInitialize)splitContainerControl9.Panel1).BeginInit();
            ((ISupportInitialize)splitContainerControl9.Panel2).BeginInit();
            splitContainerControl9.SuspendLayout();
            tabLTSandGradation.SuspendLayout();
            ((ISupportInitialize)splitContainer14).BeginInit();
            splitContainer14.Panel1.SuspendLayout();
            splitContainer14.Panel2.SuspendLayout();
            splitContainer14.SuspendLayout();
            panel10.SuspendLayout();
            ((ISupportInitialize)splitContainerControl10).BeginInit();
            ((ISupportInitialize)splitContainerControl10.Panel1).BeginInit();
            ((ISupportInitialize)splitContainerControl10.Panel2).BeginInit();
            splitContainerControl10.SuspendLayout();
            tabLTConDelivery.SuspendLayout();
            ((ISupportInitialize)splitContainer15).BeginInit();
            splitContainer15.Panel1.SuspendLayout();
            splitContainer15.Panel2.SuspendLayout();
            splitContainer15.SuspendLayout();
            panel11.SuspendLayout();
            ((ISupportInitialize)splitContainerControl11).BeginInit();
            ((ISupportInitialize)splitContainerControl11.Panel1).BeginInit();
            ((ISupportInitialize)splitContainerControl11.Panel2).BeginInit();
            splitContainerControl11.SuspendLayout();
            tabLTSoundnessofcement.SuspendLayout();
            ((ISupportInitialize)splitContainer16).BeginInit();
            splitContainer16.Panel1.SuspendLayout();
            splitContainer16.Panel2.SuspendLayout();
            splitContainer16.SuspendLayout();
            panel12.SuspendLayout();
            ((ISupportInitialize)splitContainerControl12).BeginInit();
            ((ISupportInitialize)splitContainerControl12.Panel1).BeginInit();
            ((ISupportInitialize)splitContainerControl12.Panel2).BeginInit();
            splitContainerControl12.SuspendLayout();
            TabLTClientDetails.SuspendLayout();
            SuspendLayout();
            // tabLTComStrCC
            tabLTComStrCC.Controls.Add(splitContainer4);
            tabLTComStrCC.Location = new Point(4, 40);
            tabLTComStrCC.Name     = "tabLTComStrCC";
            tabLTComStrCC.Size     = new Size(1161, 595);
            tabLTComStrCC.TabIndex = 18;
            tabLTComStrCC.Text     = "Concrete Strength";
            tabLTComStrCC.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            splitContainer4.BorderStyle = BorderStyle.FixedSingle;
            splitContainer4.Dock        = DockStyle.Fill;
            splitContainer4.Location    = new Point(0, 0);
            splitContainer4.Name        = "splitContainer4";
            splitContainer4.Orientation = Orientation.Horizontal;
            splitContainer4.Panel1.Controls.Add(ComStrCCCalender);
            splitContainer4.Panel1.Controls.Add(panel16);
            splitContainer4.Panel1.Controls.Add(SPSHComStrCC);
            splitContainer4.Panel2.Controls.Add(SPSHComStrCCDetails);
            splitContainer4.Size          = new Size(1161, 595);
            splitContainer4.SplitterDistance = 328;
            splitContainer4.TabIndex      = 2;
            // 
            // ComStrCCCalender
            // 
            ComStrCCCalender.Location = new Point(3, 70);
            ComStrCCCalender.Name     = "ComStrCCCalender";
            ComStrCCCalender.TabIndex = 36;
            ComStrCCCalender.Visible  = false;
            ComStrCCCalender.DateSelected += ComStrCCCalender_DateSelected;
            // 
            // panel16
            // 
            panel16.BorderStyle = BorderStyle.FixedSingle;
            panel16.Controls.Add(btnComStrCCSave);
            panel16.Controls.Add(txtComStrCCTestingDate);
            panel16.Controls.Add(btnComStrCCNext);
            panel16.Controls.Add(btnComStrCCExit);
            panel16.Controls.Add(btnComStrCCDelete);
            panel16.Controls.Add(btnComStrCCPrint);
            panel16.Controls.Add(btnComStrCCPre);
            panel16.Controls.Add(label62);
            panel16.Controls.Add(btnComStrCC1SaveDetails);
            panel16.Controls.Add(btnComStrCCDeleteDetails);
            panel16.Controls.Add(btnComStrCCUpdate);
            panel16.Location = new Point(3, 3);
            panel16.Name     = "panel16";
            panel16.Size     = new Size(1153, 56);
            panel16.TabIndex = 42;
            // 
            // btnComStrCCSave
            // 
            btnComStrCCSave.Location = new Point(243, 13);
            btnComStrCCSave.Name     = "btnComStrCCSave";
            btnComStrCCSave.Size     = new Size(98, 30);
            btnComStrCCSave.TabIndex = 26;
            btnComStrCCSave.Text     = "Save";
            btnComStrCCSave.UseVisualStyleBackColor = true;
            btnComStrCCSave.Click   += btnComStrCCSave_Click;
            // 
            // txtComStrCCTestingDate
            // 
            txtComStrCCTestingDate.Location = new Point(13, 23);
            txtComStrCCTestingDate.Name     = "txtComStrCCTestingDate";
            txtComStrCCTestingDate.Size     = new Size(107, 20);
            txtComStrCCTestingDate.TabIndex = 32;
            txtComStrCCTestingDate.DoubleClick += txtComStrCCTestingDate_DoubleClick;
            // 
            // btnComStrCCNext
            // 
            btnComStrCCNext.Location = new Point(162, 24);
            btnComStrCCNext.Name     = "btnComStrCCNext";
            btnComStrCCNext.Size     = new Size(30, 20);
            btnComStrCCNext.TabIndex = 35;
            btnComStrCCNext.Text     = ">";
            btnComStrCCNext.UseVisualStyleBackColor = true;
            btnComStrCCNext.Click   += btnComStrCCNext_Click;
            // 
            // btnComStrCCExit
            // 
            btnComStrCCExit.Location = new Point(1039, 13);
            btnComStrCCExit.Name     = "btnComStrCCExit";
            btnComStrCCExit.Size     = new Size(98, 30);
            btnComStrCCExit.TabIndex = 41;
            btnComStrCCExit.Text     = "Exit";
            btnComStrCCExit.UseVisualStyleBackColor = true;
            btnComStrCCExit.Click   += btnComStrCCExit_Click;
            // 
            // btnComStrCCDelete
            // 
            btnComStrCCDelete.Location = new Point(453, 13);
            btnComStrCCDelete.Name     = "btnComStrCCDelete";
            btnComStrCCDelete.Size     = new Size(98, 30);
            btnComStrCCDelete.TabIndex = 27;
            btnComStrCCDelete.Text     = "Delete";
            btnComStrCCDelete.UseVisualStyleBackColor = true;
            btnComStrCCDelete.Click   += btnComStrCCDelete_Click;
            // 
            // btnComStrCCPrint
            // 
            btnComStrCCPrint.Location = new Point(768, 13);
            btnComStrCCPrint.Name     = "btnComStrCCPrint";
            btnComStrCCPrint.Size     = new Size(98, 30);
            btnComStrCCPrint.TabIndex = 40;
            btnComStrCCPrint.Text     = "Print";
            btnComStrCCPrint.UseVisualStyleBackColor = true;
            btnComStrCCPrint.Click   += btnComStrCCPrint_Click;
            // 
            // btnComStrCCPre
            // 
            btnComStrCCPre.Location = new Point(126, 24);
            btnComStrCCPre.Name     = "btnComStrCCPre";
            btnComStrCCPre.Size     = new Size(30, 20);
            btnComStrCCPre.TabIndex = 34;
            btnComStrCCPre.Text     = "<";
            btnComStrCCPre.UseVisualStyleBackColor = true;
            btnComStrCCPre.Click   += btnComStrCCPre_Click;
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Location = new Point(16, 7);
            label62.Name     = "label62";
            label62.Size     = new Size(80, 13);
            label62.TabIndex = 33;
            label62.Text     = "Date of Testing";
            // 
            // btnComStrCC1SaveDetails
            // 
            btnComStrCC1SaveDetails.Location = new Point(558, 13);
            btnComStrCC1SaveDetails.Name     = "btnComStrCC1SaveDetails";
            btnComStrCC1SaveDetails.Size     = new Size(98, 30);
            btnComStrCC1SaveDetails.TabIndex = 37;
            btnComStrCC1SaveDetails.Text     = "Save Details";
            btnComStrCC1SaveDetails.UseVisualStyleBackColor = true;
            btnComStrCC1SaveDetails.Click   += btnComStrCCSaveDetail_Click;
            // 
            // btnComStrCCDeleteDetails
            // 
            btnComStrCCDeleteDetails.Location = new Point(663, 13);
            btnComStrCCDeleteDetails.Name     = "btnComStrCCDeleteDetails";
            btnComStrCCDeleteDetails.Size     = new Size(98, 30);
            btnComStrCCDeleteDetails.TabIndex = 38;
            btnComStrCCDeleteDetails.Text     = "Delete Details";
            btnComStrCCDeleteDetails.UseVisualStyleBackColor = true;
            btnComStrCCDeleteDetails.Click   += btnComStrCCDeleteDetails_Click;
            // 
            // btnComStrCCUpdate
            // 
            btnComStrCCUpdate.Location = new Point(348, 13);
            btnComStrCCUpdate.Name     = "btnComStrCCUpdate";
            btnComStrCCUpdate.Size     = new Size(98, 30);
            btnComStrCCUpdate.TabIndex = 39;
            btnComStrCCUpdate.Text     = "Update";
            btnComStrCCUpdate.UseVisualStyleBackColor = true;
            btnComStrCCUpdate.Click   += btnComStrCCUpdate_Click;
            // 
            // SPSHComStrCC
            // 
            SPSHComStrCC.Location = new Point(3, 70);
            SPSHComStrCC.Name     = "SPSHComStrCC";
            SPSHComStrCC.Size     = new Size(1155, 260);
            SPSHComStrCC.TabIndex = 0;
            SPSHComStrCC.Text     = "spreadsheetControl1";
            SPSHComStrCC.MouseClick += SPSHComStrCC_MouseClick;
            // 
            // SPSHComStrCCDetails
            // 
            SPSHComStrCCDetails.Location = new Point(3, 3);
            SPSHComStrCCDetails.Name     = "SPSHComStrCCDetails";
            SPSHComStrCCDetails.Size     = new Size(1155, 255);
            SPSHComStrCCDetails.TabIndex = 1;
            SPSHComStrCCDetails.Text     = "spreadsheetControl1";
            // 
            // tabLTFDT
            // 
            tabLTFDT.Controls.Add(splitContainer3);
            tabLTFDT.Location = new Point(4, 40);
            tabLTFDT.Name     = "tabLTFDT";
            tabLTFDT.Size     = new Size(1161, 595);
            tabLTFDT.TabIndex = 17;
            tabLTFDT.Text     = "FDT";
            tabLTFDT.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            splitContainer3.BorderStyle = BorderStyle.FixedSingle;
            splitContainer3.Dock        = DockStyle.Fill;
            splitContainer3.Location    = new Point(0, 0);
            splitContainer3.Name        = "splitContainer3";
            splitContainer3.Orientation = Orientation.Horizontal;
            splitContainer3.Panel1.Controls.Add(FDT1Calender);
            splitContainer3.Panel1.Controls.Add(panel13);
            splitContainer3.Panel1.Controls.Add(SPSHFDT);
            splitContainer3.Panel2.Controls.Add(SPSHFDTDetails);
            splitContainer3.Size          = new Size(1161, 595);
            splitContainer3.SplitterDistance = 328;
            splitContainer3.TabIndex      = 1;
            // 
            // FDT1Calender
            // 
            FDT1Calender.Location = new Point(5, 71);
            FDT1Calender.Name     = "FDT1Calender";
            FDT1Calender.TabIndex = 36;
            FDT1Calender.Visible  = false;
            FDT1Calender.DateSelected += FDTCalender_DateSelected;
            // 
            // panel13
            // 
            panel13.BorderStyle = BorderStyle.FixedSingle;
            panel13.Controls.Add(btnFDTDeleteDetails);
            panel13.Controls.Add(txtFDTTestingDate);
            panel13.Controls.Add(btnFDTSave);
            panel13.Controls.Add(btnFDT1Exit);
            panel13.Controls.Add(btnFDTNext);
            panel13.Controls.Add(btnFDT1Print);
            panel13.Controls.Add(btnFDTDelete);
            panel13.Controls.Add(label63);
            panel13.Controls.Add(btnFDTPre);
            panel13.Controls.Add(btnFDTSaveDetails);
            panel13.Controls.Add(btnFDTUpdate);
            panel13.Location = new Point(3, 3);
            panel13.Name     = "panel13";
            panel13.Size     = new Size(1153, 56);
            panel13.TabIndex = 42;
            // 
            // btnFDTDeleteDetails
            // 
            btnFDTDeleteDetails.Location = new Point(663, 13);
            btnFDTDeleteDetails.Name     = "btnFDTDeleteDetails";
            btnFDTDeleteDetails.Size     = new Size(98, 30);
            btnFDTDeleteDetails.TabIndex = 38;
            btnFDTDeleteDetails.Text     = "Delete Details";
            btnFDTDeleteDetails.UseVisualStyleBackColor = true;
            btnFDTDeleteDetails.Click   += btnFDTDeleteDetails_Click;
            // 
            // txtFDTTestingDate
            // 
            txtFDTTestingDate.Location = new Point(13, 23);
            txtFDTTestingDate.Name     = "txtFDTTestingDate";
            txtFDTTestingDate.Size     = new Size(107, 20);
            txtFDTTestingDate.TabIndex = 32;
            txtFDTTestingDate.DoubleClick += txtFDTTestingDate_DoubleClick;
            // 
            // btnFDTSave
            // 
            btnFDTSave.Location = new Point(243, 13);
            btnFDTSave.Name     = "btnFDTSave";
            btnFDTSave.Size     = new Size(98, 30);
            btnFDTSave.TabIndex = 26;
            btnFDTSave.Text     = "Save";
            btnFDTSave.UseVisualStyleBackColor = true;
            btnFDTSave.Click   += btnFDTSave_Click;
            // 
            // btnFDT1Exit
            // 
            btnFDT1Exit.Location = new Point(1039, 13);
            btnFDT1Exit.Name     = "btnFDT1Exit";
            btnFDT1Exit.Size     = new Size(98, 30);
            btnFDT1Exit.TabIndex = 41;
            btnFDT1Exit.Text     = "Exit";
            btnFDT1Exit.UseVisualStyleBackColor = true;
            btnFDT1Exit.Click   += btnFDTExit_Click;
            // 
            // btnFDTNext
            // 
            btnFDTNext.Location = new Point(162, 24);
            btnFDTNext.Name     = "btnFDTNext";
            btnFDTNext.Size     = new Size(30, 20);
            btnFDTNext.TabIndex = 35;
            btnFDTNext.Text     = ">";
            btnFDTNext.UseVisualStyleBackColor = true;
            btnFDTNext.Click   += btnFDTNext_Click;
            // 
            // btnFDT1Print
            // 
            btnFDT1Print.Location = new Point(768, 13);
            btnFDT1Print.Name     = "btnFDT1Print";
            btnFDT1Print.Size     = new Size(98, 30);
            btnFDT1Print.TabIndex = 40;
            btnFDT1Print.Text     = "Print";
            btnFDT1Print.UseVisualStyleBackColor = true;
            btnFDT1Print.Click   += btnFDTPrint_Click;
            // 
            // btnFDTDelete
            // 
            btnFDTDelete.Location = new Point(453, 13);
            btnFDTDelete.Name     = "btnFDTDelete";
            btnFDTDelete.Size     = new Size(98, 30);
            btnFDTDelete.TabIndex = 27;
            btnFDTDelete.Text     = "Delete";
            btnFDTDelete.UseVisualStyleBackColor = true;
            btnFDTDelete.Click   += btnFDTDelete_Click;
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Location = new Point(16, 7);
            label63.Name     = "label63";
            label63.Size     = new Size(80, 13);
            label63.TabIndex = 33;
            label63.Text     = "Date of Testing";
            // 
            // btnFDTPre
            // 
            btnFDTPre.Location = new Point(126, 24);
            btnFDTPre.Name     = "btnFDTPre";
            btnFDTPre.Size     = new Size(30, 20);
            btnFDTPre.TabIndex = 34;
            btnFDTPre.Text     = "<";
            btnFDTPre.UseVisualStyleBackColor = true;
            btnFDTPre.Click   += btnFDTPre_Click;
            // 
            // btnFDTSaveDetails
            // 
            btnFDTSaveDetails.Location = new Point(558, 13);
            btnFDTSaveDetails.Name     = "btnFDTSaveDetails";
            btnFDTSaveDetails.Size     = new Size(98, 30);
            btnFDTSaveDetails.TabIndex = 37;
            btnFDTSaveDetails.Text     = "Save Details";
            btnFDTSaveDetails.UseVisualStyleBackColor = true;
            btnFDTSaveDetails.Click   += btnFDTSaveDetails_Click;
            // 
            // btnFDTUpdate
            // 
            btnFDTUpdate.Location = new Point(348, 13);
            btnFDTUpdate.Name     = "btnFDTUpdate";
            btnFDTUpdate.Size     = new Size(98, 30);
            btnFDTUpdate.TabIndex = 39;
            btnFDTUpdate.Text     = "Update";
            btnFDTUpdate.UseVisualStyleBackColor = true;
            btnFDTUpdate.Click   += btnFDTUpdate_Click;
            // 
            // SPSHFDT
            // 
            SPSHFDT.Location = new Point(3, 70);
            SPSHFDT.Name     = "SPSHFDT";
            SPSHFDT.Size     = new Size(1155, 260);
            SPSHFDT.TabIndex = 0;
            SPSHFDT.Text     = "spreadsheetControl1";
            SPSHFDT.MouseClick += SPSHFDT_MouseClick;
            // 
            // SPSHFDTDetails
            // 
            SPSHFDTDetails.Location = new Point(3, 3);
            SPSHFDTDetails.Name     = "SPSHFDTDetails";
            SPSHFDTDetails.Size     = new Size(1155, 266);
            SPSHFDTDetails.TabIndex = 1;
            SPSHFDTDetails.Text     = "spreadsheetControl1";
            // 
            // tabLTFlexBeam
            // 
            tabLTFlexBeam.Controls.Add(splitContainer2);
            tabLTFlexBeam.Location = new Point(4, 40);
            tabLTFlexBeam.Name     = "tabLTFlexBeam";
            tabLTFlexBeam.Size     = new Size(1161, 595);
            tabLTFlexBeam.TabIndex = 16;
            tabLTFlexBeam.Text     = "Flex Beam";
            tabLTFlexBeam.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            splitContainer2.BorderStyle = BorderStyle.FixedSingle;
            splitContainer2.Dock        = DockStyle.Fill;
            splitContainer2.Location    = new Point(0, 0);
            splitContainer2.Name        = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            splitContainer2.Panel1.Controls.Add(FlexBeamCalender);
            splitContainer2.Panel1.Controls.Add(panel14);
            splitContainer2.Panel1.Controls.Add(SPSHFlexBeam);
            splitContainer2.Panel2.Controls.Add(SPSHFlexBeamDetails);
            splitContainer2.Size          = new Size(1161, 595);
            splitContainer2.SplitterDistance = 328;
            splitContainer2.TabIndex      = 1;
            // 
            // FlexBeamCalender
            // 
            FlexBeamCalender.Location = new Point(3, 71);
            FlexBeamCalender.Name     = "FlexBeamCalender";
            FlexBeamCalender.TabIndex = 53;
            FlexBeamCalender.Visible  = false;
            FlexBeamCalender.DateSelected += FlexBeamCalender_DateSelected;
            // 
            // panel14
            // 
            panel14.BorderStyle = BorderStyle.FixedSingle;
            panel14.Controls.Add(btnFlexBeamUpdate);
            panel14.Controls.Add(btnFlexBeam1Pre);
            panel14.Controls.Add(btnFlexBeamExit);
            panel14.Controls.Add(btnFlexBeamSaveDetails);
            panel14.Controls.Add(label61);
            panel14.Controls.Add(txtFlexBeamDate);
            panel14.Controls.Add(btnFlexBeamPrint);
            panel14.Controls.Add(btnFlexBeamDelete);
            panel14.Controls.Add(btnFlexBeamSave);
            panel14.Controls.Add(btnFlexBeamDeleteDetails);
            panel14.Controls.Add(btnFlexBeam1Next);
            panel14.Location = new Point(3, 3);
            panel14.Name     = "panel14";
            panel14.Size     = new Size(1153, 56);
            panel14.TabIndex = 53;
            // 
            // btnFlexBeamUpdate
            // 
            btnFlexBeamUpdate.Location = new Point(348, 13);
            btnFlexBeamUpdate.Name     = "btnFlexBeamUpdate";
            btnFlexBeamUpdate.Size     = new Size(98, 30);
            btnFlexBeamUpdate.TabIndex = 50;
            btnFlexBeamUpdate.Text     = "Update";
            btnFlexBeamUpdate.UseVisualStyleBackColor = true;
            btnFlexBeamUpdate.Click   += btnFlexBeamUpdate_Click;
            // 
            // btnFlexBeam1Pre
            // 
            btnFlexBeam1Pre.Location = new Point(126, 24);
            btnFlexBeam1Pre.Name     = "btnFlexBeam1Pre";
            btnFlexBeam1Pre.Size     = new Size(30, 20);
            btnFlexBeam1Pre.TabIndex = 46;
            btnFlexBeam1Pre.Text     = "<";
            btnFlexBeam1Pre.UseVisualStyleBackColor = true;
            btnFlexBeam1Pre.Click   += btnFlexBeamPre_Click;
            // 
            // btnFlexBeamExit
            // 
            btnFlexBeamExit.Location = new Point(1039, 13);
            btnFlexBeamExit.Name     = "btnFlexBeamExit";
            btnFlexBeamExit.Size     = new Size(98, 30);
            btnFlexBeamExit.TabIndex = 52;
            btnFlexBeamExit.Text     = "Exit";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
