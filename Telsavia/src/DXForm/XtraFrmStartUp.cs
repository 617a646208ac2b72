/*
 * Startup splash screen built on the DevExpress SplashScreen: a picture above a label reading the
 * application-is-starting text, with a thin marquee progress bar along the bottom edge. Commands
 * sent to the screen are passed unchanged to the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraSplashScreen;

namespace Telsavia.DXForm
{
    /// <summary>
    /// 启动友情提示界面
    /// </summary>
    public class XtraFrmStartUp : SplashScreen
    {
        private IContainer components;
        private MarqueeProgressBarControl marqueeProgressBarControl1;
        private LabelControl lblStartUpInfo;
        private PictureEdit pictureEdit;
        private PictureEdit pictureEditNotMedical;

        #region 窗体构造
        public XtraFrmStartUp()
        {
            InitializeComponent();
            // The two pictures sit at almost the same position with the same size, so these flags
            // decide which image appears; here pictureEditNotMedical is shown and pictureEdit is
            // hidden.
            this.pictureEditNotMedical.Visible      = true;
            this.pictureEdit.Visible                = false;
        }

        public override void ProcessCommand(Enum cmd, object arg)
        {
            base.ProcessCommand(cmd, arg);
        }

        #endregion

        #region 释放构造
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(XtraFrmStartUp));
            this.marqueeProgressBarControl1 = new MarqueeProgressBarControl();
            this.lblStartUpInfo = new LabelControl();
            this.pictureEdit = new PictureEdit();
            this.pictureEditNotMedical = new PictureEdit();
            ((ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.pictureEditNotMedical.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new Point(0, 282);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new Size(490, 5);
            this.marqueeProgressBarControl1.TabIndex = 5;
            // 
            // lblStartUpInfo
            // 
            this.lblStartUpInfo.Location = new Point(8, 263);
            this.lblStartUpInfo.Name = "lblStartUpInfo";
            this.lblStartUpInfo.Size = new Size(120, 14);
            this.lblStartUpInfo.TabIndex = 7;
            this.lblStartUpInfo.Text = "正在启动应用程序......";
            // 
            // pictureEdit
            // 
            this.pictureEdit.EditValue = resources.GetObject("pictureEdit.EditValue");
            this.pictureEdit.Location = new Point(12, 11);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.AllowFocused = false;
            this.pictureEdit.Properties.Appearance.BackColor = Color.Transparent;
            this.pictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            this.pictureEdit.Properties.ShowMenu = false;
            this.pictureEdit.Size = new Size(467, 224);
            this.pictureEdit.TabIndex = 9;
            // 
            // pictureEditNotMedical
            // 
            this.pictureEditNotMedical.EditValue = resources.GetObject("pictureEditNotMedical.EditValue");
            this.pictureEditNotMedical.Location = new Point(12, 12);
            this.pictureEditNotMedical.Name = "pictureEditNotMedical";
            this.pictureEditNotMedical.Properties.AllowFocused = false;
            this.pictureEditNotMedical.Properties.Appearance.BackColor = Color.Transparent;
            this.pictureEditNotMedical.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditNotMedical.Properties.BorderStyle = BorderStyles.NoBorder;
            this.pictureEditNotMedical.Properties.ShowMenu = false;
            this.pictureEditNotMedical.Size = new Size(467, 224);
            this.pictureEditNotMedical.TabIndex = 10;
            // 
            // XtraFrmStartUp
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(489, 289);
            this.Controls.Add(this.pictureEditNotMedical);
            this.Controls.Add(this.pictureEdit);
            this.Controls.Add(this.lblStartUpInfo);
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Name = "XtraFrmStartUp";
            this.Text = "Form1";
            ((ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            ((ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.pictureEditNotMedical.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
