/*
 * Shows the order schedule report maximised. On load it builds an rptOrderSchedule, runs it to
 * completion and hands the finished document to the docked viewer, and any failure there is shown
 * in a plain message box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DataDynamics.ActiveReports;


using DataDynamics.ActiveReports.Viewer;

namespace TRIAL.WELLATRA.OrderPurchase
{
    /// <summary>
    /// frmOrderScheduleRPT の概要の説明です。
    /// </summary>
    public class frmOrderScheduleRPT : System.Windows.Forms.Form
    {
        private DataDynamics.ActiveReports.Viewer.Viewer viewer1;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmOrderScheduleRPT()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is freed only on an explicit dispose, not on the finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.viewer1 = new DataDynamics.ActiveReports.Viewer.Viewer();
            this.SuspendLayout();
            // 
            // viewer1
            // 
            this.viewer1.BackColor = System.Drawing.SystemColors.Control;
            this.viewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.viewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewer1.Location = new System.Drawing.Point(0, 0);
            this.viewer1.Name = "viewer1";
            this.viewer1.ReportViewer.CurrentPage = 0;
            this.viewer1.ReportViewer.MultiplePageCols = 3;
            this.viewer1.ReportViewer.MultiplePageRows = 2;
            this.viewer1.Size = new System.Drawing.Size(848, 540);
            this.viewer1.TabIndex = 0;
            this.viewer1.TableOfContents.Text = "Contents";
            this.viewer1.TableOfContents.Width = 200;
            this.viewer1.Toolbar.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.viewer1.Load += new System.EventHandler(this.viewer1_Load);
            // 
            // frmOrderScheduleRPT
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(848, 540);
            this.Controls.Add(this.viewer1);
            this.Cursor = System.Windows.Forms.Cursors.No;
            this.Name = "frmOrderScheduleRPT";
            this.Text = "frmOrderScheduleRPT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmOrderScheduleRPT_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void frmOrderScheduleRPT_Load(object sender, System.EventArgs e)
        {
            try
            {
                rptOrderSchedule rpt = new rptOrderSchedule();
                rpt.Run();

                // Run has already finished here, so the viewer gets pages already built from the
                // shared Singleton data.
                viewer1.Document = rpt.Document;

            }
            catch(Exception erc)
            {
                MessageBox.Show(erc.Message);
            }

        }

        private void viewer1_Load(object sender, System.EventArgs e)
        {

        }
    }
}
