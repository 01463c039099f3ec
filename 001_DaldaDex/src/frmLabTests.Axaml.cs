/*
 * Lays out the lab-test tabs and connects their buttons, date boxes, calendars and spreadsheets to
 * event handlers.
 */
using DevExpress.Spreadsheet;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmLabTests : Form
    {
        #region - Form ( Custour )-

        private void InitializeComponentPart2()
        {
            #region - Flex Beam Details -

            // btnFlexBeamExit
            btnFlexBeamExit.UseVisualStyleBackColor = true;
            btnFlexBeamExit.Click += new EventHandler(btnFlexBeamExit_Click);
            // btnFlexBeamExit

            // btnFlexBeamSaveDetails
            this.btnFlexBeamSaveDetails.Location = new System.Drawing.Point(558, 13);
            this.btnFlexBeamSaveDetails.Name = "btnFlexBeamSaveDetails";
            this.btnFlexBeamSaveDetails.Size = new System.Drawing.Size(98, 30);
            this.btnFlexBeamSaveDetails.TabIndex = 48;
            this.btnFlexBeamSaveDetails.Text = "Save Details";
            this.btnFlexBeamSaveDetails.UseVisualStyleBackColor = true;
            this.btnFlexBeamSaveDetails.Click += new System.EventHandler(this.btnFlexBeamSaveDetails_Click);
            // btnFlexBeamSaveDetails

            // label61
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(16, 7);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(80, 13);
            this.label61.TabIndex = 45;
            this.label61.Text = "Date of Testing";
            // label61

            // txtFlexBeamDate
            this.txtFlexBeamDate.Location = new System.Drawing.Point(13, 23);
            this.txtFlexBeamDate.Name = "txtFlexBeamDate";
            this.txtFlexBeamDate.Size = new System.Drawing.Size(107, 20);
            this.txtFlexBeamDate.TabIndex = 44;
            this.txtFlexBeamDate.TextChanged += new System.EventHandler(txtFlexBeamDate_TextChanged);
            this.txtFlexBeamDate.DoubleClick += new System.EventHandler(txtFlexBeamDate_DoubleClick);
            // txtFlexBeamDate

            // btnFlexBeamPrint
            this.btnFlexBeamPrint.Location = new System.Drawing.Point(768, 13);
            this.btnFlexBeamPrint.Name = "btnFlexBeamPrint";
            this.btnFlexBeamPrint.Size = new System.Drawing.Size(98, 30);
            this.btnFlexBeamPrint.TabIndex = 51;
            this.btnFlexBeamPrint.Text = "Print";
            this.btnFlexBeamPrint.UseVisualStyleBackColor = true;
            this.btnFlexBeamPrint.Click += new System.EventHandler(this.btnFlexBeamPrint_Click);
            // btnFlexBeamPrint

            // btnFlexBeamDelete
            this.btnFlexBeamDelete.Location = new System.Drawing.Point(453, 13);
            this.btnFlexBeamDelete.Name = "btnFlexBeamDelete";
            this.btnFlexBeamDelete.Size = new System.Drawing.Size(98, 30);
            this.btnFlexBeamDelete.TabIndex = 43;
            this.btnFlexBeamDelete.Text = "Delete";
            this.btnFlexBeamDelete.UseVisualStyleBackColor = true;
            this.btnFlexBeamDelete.Click += new System.EventHandler(this.btnFlexBeamDelete_Click);
            // btnFlexBeamDelete

            // btnFlexBeamSave
            this.btnFlexBeamSave.Location = new System.Drawing.Point(243, 13);
            this.btnFlexBeamSave.Name = "btnFlexBeamSave";
            this.btnFlexBeamSave.Size = new System.Drawing.Size(98, 30);
            this.btnFlexBeamSave.TabIndex = 42;
            this.btnFlexBeamSave.Text = "Save";
            this.btnFlexBeamSave.UseVisualStyleBackColor = true;
            this.btnFlexBeamSave.Click += new System.EventHandler(this.btnFlexBeamSave_Click);
            // btnFlexBeamSave


            // btnFlexBeamDeleteDetails
            this.btnFlexBeamDeleteDetails.Location = new System.Drawing.Point(663, 13);
            this.btnFlexBeamDeleteDetails.Name = "btnFlexBeamDeleteDetails";
            this.btnFlexBeamDeleteDetails.Size = new System.Drawing.Size(98, 30);
            this.btnFlexBeamDeleteDetails.TabIndex = 49;
            this.btnFlexBeamDeleteDetails.Text = "Delete Details";
            this.btnFlexBeamDeleteDetails.UseVisualStyleBackColor = true;
            this.btnFlexBeamDeleteDetails.Click += new System.EventHandler(this.btnFlexBeamDeleteDetails_Click);
            // btnFlexBeamDeleteDetails


            // btnFlexBeam1Next
            this.btnFlexBeam1Next.Location = new System.Drawing.Point(162, 24);
            this.btnFlexBeam1Next.Name = "btnFlexBeam1Next";
            this.btnFlexBeam1Next.Size = new System.Drawing.Size(30, 20);
            this.btnFlexBeam1Next.TabIndex = 47;
            this.btnFlexBeam1Next.Text = ">";
            this.btnFlexBeam1Next.UseVisualStyleBackColor = true;
            this.btnFlexBeam1Next.Click += new System.EventHandler(this.btnFlexBeamNext_Click);
            // btnFlexBeam1Next

            // SPSHFlexBeam
            this.SPSHFlexBeam.Location = new System.Drawing.Point(3, 70);
            this.SPSHFlexBeam.Name = "SPSHFlexBeam";
            this.SPSHFlexBeam.Size = new System.Drawing.Size(1155, 260);
            this.SPSHFlexBeam.TabIndex = 1;
            this.SPSHFlexBeam.Text = "spreadsheetControl1";
            this.SPSHFlexBeam.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SPSHFlexBeam_MouseClick);
            // SPSHFlexBeam

            // SPSHFlexBeamDetails
            this.SPSHFlexBeamDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSHFlexBeamDetails.Location = new System.Drawing.Point(0, 0);
            this.SPSHFlexBeamDetails.Name = "SPSHFlexBeamDetails";
            this.SPSHFlexBeamDetails.Size = new System.Drawing.Size(1159, 261);
            this.SPSHFlexBeamDetails.TabIndex = 2;
            this.SPSHFlexBeamDetails.Text = "spreadsheetControl1";
            // SPSHFlexBeamDetails

            #endregion

            #region - Cube Test -

            tabLTCube.Controls.Add(splitContainer1);
            this.tabLTCube.Location = new System.Drawing.Point(4, 40);
            this.tabLTCube.Name = "tabLTCube";
            this.tabLTCube.Size = new System.Drawing.Size(1161, 595);
            this.tabLTCube.TabIndex = 15;
            this.tabLTCube.Text = "Cube Test";
            this.tabLTCube.UseVisualStyleBackColor = true;

            splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;

            splitContainer1.Panel1.Controls.Add(CubeTestCalender);
            CubeTestCalender.Location = new System.Drawing.Point(5, 71);
            CubeTestCalender.Name = "CubeTestCalender";
            CubeTestCalender.TabIndex = 36;
            CubeTestCalender.Visible = false;
            CubeTestCalender.DateSelected +=
                new System.Windows.Forms.DateRangeEventHandler(this.CubeTestCalender_DateSelected);

            splitContainer1.Panel1.Controls.Add(panel15);
            panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            panel15.Controls.Add(btnCubtestDeleteDetail);
            btnCubtestDeleteDetail.Location = new System.Drawing.Point(663, 13);
            btnCubtestDeleteDetail.Name = "btnCubtestDeleteDetail";
            btnCubtestDeleteDetail.Size = new System.Drawing.Size(98, 30);
            btnCubtestDeleteDetail.TabIndex = 38;
            btnCubtestDeleteDetail.Text = "Delete Details";
            btnCubtestDeleteDetail.UseVisualStyleBackColor = true;
            btnCubtestDeleteDetail.Click += new System.EventHandler(this.btnCubtestDeleteDetail_Click);

            panel15.Controls.Add(btnCubtestExit);
            btnCubtestExit.Location = new System.Drawing.Point(1039, 13);
            btnCubtestExit.Name = "btnCubtestExit";
            btnCubtestExit.Size = new System.Drawing.Size(98, 30);
            btnCubtestExit.TabIndex = 41;
            btnCubtestExit.Text = "Exit";
            btnCubtestExit.UseVisualStyleBackColor = true;
            btnCubtestExit.Click += new System.EventHandler(this.btnCubtestExit_Click);

            panel15.Controls.Add(btnCubeTestNext);
            btnCubeTestNext.Location = new System.Drawing.Point(162, 24);
            btnCubeTestNext.Name = "btnCubeTestNext";
            btnCubeTestNext.Size = new System.Drawing.Size(30, 20);
            btnCubeTestNext.TabIndex = 35;
            btnCubeTestNext.Text = ">";
            btnCubeTestNext.UseVisualStyleBackColor = true;
            btnCubeTestNext.Click += new System.EventHandler(this.btnCubeTestNext_Click);

            panel15.Controls.Add(btnCubtestPrint);
            btnCubtestPrint.Location = new System.Drawing.Point(768, 13);
            btnCubtestPrint.Name = "btnCubtestPrint";
            btnCubtestPrint.Size = new System.Drawing.Size(98, 30);
            btnCubtestPrint.TabIndex = 40;
            btnCubtestPrint.Text = "Print";
            btnCubtestPrint.UseVisualStyleBackColor = true;
            btnCubtestPrint.Click += new System.EventHandler(this.btnCubtestPrint_Click);

            panel15.Controls.Add(txtCubeTestDate);
            txtCubeTestDate.Location = new System.Drawing.Point(13, 23);
            txtCubeTestDate.Name = "txtCubeTestDate";
            txtCubeTestDate.Size = new System.Drawing.Size(107, 20);
            txtCubeTestDate.TabIndex = 32;
            txtCubeTestDate.DoubleClick += new System.EventHandler(this.txtCubeTestDate_DoubleClick);

            panel15.Controls.Add(label60);
            label60.AutoSize = true;
            label60.Location = new System.Drawing.Point(16, 7);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(80, 13);
            label60.TabIndex = 33;
            label60.Text = "Date of Testing";

            panel15.Controls.Add(btnCubtestDelete);
            btnCubtestDelete.Location = new System.Drawing.Point(453, 13);
            btnCubtestDelete.Name = "btnCubtestDelete";
            btnCubtestDelete.Size = new System.Drawing.Size(98, 30);
            btnCubtestDelete.TabIndex = 27;
            btnCubtestDelete.Text = "Delete";
            btnCubtestDelete.UseVisualStyleBackColor = true;
            btnCubtestDelete.Click += new System.EventHandler(this.btnCubtestDelete_Click);

            panel15.Controls.Add(btnCubtestSave);
            btnCubtestSave.Location = new System.Drawing.Point(243, 13);
            btnCubtestSave.Name = "btnCubtestSave";
            btnCubtestSave.Size = new System.Drawing.Size(98, 30);
            btnCubtestSave.TabIndex = 26;
            btnCubtestSave.Text = "Save";
            btnCubtestSave.UseVisualStyleBackColor = true;
            btnCubtestSave.Click += new System.EventHandler(this.btnCubtestSave_Click);

            panel15.Controls.Add(btnCubtestUpDate);
            btnCubtestUpDate.Location = new System.Drawing.Point(348, 13);
            btnCubtestUpDate.Name = "btnCubtestUpDate";
            btnCubtestUpDate.Size = new System.Drawing.Size(98, 30);
            btnCubtestUpDate.TabIndex = 39;
            btnCubtestUpDate.Text = "Update";
            btnCubtestUpDate.UseVisualStyleBackColor = true;
            btnCubtestUpDate.Click += new System.EventHandler(this.btnCubtestUpDate_Click);

            panel15.Controls.Add(btnCubeTestPre);
            btnCubeTestPre.Location = new System.Drawing.Point(126, 24);
            btnCubeTestPre.Name = "btnCubeTestPre";
            btnCubeTestPre.Size = new System.Drawing.Size(30, 20);
            btnCubeTestPre.TabIndex = 34;
            btnCubeTestPre.Text = "<";
            btnCubeTestPre.UseVisualStyleBackColor = true;
            btnCubeTestPre.Click += new System.EventHandler(this.btnCubeTestPre_Click);

            panel15.Controls.Add(btnCubtestSaveDetails);
            btnCubtestSaveDetails.Location = new System.Drawing.Point(558, 13);
            btnCubtestSaveDetails.Name = "btnCubtestSaveDetails";
            btnCubtestSaveDetails.Size = new System.Drawing.Size(98, 30);
            btnCubtestSaveDetails.TabIndex = 37;
            btnCubtestSaveDetails.Text = "Save Details";
            btnCubtestSaveDetails.UseVisualStyleBackColor = true;
            btnCubtestSaveDetails.Click += new System.EventHandler(this.btnCubtestSaveDetails_Click);

            panel15.Location = new System.Drawing.Point(3, 3);
            panel15.Name = "panel15";
            panel15.Size = new System.Drawing.Size(1153, 56);
            panel15.TabIndex = 42;

            splitContainer1.Panel1.Controls.Add(SPSHCubeTest);
            this.SPSHCubeTest.Location = new System.Drawing.Point(3, 70);
            this.SPSHCubeTest.Name = "SPSHCubeTest";
            this.SPSHCubeTest.Size = new System.Drawing.Size(1155, 260);
            this.SPSHCubeTest.TabIndex = 4;
            this.SPSHCubeTest.Text = "spreadsheetControl1";
            this.SPSHCubeTest.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SPSHCubTest_MouseClick);

            splitContainer1.Panel2.Controls.Add(SPSHCubeTestDetails);
            SPSHCubeTestDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSHCubeTestDetails.Location = new System.Drawing.Point(0, 0);
            this.SPSHCubeTestDetails.Name = "SPSHCubeTestDetails";
            this.SPSHCubeTestDetails.Size = new System.Drawing.Size(1159, 259);
            this.SPSHCubeTestDetails.TabIndex = 1;
            this.SPSHCubeTestDetails.Text = "spreadsheetControl1";

            splitContainer1.Size = new System.Drawing.Size(1161, 595);
            splitContainer1.SplitterDistance = 330;
            splitContainer1.TabIndex = 0;

            this.TC.Controls.Add(this.tabLTCube);
            this.TC.Controls.Add(this.tabLTFlexBeam);
            this.TC.Controls.Add(this.tabLTFDT);
            this.TC.Controls.Add(this.tabLTComStrCC);
            this.TC.Controls.Add(this.tabLTSieveAnalysis);
            this.TC.Controls.Add(this.tabLTFIEI);
            this.TC.Controls.Add(this.tabLTAIV);
            this.TC.Controls.Add(this.tabLTAggBasketMethod);
            this.TC.Controls.Add(this.tabLTAggByPyconometer);
            this.TC.Controls.Add(this.tabLTFSI);
            this.TC.Controls.Add(this.tabLTGSAFinal);
            this.TC.Controls.Add(this.tabLTLLCFinal);
            this.TC.Controls.Add(this.tabLTMDDFinal);
            this.TC.Controls.Add(this.tabLTSandGradation);
            this.TC.Controls.Add(this.tabLTConDelivery);
            this.TC.Controls.Add(this.tabLTSoundnessofcement);
            this.TC.Controls.Add(this.TabLTClientDetails);
            this.TC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TC.Location = new System.Drawing.Point(8, 2);
            this.TC.Margin = new System.Windows.Forms.Padding(2);
            this.TC.Multiline = true;
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1169, 639);
            this.TC.TabIndex = 0;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);

            #endregion

            #region - Sieve Analysis -

            tabLTSieveAnalysis.Controls.Add(splitContainer5);
            tabLTSieveAnalysis.Controls.Add(splitContainerControl1);
            this.tabLTSieveAnalysis.Location = new System.Drawing.Point(4, 40);
            this.tabLTSieveAnalysis.Name = "tabLTSieveAnalysis";
            this.tabLTSieveAnalysis.Size = new System.Drawing.Size(1161, 595);
            this.tabLTSieveAnalysis.TabIndex = 19;
            this.tabLTSieveAnalysis.Text = "Sieve Analysis";
            this.tabLTSieveAnalysis.UseVisualStyleBackColor = true;

            splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer5.Location = new System.Drawing.Point(0, 0);
            splitContainer5.Name = "splitContainer5";
            splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;

            splitContainer5.Panel1.Controls.Add(CalSieveAnalysis);
            CalSieveAnalysis.Location = new System.Drawing.Point(5, 64);
            CalSieveAnalysis.Name = "CalSieveAnalysis";
            CalSieveAnalysis.TabIndex = 57;
            CalSieveAnalysis.Visible = false;
            CalSieveAnalysis.DateSelected +=
                new System.Windows.Forms.DateRangeEventHandler(this.SieveAnalysisCalender_DateSelected);

            splitContainer5.Panel1.Controls.Add(SPSHSieveAnalysis);
            this.SPSHSieveAnalysis.Location = new System.Drawing.Point(3, 65);
            this.SPSHSieveAnalysis.Name = "SPSHSieveAnalysis";
            this.SPSHSieveAnalysis.Size = new System.Drawing.Size(1155, 260);
            this.SPSHSieveAnalysis.TabIndex = 5;
            this.SPSHSieveAnalysis.Text = "spreadsheetControl1";
            this.SPSHSieveAnalysis.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SPSHSieveAnalysis_MouseClick);

            splitContainer5.Panel1.Controls.Add(panel2);
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            panel2.Controls.Add(btnSieveAnalysisDelete);
            btnSieveAnalysisDelete.Location = new System.Drawing.Point(541, 13);
            btnSieveAnalysisDelete.Name = "btnSieveAnalysisDelete";
            btnSieveAnalysisDelete.Size = new System.Drawing.Size(98, 30);
            btnSieveAnalysisDelete.TabIndex = 43;
            btnSieveAnalysisDelete.Text = "Delete";
            btnSieveAnalysisDelete.UseVisualStyleBackColor = true;
            btnSieveAnalysisDelete.Click += new System.EventHandler(this.btnSieveAnalysisDelete_Click);

            panel2.Controls.Add(btnSieveAnalysisSave);
            btnSieveAnalysisSave.Location = new System.Drawing.Point(321, 13);
            btnSieveAnalysisSave.Name = "btnSieveAnalysisSave";
            btnSieveAnalysisSave.Size = new System.Drawing.Size(98, 30);
            btnSieveAnalysisSave.TabIndex = 42;
            btnSieveAnalysisSave.Text = "Save";
            btnSieveAnalysisSave.UseVisualStyleBackColor = true;
            btnSieveAnalysisSave.Click += new System.EventHandler(this.btnSieveAnalysisSave_Click);

            panel2.Controls.Add(rdbAgg10mm);
            rdbAgg10mm.AutoSize = true;
            rdbAgg10mm.Location = new System.Drawing.Point(207, 31);
            rdbAgg10mm.Name = "rdbAgg10mm";
            rdbAgg10mm.Size = new System.Drawing.Size(108, 17);
            rdbAgg10mm.TabIndex = 54;
            rdbAgg10mm.Text = "Aggregate 10 mm";
            rdbAgg10mm.UseVisualStyleBackColor = true;

            panel2.Controls.Add(btnSieveAnalysisNext);
            btnSieveAnalysisNext.Location = new System.Drawing.Point(162, 24);
            btnSieveAnalysisNext.Name = "btnSieveAnalysisNext";
            btnSieveAnalysisNext.Size = new System.Drawing.Size(30, 20);
            btnSieveAnalysisNext.TabIndex = 45;
            btnSieveAnalysisNext.Text = ">";
            btnSieveAnalysisNext.UseVisualStyleBackColor = true;
            btnSieveAnalysisNext.Click += new System.EventHandler(this.btnSieveAnalysisNext_Click);

            panel2.Controls.Add(rdbAgg20mm);
            rdbAgg20mm.AutoSize = true;
            rdbAgg20mm.Checked = true;
            rdbAgg20mm.Location = new System.Drawing.Point(207, 6);
            rdbAgg20mm.Name = "rdbAgg20mm";
            rdbAgg20mm.Size = new System.Drawing.Size(108, 17);
            rdbAgg20mm.TabIndex = 53;
            rdbAgg20mm.TabStop = true;
            rdbAgg20mm.Text = "Aggregate 20 mm";
            rdbAgg20mm.UseVisualStyleBackColor = true;

            panel2.Controls.Add(btnSieveAnalysisPre);
            btnSieveAnalysisPre.Location = new System.Drawing.Point(126, 24);
            btnSieveAnalysisPre.Name = "btnSieveAnalysisPre";
            btnSieveAnalysisPre.Size = new System.Drawing.Size(30, 20);
            btnSieveAnalysisPre.TabIndex = 44;
            btnSieveAnalysisPre.Text = "<";
            btnSieveAnalysisPre.UseVisualStyleBackColor = true;
            btnSieveAnalysisPre.Click += new System.EventHandler(this.btnSieveAnalysisPre_Click);

            panel2.Controls.Add(txtSieveAnalysisDateofTesting);
            txtSieveAnalysisDateofTesting.Location = new System.Drawing.Point(13, 23);
            txtSieveAnalysisDateofTesting.Name = "txtSieveAnalysisDateofTesting";
            txtSieveAnalysisDateofTesting.Size = new System.Drawing.Size(107, 20);
            txtSieveAnalysisDateofTesting.TabIndex = 52;
            txtSieveAnalysisDateofTesting.DoubleClick += new System.EventHandler(this.txtSieveAnalysisDateofTesting_DoubleClick);

            panel2.Controls.Add(btnSieveAnalysisSaveDetails);
            btnSieveAnalysisSaveDetails.Location = new System.Drawing.Point(650, 13);
            btnSieveAnalysisSaveDetails.Name = "btnSieveAnalysisSaveDetails";
            btnSieveAnalysisSaveDetails.Size = new System.Drawing.Size(98, 30);
            btnSieveAnalysisSaveDetails.TabIndex = 46;
            btnSieveAnalysisSaveDetails.Text = "Save Details";
            btnSieveAnalysisSaveDetails.UseVisualStyleBackColor = true;
            btnSieveAnalysisSaveDetails.Click += new System.EventHandler(this.btnSieveAnalysisSaveDetails_Click);

            panel2.Controls.Add(label64);
            label64.AutoSize = true;
            label64.Location = new System.Drawing.Point(16, 7);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(80, 13);
            label64.TabIndex = 51;
            label64.Text = "Date of Testing";

            panel2.Controls.Add(btnSieveAnalysisUpdate);
            btnSieveAnalysisUpdate.Location = new System.Drawing.Point(431, 13);
            btnSieveAnalysisUpdate.Name = "btnSieveAnalysisUpdate";
            btnSieveAnalysisUpdate.Size = new System.Drawing.Size(98, 30);
            btnSieveAnalysisUpdate.TabIndex = 48;
            btnSieveAnalysisUpdate.Text = "Update";
            btnSieveAnalysisUpdate.UseVisualStyleBackColor = true;
            btnSieveAnalysisUpdate.Click += new System.EventHandler(this.btnSieveAnalysisUpdate_Click);

            panel2.Controls.Add(btnSieveAnalysisExit);
            btnSieveAnalysisExit.Location = new System.Drawing.Point(977, 13);
            btnSieveAnalysisExit.Name = "btnSieveAnalysisExit";
            btnSieveAnalysisExit.Size = new System.Drawing.Size(98, 30);
            btnSieveAnalysisExit.TabIndex = 50;
            btnSieveAnalysisExit.Text = "Exit";
            btnSieveAnalysisExit.UseVisualStyleBackColor = true;
            btnSieveAnalysisExit.Click += new System.EventHandler(this.btnSieveAnalysisExit_Click);

            panel2.Controls.Add(btnSieveAnalysisDeleteDetails);
            btnSieveAnalysisDeleteDetails.Location = new System.Drawing.Point(759, 13);
            btnSieveAnalysisDeleteDetails.Name = "btnSieveAnalysisDeleteDetails";
            btnSieveAnalysisDeleteDetails.Size = new System.Drawing.Size(98, 30);
            btnSieveAnalysisDeleteDetails.TabIndex = 47;
            btnSieveAnalysisDeleteDetails.Text = "Delete Details";
            btnSieveAnalysisDeleteDetails.UseVisualStyleBackColor = true;
            btnSieveAnalysisDeleteDetails.Click += new System.EventHandler(this.btnSieveAnalysisDeleteDetails_Click);

            panel2.Controls.Add(btnSieveAnalysisPrint);
            btnSieveAnalysisPrint.Location = new System.Drawing.Point(868, 13);
            btnSieveAnalysisPrint.Name = "btnSieveAnalysisPrint";
            btnSieveAnalysisPrint.Size = new System.Drawing.Size(98, 30);
            btnSieveAnalysisPrint.TabIndex = 49;
            btnSieveAnalysisPrint.Text = "Print";
            btnSieveAnalysisPrint.UseVisualStyleBackColor = true;
            btnSieveAnalysisPrint.Click += new System.EventHandler(this.btnSieveAnalysisPrint_Click);

            panel2.Location = new System.Drawing.Point(3, 3);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1153, 56);
            panel2.TabIndex = 56;

            splitContainer5.Panel2.Controls.Add(SPSHSieveAnalysisDetails);
            SPSHSieveAnalysisDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSHSieveAnalysisDetails.Location = new System.Drawing.Point(0, 0);
            this.SPSHSieveAnalysisDetails.Name = "SPSHSieveAnalysisDetails";
            this.SPSHSieveAnalysisDetails.Size = new System.Drawing.Size(1159, 261);
            this.SPSHSieveAnalysisDetails.TabIndex = 2;
            this.SPSHSieveAnalysisDetails.Text = "spreadsheetControl1";

            splitContainer5.Size = new System.Drawing.Size(1161, 595);
            splitContainer5.SplitterDistance = 328;
            splitContainer5.TabIndex = 56;

            splitContainerControl1.Horizontal = false;
            splitContainerControl1.Location = new System.Drawing.Point(0, 151);
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Panel1.Text = "Panel1";
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new System.Drawing.Size(0, 0);
            splitContainerControl1.SplitterPosition = 375;
            splitContainerControl1.TabIndex = 0;

            #endregion

            #region - Combined FI & EI -

            tabLTFIEI.Controls.Add(splitContainer6);
            tabLTFIEI.Controls.Add(splitContainerControl2);
            this.tabLTFIEI.Location = new System.Drawing.Point(4, 40);
            this.tabLTFIEI.Name = "tabLTFIEI";
            this.tabLTFIEI.Size = new System.Drawing.Size(1161, 595);
            this.tabLTFIEI.TabIndex = 20;
            this.tabLTFIEI.Text = "Combined FI & EI";
            this.tabLTFIEI.UseVisualStyleBackColor = true;

            splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer6.Location = new System.Drawing.Point(0, 0);
            splitContainer6.Name = "splitContainer6";
            splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;

            splitContainer6.Panel1.Controls.Add(ComEIFICalender);
            ComEIFICalender.Location = new System.Drawing.Point(5, 71);
            ComEIFICalender.Name = "ComEIFICalender";
            ComEIFICalender.TabIndex = 66;
            ComEIFICalender.Visible = false;
            ComEIFICalender.DateSelected +=
                new System.Windows.Forms.DateRangeEventHandler(this.ComEIFICalender_DateSelected);

            splitContainer6.Panel1.Controls.Add(panel3);
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            panel3.Controls.Add(btnCombinedFIEIDelete);
            btnCombinedFIEIDelete.Location = new System.Drawing.Point(453, 13);
            btnCombinedFIEIDelete.Name = "btnCombinedFIEIDelete";
            btnCombinedFIEIDelete.Size = new System.Drawing.Size(98, 30);
            btnCombinedFIEIDelete.TabIndex = 56;
            btnCombinedFIEIDelete.Text = "Delete";
            btnCombinedFIEIDelete.UseVisualStyleBackColor = true;
            btnCombinedFIEIDelete.Click += new System.EventHandler(this.btnCombinedFIEIDelete_Click);

            panel3.Controls.Add(txtCombinedFIEITestingDate);
            txtCombinedFIEITestingDate.Location = new System.Drawing.Point(13, 23);
            txtCombinedFIEITestingDate.Name = "txtCombinedFIEITestingDate";
            txtCombinedFIEITestingDate.Size = new System.Drawing.Size(107, 20);
            txtCombinedFIEITestingDate.TabIndex = 65;
            txtCombinedFIEITestingDate.DoubleClick += new System.EventHandler(this.txtCombinedFIEITestingDate_DoubleClick);

            panel3.Controls.Add(btnCombinedFIEISave);
            btnCombinedFIEISave.Location = new System.Drawing.Point(243, 13);
            btnCombinedFIEISave.Name = "btnCombinedFIEISave";
            btnCombinedFIEISave.Size = new System.Drawing.Size(98, 30);
            btnCombinedFIEISave.TabIndex = 55;
            btnCombinedFIEISave.Text = "Save";
            btnCombinedFIEISave.UseVisualStyleBackColor = true;
            btnCombinedFIEISave.Click += new System.EventHandler(this.btnCombinedFIEISave_Click);

            panel3.Controls.Add(label65);
            label65.AutoSize = true;
            label65.Location = new System.Drawing.Point(16, 7);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(80, 13);
            label65.TabIndex = 64;
            label65.Text = "Date of Testing";

            panel3.Controls.Add(btnCombinedFIEINext);
            btnCombinedFIEINext.Location = new System.Drawing.Point(162, 24);
            btnCombinedFIEINext.Name = "btnCombinedFIEINext";
            btnCombinedFIEINext.Size = new System.Drawing.Size(30, 20);
            btnCombinedFIEINext.TabIndex = 58;
            btnCombinedFIEINext.Text = ">";
            btnCombinedFIEINext.UseVisualStyleBackColor = true;
            btnCombinedFIEINext.Click += new System.EventHandler(this.btnCombinedFIEINext_Click);

            panel3.Controls.Add(btnCombinedFIEIExit);
            btnCombinedFIEIExit.Location = new System.Drawing.Point(1039, 13);
            btnCombinedFIEIExit.Name = "btnCombinedFIEIExit";
            btnCombinedFIEIExit.Size = new System.Drawing.Size(98, 30);
            btnCombinedFIEIExit.TabIndex = 63;
            btnCombinedFIEIExit.Text = "Exit";
            btnCombinedFIEIExit.UseVisualStyleBackColor = true;
            btnCombinedFIEIExit.Click += new System.EventHandler(this.btnCombinedFIEIExit_Click);

            panel3.Controls.Add(btnCombinedFIEIPre);
            btnCombinedFIEIPre.Location = new System.Drawing.Point(126, 24);
            btnCombinedFIEIPre.Name = "btnCombinedFIEIPre";
            btnCombinedFIEIPre.Size = new System.Drawing.Size(30, 20);
            btnCombinedFIEIPre.TabIndex = 57;
            btnCombinedFIEIPre.Text = "<";
            btnCombinedFIEIPre.UseVisualStyleBackColor = true;
            btnCombinedFIEIPre.Click += new System.EventHandler(this.btnCombinedFIEIPre_Click);

            panel3.Controls.Add(btnCombinedFIEIPrint);
            btnCombinedFIEIPrint.Location = new System.Drawing.Point(768, 13);
            btnCombinedFIEIPrint.Name = "btnCombinedFIEIPrint";
            btnCombinedFIEIPrint.Size = new System.Drawing.Size(98, 30);
            btnCombinedFIEIPrint.TabIndex = 62;
            btnCombinedFIEIPrint.Text = "Print";
            btnCombinedFIEIPrint.UseVisualStyleBackColor = true;
            btnCombinedFIEIPrint.Click += new System.EventHandler(this.btnCombinedFIEIPrint_Click);

            panel3.Controls.Add(btnCombinedFIEISaveDetails);
            btnCombinedFIEISaveDetails.Location = new System.Drawing.Point(558, 13);
            btnCombinedFIEISaveDetails.Name = "btnCombinedFIEISaveDetails";
            btnCombinedFIEISaveDetails.Size = new System.Drawing.Size(98, 30);
            btnCombinedFIEISaveDetails.TabIndex = 59;
            btnCombinedFIEISaveDetails.Text = "Save Details";
            btnCombinedFIEISaveDetails.UseVisualStyleBackColor = true;
            btnCombinedFIEISaveDetails.Click += new System.EventHandler(this.btnCombinedFIEISaveDetails_Click);

            panel3.Controls.Add(btnCombinedFIEIDeleteDetails);
            btnCombinedFIEIDeleteDetails.Location = new System.Drawing.Point(663, 13);
            btnCombinedFIEIDeleteDetails.Name = "btnCombinedFIEIDeleteDetails";
            btnCombinedFIEIDeleteDetails.Size = new System.Drawing.Size(98, 30);
            btnCombinedFIEIDeleteDetails.TabIndex = 60;
            btnCombinedFIEIDeleteDetails.Text = "Delete Details";
            btnCombinedFIEIDeleteDetails.UseVisualStyleBackColor = true;
            btnCombinedFIEIDeleteDetails.Click += new System.EventHandler(this.btnCombinedFIEIDeleteDetails_Click);

            panel3.Controls.Add(btnCombinedFIEIUpdate);
            btnCombinedFIEIUpdate.Location = new System.Drawing.Point(348, 13);
            btnCombinedFIEIUpdate.Name = "btnCombinedFIEIUpdate";
            btnCombinedFIEIUpdate.Size = new System.Drawing.Size(98, 30);
            btnCombinedFIEIUpdate.TabIndex = 61;
            btnCombinedFIEIUpdate.Text = "Update";
            btnCombinedFIEIUpdate.UseVisualStyleBackColor = true;
            btnCombinedFIEIUpdate.Click += new System.EventHandler(this.btnCombinedFIEIUpdate_Click);

            panel3.Location = new System.Drawing.Point(3, 3);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(1153, 56);
            panel3.TabIndex = 67;

            splitContainer6.Panel1.Controls.Add(SPSHCombinedFIEI);
            this.SPSHCombinedFIEI.Location = new System.Drawing.Point(3, 70);
            this.SPSHCombinedFIEI.Name = "SPSHCombinedFIEI";
            this.SPSHCombinedFIEI.Size = new System.Drawing.Size(1155, 260);
            this.SPSHCombinedFIEI.TabIndex = 3;
            this.SPSHCombinedFIEI.Text = "spreadsheetControl1";
            this.SPSHCombinedFIEI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SPSHCombinedFIEI_MouseClick);

            splitContainer6.Panel2.Controls.Add(SPSHCombinedFIEIDetails);
            SPSHCombinedFIEIDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSHCombinedFIEIDetails.Location = new System.Drawing.Point(0, 0);
            this.SPSHCombinedFIEIDetails.Name = "SPSHCombinedFIEIDetails";
            this.SPSHCombinedFIEIDetails.Size = new System.Drawing.Size(1159, 261);
            this.SPSHCombinedFIEIDetails.TabIndex = 3;
            this.SPSHCombinedFIEIDetails.Text = "spreadsheetControl1";

            splitContainer6.Size = new System.Drawing.Size(1161, 595);
            splitContainer6.SplitterDistance = 328;
            splitContainer6.TabIndex = 67;

            splitContainerControl2.Horizontal = false;
            splitContainerControl2.Location = new System.Drawing.Point(0, 37);
            splitContainerControl2.Name = "splitContainerControl2";
            splitContainerControl2.Panel1.Text = "Panel1";
            splitContainerControl2.Panel2.Text = "Panel2";
            splitContainerControl2.Size = new System.Drawing.Size(0, 0);
            splitContainerControl2.SplitterPosition = 311;
            splitContainerControl2.TabIndex = 0;

            #endregion

            #region - AIV -

            this.tabLTAIV.Controls.Add(this.splitContainer7);
            this.tabLTAIV.Controls.Add(this.splitContainerControl3);
            this.tabLTAIV.Location = new System.Drawing.Point(4, 40);
            this.tabLTAIV.Name = "tabLTAIV";
            this.tabLTAIV.Size = new System.Drawing.Size(1161, 595);
            this.tabLTAIV.TabIndex = 21;
            this.tabLTAIV.Text = "AIV";
            this.tabLTAIV.UseVisualStyleBackColor = true;

            splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer7.Location = new System.Drawing.Point(0, 0);
            splitContainer7.Name = "splitContainer7";
            splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;

            splitContainer7.Panel1.Controls.Add(AVICalender);
            AVICalender.Location = new System.Drawing.Point(5, 71);
            AVICalender.Name = "AVICalender";
            AVICalender.TabIndex = 79;
            AVICalender.Visible = false;
            AVICalender.DateSelected +=
                new System.Windows.Forms.DateRangeEventHandler(this.AVICalender_DateSelected);

            splitContainer7.Panel1.Controls.Add(SPSHAVI);
            this.SPSHAVI.Location = new System.Drawing.Point(3, 70);
            this.SPSHAVI.Name = "SPSHAVI";
            this.SPSHAVI.Size = new System.Drawing.Size(1155, 260);
            this.SPSHAVI.TabIndex = 4;
            this.SPSHAVI.Text = "spreadsheetControl1";
            this.SPSHAVI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SPSHAVI_MouseClick);

            splitContainer7.Panel1.Controls.Add(panel4);
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            panel4.Controls.Add(btnAVISaveDetails);
            btnAVISaveDetails.Location = new System.Drawing.Point(558, 13);
            btnAVISaveDetails.Name = "btnAVISaveDetails";
            btnAVISaveDetails.Size = new System.Drawing.Size(98, 30);
            btnAVISaveDetails.TabIndex = 70;
            btnAVISaveDetails.Text = "Save Details";
            btnAVISaveDetails.UseVisualStyleBackColor = true;
            btnAVISaveDetails.Click += new System.EventHandler(this.btnAVISaveDetails_Click);

            panel4.Controls.Add(btnAVISave);
            btnAVISave.Location = new System.Drawing.Point(243, 13);
            btnAVISave.Name = "btnAVISave";
            btnAVISave.Size = new System.Drawing.Size(98, 30);
            btnAVISave.TabIndex = 66;
            btnAVISave.Text = "Save";
            btnAVISave.UseVisualStyleBackColor = true;
            btnAVISave.Click += new System.EventHandler(this.btnAVISave_Click);

            panel4.Controls.Add(txtAVITestingDate);
            txtAVITestingDate.Location = new System.Drawing.Point(13, 23);
            txtAVITestingDate.Name = "txtAVITestingDate";
            txtAVITestingDate.Size = new System.Drawing.Size(107, 20);
            txtAVITestingDate.TabIndex = 76;
            txtAVITestingDate.DoubleClick += new System.EventHandler(this.txtAVITestingDate_DoubleClick);

            panel4.Controls.Add(btnAVINext);
            btnAVINext.Location = new System.Drawing.Point(162, 24);
            btnAVINext.Name = "btnAVINext";
            btnAVINext.Size = new System.Drawing.Size(30, 20);
            btnAVINext.TabIndex = 69;
            btnAVINext.Text = ">";
            btnAVINext.UseVisualStyleBackColor = true;
            btnAVINext.Click += new System.EventHandler(this.btnAVINext_Click);

            panel4.Controls.Add(label66);
            label66.AutoSize = true;
            label66.Location = new System.Drawing.Point(16, 7);
            label66.Name = "label66";
            label66.Size = new System.Drawing.Size(80, 13);
            label66.TabIndex = 75;
            label66.Text = "Date of Testing";

            panel4.Controls.Add(btnAVIDelete);
            btnAVIDelete.Location = new System.Drawing.Point(453, 13);
            btnAVIDelete.Name = "btnAVIDelete";
            btnAVIDelete.Size = new System.Drawing.Size(98, 30);
            btnAVIDelete.TabIndex = 67;
            btnAVIDelete.Text = "Delete";
            btnAVIDelete.UseVisualStyleBackColor = true;
            btnAVIDelete.Click += new System.EventHandler(this.btnAVIDelete_Click);

            panel4.Controls.Add(btnAVIExit);
            btnAVIExit.Location = new System.Drawing.Point(1039, 13);
            btnAVIExit.Name = "btnAVIExit";
            btnAVIExit.Size = new System.Drawing.Size(98, 30);
            btnAVIExit.TabIndex = 74;
            btnAVIExit.Text = "Exit";
            btnAVIExit.UseVisualStyleBackColor = true;
            btnAVIExit.Click += new System.EventHandler(this.btnAVIExit_Click);

            panel4.Controls.Add(btnAVIPre);
            btnAVIPre.Location = new System.Drawing.Point(126, 24);
            btnAVIPre.Name = "btnAVIPre";
            btnAVIPre.Size = new System.Drawing.Size(30, 20);
            btnAVIPre.TabIndex = 68;
            btnAVIPre.Text = "<";
            btnAVIPre.UseVisualStyleBackColor = true;
            btnAVIPre.Click += new System.EventHandler(this.btnAVIPre_Click);

            panel4.Controls.Add(btnAVIPrint);
            btnAVIPrint.Location = new System.Drawing.Point(768, 13);
            btnAVIPrint.Name = "btnAVIPrint";
            btnAVIPrint.Size = new System.Drawing.Size(98, 30);
            btnAVIPrint.TabIndex = 73;
            btnAVIPrint.Text = "Print";
            btnAVIPrint.UseVisualStyleBackColor = true;
            btnAVIPrint.Click += new System.EventHandler(this.btnAVIPrint_Click);

            panel4.Controls.Add(btnAVIUpdate);
            btnAVIUpdate.Location = new System.Drawing.Point(348, 13);
            btnAVIUpdate.Name = "btnAVIUpdate";
            btnAVIUpdate.Size = new System.Drawing.Size(98, 30);
            btnAVIUpdate.TabIndex = 72;
            btnAVIUpdate.Text = "Update";
            btnAVIUpdate.UseVisualStyleBackColor = true;
            btnAVIUpdate.Click += new System.EventHandler(this.btnAVIUpdate_Click);

            panel4.Controls.Add(btnAVIDeleteDetails);
            btnAVIDeleteDetails.Location = new System.Drawing.Point(663, 13);
            btnAVIDeleteDetails.Name = "btnAVIDeleteDetails";
            btnAVIDeleteDetails.Size = new System.Drawing.Size(98, 30);
            btnAVIDeleteDetails.TabIndex = 71;
            btnAVIDeleteDetails.Text = "Delete Details";
            btnAVIDeleteDetails.UseVisualStyleBackColor = true;
            btnAVIDeleteDetails.Click += new System.EventHandler(this.btnAVIDeleteDetails_Click);

            panel4.Location = new System.Drawing.Point(3, 3);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(1153, 56);
            panel4.TabIndex = 78;

            splitContainer7.Panel2.Controls.Add(SPSHAVIDetails);
            SPSHAVIDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSHAVIDetails.Location = new System.Drawing.Point(0, 0);
            this.SPSHAVIDetails.Name = "SPSHAVIDetails";
            this.SPSHAVIDetails.Size = new System.Drawing.Size(1159, 261);
            this.SPSHAVIDetails.TabIndex = 4;
            this.SPSHAVIDetails.Text = "spreadsheetControl1";

            splitContainer7.Size = new System.Drawing.Size(1161, 595);
            splitContainer7.SplitterDistance = 328;
            splitContainer7.TabIndex = 78;

            splitContainerControl3.Horizontal = false;
            splitContainerControl3.Location = new System.Drawing.Point(0, 79);
            splitContainerControl3.Name = "splitContainerControl3";
            splitContainerControl3.Panel1.Text = "Panel1";
            splitContainerControl3.Panel2.Text = "Panel2";
            splitContainerControl3.Size = new System.Drawing.Size(0, 0);
            splitContainerControl3.SplitterPosition = 317;
            splitContainerControl3.TabIndex = 0;

            #endregion

            #region - Aggregate by Basket Method -

            this.tabLTAggBasketMethod.Controls.Add(this.splitContainer8);
            this.tabLTAggBasketMethod.Controls.Add(this.splitContainerControl4);
            this.tabLTAggBasketMethod.Location = new System.Drawing.Point(4, 40);

            #endregion
        }

        #endregion
    }
}
