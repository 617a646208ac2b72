/*
 * A modal options dialog that loads global settings from the SysConfigMgr singleton into its
 * controls, then saves them back when OK is clicked. On OK, each private Get helper reads one
 * control, writes that value through CommonUtility.CommMethod.WriteValue under its own section and
 * key, and returns it, so the OK handler can pass the same value to the matching SysConfigMgr
 * setter. Every setting is therefore saved twice, once through each route. A shared change flag,
 * together with the OK dialog result, decides whether the task grid is refreshed when the form
 * closes.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using HttpUtil;
using Telsavia.DataSource;
using Telsavia.UIManage;
using System;
using System.Collections.Generic;

namespace Telsavia.DXForm
{
	public class XtraFrmGloableOption : XtraForm
	{
		/// <summary>
		/// Set by one shared SelectedIndexChanged handler wired to the color style, net type,
		/// browser, backstage interface and rank place condition combos; only FormClosed reads and
		/// clears it.
		/// </summary>
		private bool _bColorStyleChanged;

		/// <summary>
		/// Value loaded at construction, kept so that GetAccUsingCtl can tell whether the user
		/// actually changed the selection.
		/// </summary>
		private int _accUsingCtl;

		/// <summary>
		/// Owns contextMenuStrip1 and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private SimpleButton btnOK;

		private SimpleButton btnCancel;

		private LabelControl labelControl1;

		private LabelControl labelControl2;

		private RadioGroup radioGroup1;

		private ComboBoxEdit cbxInterfaceType;

		private LabelControl labelControl3;

		private ComboBoxEdit cbxCommunicationRate;

		private LabelControl labelControl4;

		private ComboBoxEdit cbxMicrAdjust;

		private LabelControl labelControl5;

		private ComboBoxEdit cbxColorStyle;

		private LabelControl labelControl6;

		private ComboBoxEdit cbxNetType;

		private LabelControl labelControl7;

		private ComboBoxEdit cbxBrowser;

		private LabelControl labelControl8;

		private ComboBoxEdit cbxBackstageInterface;

		private System.Windows.Forms.Label lbwaittime;

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

		private TextEdit textBox1;

		private System.Windows.Forms.Label label1;

		private ComboBoxEdit cbxTimeSpan;

		private LabelControl labelControl9;

		private System.Windows.Forms.Label label2;

		private ComboBoxEdit cbxShowTotal;

		private System.Windows.Forms.Label label3;

		private ComboBoxEdit cbxRankPlaceCondition;

		private System.Windows.Forms.Label label4;

		private ComboBoxEdit cbeAccUsingCtl;

		private System.Windows.Forms.Label label5;

		private ComboBoxEdit cbxBaiduException;

		/// <summary>
		/// Maps stored values onto control indices. A true boolean selects index 0, so a recorded
		/// setting picks the first radio item. Integer settings are used directly as indices, so
		/// they must fall inside each combo's item count (0 to 2 for the rate). Browser and rank
		/// condition are restored by display text instead.
		/// </summary>
		public XtraFrmGloableOption()
		{
			this.InitializeComponent();
			InterfaceType interfaceType = SysConfigMgr.GetInstance().GetInterfaceType();
			if (interfaceType == InterfaceType.NORMAL)
			{
				this.cbxInterfaceType.SelectedIndex = 0;
			}
			else
			{
				this.cbxInterfaceType.SelectedIndex = 1;
			}
			bool recordYesOrNo = SysConfigMgr.GetInstance().GetRecordYesOrNo();
			if (recordYesOrNo)
			{
				this.radioGroup1.SelectedIndex = 0;
			}
			else
			{
				this.radioGroup1.SelectedIndex = 1;
			}
			int communicationRate = SysConfigMgr.GetInstance().GetCommunicationRate();
			this.cbxCommunicationRate.SelectedIndex = communicationRate;
			bool adjustMode = SysConfigMgr.GetInstance().GetAdjustMode();
			if (adjustMode)
			{
				this.cbxMicrAdjust.SelectedIndex = 0;
			}
			else
			{
				this.cbxMicrAdjust.SelectedIndex = 1;
			}
			this.cbxColorStyle.SelectedIndex = SysConfigMgr.GetInstance().GetColorChangeStyle();
			this.cbxNetType.SelectedIndex = SysConfigMgr.GetInstance().GetNetType();
			this.cbxBrowser.Text = SysConfigMgr.GetInstance().GetBrowser();
			this.textBox1.Text = SysConfigMgr.GetInstance().GetWaitTime().ToString();
			this.cbxBackstageInterface.SelectedIndex = SysConfigMgr.GetInstance().GetBackstageInterface();
			this.cbxTimeSpan.SelectedIndex = SysConfigMgr.GetInstance().GetTimeSpan();
			this.cbxShowTotal.SelectedIndex = SysConfigMgr.GetInstance().GetRankType();
			this.cbxRankPlaceCondition.Text = SysConfigMgr.GetInstance().GetRankPlaceCondition();
			this._accUsingCtl = SysConfigMgr.GetInstance().GetAccUsingCtl();
			// Any nonzero stored value selects index 1, the second item.
			if (this._accUsingCtl == 0)
			{
				this.cbeAccUsingCtl.SelectedIndex = 0;
			}
			else
			{
				this.cbeAccUsingCtl.SelectedIndex = 1;
			}
			bool baiduException = SysConfigMgr.GetInstance().GetBaiduException();
			if (baiduException)
			{
				this.cbxBaiduException.SelectedIndex = 0;
				// Returning here only skips the assignment for the false case.
				return;
			}
			this.cbxBaiduException.SelectedIndex = 1;
		}

		/// <summary>
		/// btnOK's DialogResult is OK, so the dialog closes after this runs; Cancel has no handler
		/// and saves nothing. GetAccUsingCtl must run before _accUsingCtl changes, because it
		/// compares against that field.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			SysConfigMgr.GetInstance().SetInterfaceType(this.GetInterfaceType());
			SysConfigMgr.GetInstance().SetRecordYesOrNo(this.GetRecordYesOrNo());
			SysConfigMgr.GetInstance().SetCommunicationRate(this.GetCommunicationRate());
			SysConfigMgr.GetInstance().SetAdjustMode(this.GetAdjustMode());
			SysConfigMgr.GetInstance().SetColorChangeStyle(this.GetColorChangeStyle());
			SysConfigMgr.GetInstance().SetNetType(this.GetNetType());
			SysConfigMgr.GetInstance().SetBrowser(this.GetBrowser());
			SysConfigMgr.GetInstance().SetBackstageInterface(this.GetBackstageInterface());
			SysConfigMgr.GetInstance().SetWaitTime(this.GetWaitTime());
			SysConfigMgr.GetInstance().SetTimeSpan(this.GetTimeSpan());
			SysConfigMgr.GetInstance().SetRankType(this.GetRankType());
			SysConfigMgr.GetInstance().SetRankPlaceCondition(this.GetRankPlaceCondition());
			SysConfigMgr.GetInstance().SetAccUsingCtl(this.GetAccUsingCtl());
			SysConfigMgr.GetInstance().SetBaiDuException(this.GetBaiduException());
		}

		/// <summary>
		/// Index 1 gives BAIDUAPI and writes "1"; any other index, including -1 for no selection,
		/// falls back to NORMAL and "0".
		/// </summary>
		private InterfaceType GetInterfaceType()
		{
			InterfaceType interfaceType;
			switch (this.cbxInterfaceType.SelectedIndex)
			{
			case 0:
				interfaceType = InterfaceType.NORMAL;
				CommonUtility.CommMethod.WriteValue("ITERFACETYPE", "Itype", "0");
				break;
			case 1:
				interfaceType = InterfaceType.BAIDUAPI;
				CommonUtility.CommMethod.WriteValue("ITERFACETYPE", "Itype", "1");
				break;
			default:
				interfaceType = InterfaceType.NORMAL;
				CommonUtility.CommMethod.WriteValue("ITERFACETYPE", "Itype", "0");
				break;
			}
			return interfaceType;
		}

		/// <summary>
		/// Radio index 0 writes "1" and returns true; every other index writes "0" and returns
		/// false.
		/// </summary>
		private bool GetRecordYesOrNo()
		{
			bool result = false;
			if (this.radioGroup1.SelectedIndex == 0)
			{
				CommonUtility.CommMethod.WriteValue("RECORDING", "Record", "1");
				result = true;
			}
			else
			{
				CommonUtility.CommMethod.WriteValue("RECORDING", "Record", "0");
			}
			return result;
		}

		/// <summary>
		/// The raw index is returned even in the default case. For example, an index of -1 writes
		/// "1" but passes -1 to SetCommunicationRate.
		/// </summary>
		private int GetCommunicationRate()
		{
			int selectedIndex = this.cbxCommunicationRate.SelectedIndex;
			switch (selectedIndex)
			{
			case 0:
				CommonUtility.CommMethod.WriteValue("COMMUNICATIONRATE", "Rate", "0");
				break;
			case 1:
				CommonUtility.CommMethod.WriteValue("COMMUNICATIONRATE", "Rate", "1");
				break;
			case 2:
				CommonUtility.CommMethod.WriteValue("COMMUNICATIONRATE", "Rate", "2");
				break;
			default:
				CommonUtility.CommMethod.WriteValue("COMMUNICATIONRATE", "Rate", "1");
				break;
			}
			return selectedIndex;
		}

		/// <summary>
		/// Only index 0 counts as enabled; index 1 and any other value write "0" and return false.
		/// </summary>
		private bool GetAdjustMode()
		{
			bool result = true;
			switch (this.cbxMicrAdjust.SelectedIndex)
			{
			case 0:
				result = true;
				CommonUtility.CommMethod.WriteValue("ADJUSTMODE", "MicrAdjust", "1");
				break;
			case 1:
				result = false;
				CommonUtility.CommMethod.WriteValue("ADJUSTMODE", "MicrAdjust", "0");
				break;
			default:
				result = false;
				CommonUtility.CommMethod.WriteValue("ADJUSTMODE", "MicrAdjust", "0");
				break;
			}
			return result;
		}

		/// <summary>
		/// Writes the index as text, so a missing selection would be stored as "-1".
		/// </summary>
		private int GetColorChangeStyle()
		{
			int selectedIndex = this.cbxColorStyle.SelectedIndex;
			CommonUtility.CommMethod.WriteValue("COLORCHANGESTYLE", "ColorChangeStyle", selectedIndex.ToString());
			return selectedIndex;
		}

		private int GetNetType()
		{
			int selectedIndex = this.cbxNetType.SelectedIndex;
			CommonUtility.CommMethod.WriteValue("NETTYPE", "NetType", selectedIndex.ToString());
			return selectedIndex;
		}

		/// <summary>
		/// Saves the display text, which the constructor later restores through Text rather than by
		/// index.
		/// </summary>
		private string GetBrowser()
		{
			string text = this.cbxBrowser.Text;
			CommonUtility.CommMethod.WriteValue("BROWSER", "BrowserName", text);
			return text;
		}

		/// <summary>
		/// The text is converted with StringToInt, and the KeyPress filter keeps it to digits
		/// without a leading zero.
		/// </summary>
		private int GetWaitTime()
		{
			int num = CommonUtility.CommMethod.StringToInt(this.textBox1.Text);
			CommonUtility.CommMethod.WriteValue("WATETIME", "WaitTime", num.ToString());
			return num;
		}

		private int GetBackstageInterface()
		{
			int selectedIndex = this.cbxBackstageInterface.SelectedIndex;
			CommonUtility.CommMethod.WriteValue("BACKSTAGEINTERFACE", "BackstageInterface", selectedIndex.ToString());
			return selectedIndex;
		}

		private int GetTimeSpan()
		{
			int selectedIndex = this.cbxTimeSpan.SelectedIndex;
			CommonUtility.CommMethod.WriteValue("TIMESPAN", "TimeSpan", selectedIndex.ToString());
			return selectedIndex;
		}

		private int GetRankType()
		{
			int selectedIndex = this.cbxShowTotal.SelectedIndex;
			CommonUtility.CommMethod.WriteValue("RANKTYPE", "RankType", selectedIndex.ToString());
			return selectedIndex;
		}

		/// <summary>
		/// Only raises the flag; the refresh itself is deferred to FormClosed, so cancelling
		/// discards it.
		/// </summary>
		private void cbxColorStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this._bColorStyleChanged = true;
		}

		/// <summary>
		/// Refreshes only when the dialog closed with OK and a watched combo changed. The flag is
		/// cleared first, and a null grid view skips the refresh.
		/// </summary>
		private void XtraFrmGloableOption_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (System.Windows.Forms.DialogResult.OK == this.DialogResult && this._bColorStyleChanged)
			{
				this._bColorStyleChanged = false;
				GridView taskInfoGridView = UIManager.Manager.GetTaskInfoGridView();
				if (taskInfoGridView == null)
				{
					return;
				}
				taskInfoGridView.RefreshData();
			}
		}

		/// <summary>
		/// Returns true when the key should be rejected. Any character outside 48 to 57 (ASCII
		/// digits) is rejected except 8 (backspace). A '0' is also rejected when the box is empty
		/// or the caret is at position 0, so "0" or "05" cannot be typed, while "10" can because
		/// its zero goes in at position 1.
		/// </summary>
		private bool isNumber(char s)
		{
			bool result = false;
			int num = (int)s;
			if (num < 48 || num > 57)
			{
				if (num != 8)
				{
					result = true;
				}
			}
			if (48 == num)
			{
				if (this.textBox1.Text.Length <= 0)
				{
					result = true;
				}
				else if (this.textBox1.SelectionStart == 0)
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Setting Handled to true swallows the character, so rejected keys never reach the text.
		/// </summary>
		private void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = this.isNumber(e.KeyChar);
		}

		/// <summary>
		/// Like the browser setting, stored as display text and restored through Text.
		/// </summary>
		private string GetRankPlaceCondition()
		{
			string text = this.cbxRankPlaceCondition.Text;
			CommonUtility.CommMethod.WriteValue("RANKPLACECONDITION", "RankPlaceCondition", text);
			return text;
		}

		/// <summary>
		/// QueryDeal is updated only when the index differs from the value loaded at startup, with
		/// index 1 meaning enabled. The WriteValue call happens on every save.
		/// </summary>
		private int GetAccUsingCtl()
		{
			int selectedIndex = this.cbeAccUsingCtl.SelectedIndex;
			if (this._accUsingCtl != selectedIndex)
			{
				QueryRank.QueryDeal.GetInstance().SetAccUsingCtl(selectedIndex == 1);
			}
			CommonUtility.CommMethod.WriteValue("ACCUSINGCTL", "AccUsingCtl", selectedIndex.ToString());
			return selectedIndex;
		}

		/// <summary>
		/// Returns the index itself. In the constructor a true setting maps to index 0, so here 0
		/// stands for the first item.
		/// </summary>
		private int GetBaiduException()
		{
			int selectedIndex = this.cbxBaiduException.SelectedIndex;
			CommonUtility.CommMethod.WriteValue("BAIDUEXCEPTION", "BaiduException", selectedIndex.ToString());
			return selectedIndex;
		}

		/// <summary>
		/// Disposes the designer container, and with it the context menu, before the base form
		/// cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The micro-adjust combo and its label are hidden but still loaded and
		/// saved, and the wait-time box gets its own empty context menu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Telsavia.DXForm.XtraFrmGloableOption));
			this.btnOK = new SimpleButton();
			this.btnCancel = new SimpleButton();
			this.labelControl1 = new LabelControl();
			this.labelControl2 = new LabelControl();
			this.radioGroup1 = new RadioGroup();
			this.cbxInterfaceType = new ComboBoxEdit();
			this.labelControl3 = new LabelControl();
			this.cbxCommunicationRate = new ComboBoxEdit();
			this.labelControl4 = new LabelControl();
			this.cbxMicrAdjust = new ComboBoxEdit();
			this.labelControl5 = new LabelControl();
			this.cbxColorStyle = new ComboBoxEdit();
			this.labelControl6 = new LabelControl();
			this.cbxNetType = new ComboBoxEdit();
			this.labelControl7 = new LabelControl();
			this.cbxBrowser = new ComboBoxEdit();
			this.labelControl8 = new LabelControl();
			this.cbxBackstageInterface = new ComboBoxEdit();
			this.lbwaittime = new System.Windows.Forms.Label();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.textBox1 = new TextEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.cbxTimeSpan = new ComboBoxEdit();
			this.labelControl9 = new LabelControl();
			this.label2 = new System.Windows.Forms.Label();
			this.cbxShowTotal = new ComboBoxEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.cbxRankPlaceCondition = new ComboBoxEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.cbeAccUsingCtl = new ComboBoxEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.cbxBaiduException = new ComboBoxEdit();
			this.radioGroup1.Properties.BeginInit();
			this.cbxInterfaceType.Properties.BeginInit();
			this.cbxCommunicationRate.Properties.BeginInit();
			this.cbxMicrAdjust.Properties.BeginInit();
			this.cbxColorStyle.Properties.BeginInit();
			this.cbxNetType.Properties.BeginInit();
			this.cbxBrowser.Properties.BeginInit();
			this.cbxBackstageInterface.Properties.BeginInit();
			this.textBox1.Properties.BeginInit();
			this.cbxTimeSpan.Properties.BeginInit();
			this.cbxShowTotal.Properties.BeginInit();
			this.cbxRankPlaceCondition.Properties.BeginInit();
			this.cbeAccUsingCtl.Properties.BeginInit();
			this.cbxBaiduException.Properties.BeginInit();
			base.SuspendLayout();
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(146, 459);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "确定";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(232, 459);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "取消";
			this.labelControl1.Location = new System.Drawing.Point(49, 15);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(52, 14);
			this.labelControl1.TabIndex = 3;
			this.labelControl1.Text = "接口类型:";
			this.labelControl2.Location = new System.Drawing.Point(49, 62);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(52, 14);
			this.labelControl2.TabIndex = 4;
			this.labelControl2.Text = "任务日志:";
			this.radioGroup1.Location = new System.Drawing.Point(117, 38);
			this.radioGroup1.Name = "radioGroup1";
			this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]
			{
				new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "任务完成后生成报表"),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "任务完成后不生成报表")
			});
			this.radioGroup1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radioGroup1.Size = new System.Drawing.Size(190, 67);
			this.radioGroup1.TabIndex = 5;
			this.cbxInterfaceType.EditValue = "普通";
			this.cbxInterfaceType.Location = new System.Drawing.Point(117, 12);
			this.cbxInterfaceType.Name = "cbxInterfaceType";
			this.cbxInterfaceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.cbxInterfaceType.Properties.Items.AddRange(new object[]
			{
				"普通",
				"百度API"
			});
			this.cbxInterfaceType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbxInterfaceType.Size = new System.Drawing.Size(190, 20);
			this.cbxInterfaceType.TabIndex = 6;
			this.labelControl3.Location = new System.Drawing.Point(49, 119);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(52, 14);
			this.labelControl3.TabIndex = 7;
			this.labelControl3.Text = "交互频率:";
			this.cbxCommunicationRate.EditValue = "高";
			this.cbxCommunicationRate.Location = new System.Drawing.Point(117, 116);
			this.cbxCommunicationRate.Name = "cbxCommunicationRate";
			this.cbxCommunicationRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.cbxCommunicationRate.Properties.Items.AddRange(new object[]
			{
				"高",
				"中",
				"低"
			});
			this.cbxCommunicationRate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbxCommunicationRate.Size = new System.Drawing.Size(190, 20);
			this.cbxCommunicationRate.TabIndex = 8;
			this.labelControl4.Location = new System.Drawing.Point(49, 151);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(52, 14);
			this.labelControl4.TabIndex = 9;
			this.labelControl4.Text = "微调模式:";
			this.labelControl4.Visible = false;
			this.cbxMicrAdjust.EditValue = "开启";
			this.cbxMicrAdjust.Location = new System.Drawing.Point(117, 148);
			this.cbxMicrAdjust.Name = "cbxMicrAdjust";
			this.cbxMicrAdjust.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.cbxMicrAdjust.Properties.Items.AddRange(new object[]
			{
				"开启",
				"关闭"
			});
			this.cbxMicrAdjust.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbxMicrAdjust.Size = new System.Drawing.Size(190, 20);
			this.cbxMicrAdjust.TabIndex = 10;
			this.cbxMicrAdjust.Visible = false;
			this.labelControl5.Location = new System.Drawing.Point(49, 152);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(52, 14);
			this.labelControl5.TabIndex = 9;
			this.labelControl5.Text = "颜色改变:";
			this.cbxColorStyle.EditValue = "单元格";
			this.cbxColorStyle.Location = new System.Drawing.Point(117, 149);
			this.cbxColorStyle.Name = "cbxColorStyle";
			this.cbxColorStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.cbxColorStyle.Properties.Items.AddRange(new object[]
			{
				"整行",
				"单元格"
			});
			this.cbxColorStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbxColorStyle.Size = new System.Drawing.Size(190, 20);
			this.cbxColorStyle.TabIndex = 10;
			this.cbxColorStyle.SelectedIndexChanged += new System.EventHandler(this.cbxColorStyle_SelectedIndexChanged);
			this.labelControl6.Location = new System.Drawing.Point(49, 183);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(52, 14);
			this.labelControl6.TabIndex = 9;
			this.labelControl6.Text = "网络设置:";
			this.cbxNetType.EditValue = "电信";
			this.cbxNetType.Location = new System.Drawing.Point(117, 180);
			this.cbxNetType.Name = "cbxNetType";
			this.cbxNetType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.cbxNetType.Properties.Items.AddRange(new object[]
			{
				"电信",
				"其他"
			});
			this.cbxNetType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbxNetType.Size = new System.Drawing.Size(190, 20);
			this.cbxNetType.TabIndex = 10;
			this.cbxNetType.SelectedIndexChanged += new System.EventHandler(this.cbxColorStyle_SelectedIndexChanged);
			this.labelControl7.Location = new System.Drawing.Point(35, 242);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(64, 14);
			this.labelControl7.TabIndex = 9;
			this.labelControl7.Text = "浏览器选择:";
			this.cbxBrowser.EditValue = "IE8浏览器";
			this.cbxBrowser.Location = new System.Drawing.Point(117, 239);
			this.cbxBrowser.Name = "cbxBrowser";
			this.cbxBrowser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.cbxBrowser.Properties.Items.AddRange(new object[]
			{
				"IE7浏览器",
				"IE8浏览器",
				"IE9浏览器",
				"IE10浏览器",
				"火狐浏览器",
				"谷歌浏览器",
				"百度浏览器",
				"世界之窗浏览器",
				"搜狗浏览器",
				"随机"
			});
			this.cbxBrowser.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbxBrowser.Size = new System.Drawing.Size(190, 20);
			this.cbxBrowser.TabIndex = 10;
			this.cbxBrowser.SelectedIndexChanged += new System.EventHandler(this.cbxColorStyle_SelectedIndexChanged);
			this.labelControl8.Location = new System.Drawing.Point(49, 212);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(52, 14);
			this.labelControl8.TabIndex = 9;
			this.labelControl8.Text = "实况接口:";
			this.cbxBackstageInterface.EditValue = "经典";
			this.cbxBackstageInterface.Location = new System.Drawing.Point(117, 209);
			this.cbxBackstageInterface.Name = "cbxBackstageInterface";
			this.cbxBackstageInterface.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.cbxBackstageInterface.Properties.Items.AddRange(new object[]
			{
				"经典",
				"新版"
			});
			this.cbxBackstageInterface.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbxBackstageInterface.Size = new System.Drawing.Size(190, 20);
			this.cbxBackstageInterface.TabIndex = 10;
			this.cbxBackstageInterface.SelectedIndexChanged += new System.EventHandler(this.cbxColorStyle_SelectedIndexChanged);
			this.lbwaittime.AutoSize = true;
			this.lbwaittime.Location = new System.Drawing.Point(20, 274);
			this.lbwaittime.Name = "lbwaittime";
			this.lbwaittime.Size = new System.Drawing.Size(83, 14);
			this.lbwaittime.TabIndex = 11;
			this.lbwaittime.Text = "调价等待时间:";
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
			this.textBox1.Location = new System.Drawing.Point(117, 271);
			this.textBox1.Name = "textBox1";
			this.textBox1.Properties.ContextMenuStrip = this.contextMenuStrip1;
			this.textBox1.Size = new System.Drawing.Size(190, 20);
			this.textBox1.TabIndex = 14;
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 429);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(95, 14);
			this.label1.TabIndex = 11;
			this.label1.Text = "统计数据时间段:";
			this.cbxTimeSpan.Location = new System.Drawing.Point(117, 426);
			this.cbxTimeSpan.Name = "cbxTimeSpan";
			this.cbxTimeSpan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.cbxTimeSpan.Properties.Items.AddRange(new object[]
			{
				"一周",
				"一月",
				"一年",
				"全部"
			});
			this.cbxTimeSpan.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbxTimeSpan.Size = new System.Drawing.Size(88, 20);
			this.cbxTimeSpan.TabIndex = 14;
			this.labelControl9.Appearance.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.labelControl9.Location = new System.Drawing.Point(211, 428);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(96, 14);
			this.labelControl9.TabIndex = 15;
			this.labelControl9.Text = "（修改后请同步）";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(18, 304);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(85, 14);
			this.label2.TabIndex = 11;
			this.label2.Text = "PC和移动排名:";
			this.cbxShowTotal.Location = new System.Drawing.Point(117, 301);
			this.cbxShowTotal.Name = "cbxShowTotal";
			this.cbxShowTotal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.cbxShowTotal.Properties.Items.AddRange(new object[]
			{
				"不同时显示",
				"同时显示"
			});
			this.cbxShowTotal.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbxShowTotal.Size = new System.Drawing.Size(190, 20);
			this.cbxShowTotal.TabIndex = 14;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(32, 337);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(71, 14);
			this.label3.TabIndex = 16;
			this.label3.Text = "到位率设置:";
			this.cbxRankPlaceCondition.EditValue = "不浮动";
			this.cbxRankPlaceCondition.Location = new System.Drawing.Point(117, 331);
			this.cbxRankPlaceCondition.Name = "cbxRankPlaceCondition";
			this.cbxRankPlaceCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.cbxRankPlaceCondition.Properties.Items.AddRange(new object[]
			{
				"不浮动",
				"向上浮动两位",
				"向下浮动两位",
				"上下浮动一位"
			});
			this.cbxRankPlaceCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbxRankPlaceCondition.Size = new System.Drawing.Size(190, 20);
			this.cbxRankPlaceCondition.TabIndex = 10;
			this.cbxRankPlaceCondition.SelectedIndexChanged += new System.EventHandler(this.cbxColorStyle_SelectedIndexChanged);
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(20, 364);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(83, 14);
			this.label4.TabIndex = 17;
			this.label4.Text = "账号使用频率:";
			this.cbeAccUsingCtl.EditValue = "不控制";
			this.cbeAccUsingCtl.Location = new System.Drawing.Point(117, 361);
			this.cbeAccUsingCtl.Name = "cbeAccUsingCtl";
			this.cbeAccUsingCtl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.cbeAccUsingCtl.Properties.Items.AddRange(new object[]
			{
				"不控制",
				"控制"
			});
			this.cbeAccUsingCtl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbeAccUsingCtl.Size = new System.Drawing.Size(190, 20);
			this.cbeAccUsingCtl.TabIndex = 18;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(20, 396);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(83, 14);
			this.label5.TabIndex = 19;
			this.label5.Text = "百度异常处理:";
			this.cbxBaiduException.Location = new System.Drawing.Point(116, 394);
			this.cbxBaiduException.Name = "cbxBaiduException";
			this.cbxBaiduException.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.cbxBaiduException.Properties.Items.AddRange(new object[]
			{
				"启用",
				"禁用"
			});
			this.cbxBaiduException.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbxBaiduException.Size = new System.Drawing.Size(191, 20);
			this.cbxBaiduException.TabIndex = 20;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(333, 490);
			base.Controls.Add(this.cbxBaiduException);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.cbeAccUsingCtl);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.cbxTimeSpan);
			base.Controls.Add(this.textBox1);
			base.Controls.Add(this.cbxShowTotal);
			base.Controls.Add(this.labelControl9);
			base.Controls.Add(this.cbxBrowser);
			base.Controls.Add(this.cbxBackstageInterface);
			base.Controls.Add(this.lbwaittime);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.cbxNetType);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.labelControl8);
			base.Controls.Add(this.labelControl7);
			base.Controls.Add(this.labelControl6);
			base.Controls.Add(this.cbxColorStyle);
			base.Controls.Add(this.cbxRankPlaceCondition);
			base.Controls.Add(this.labelControl5);
			base.Controls.Add(this.cbxMicrAdjust);
			base.Controls.Add(this.labelControl4);
			base.Controls.Add(this.cbxCommunicationRate);
			base.Controls.Add(this.labelControl3);
			base.Controls.Add(this.cbxInterfaceType);
			base.Controls.Add(this.radioGroup1);
			base.Controls.Add(this.labelControl2);
			base.Controls.Add(this.labelControl1);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "XtraFrmGloableOption";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "全局设置";
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XtraFrmGloableOption_FormClosed);
			this.radioGroup1.Properties.EndInit();
			this.cbxInterfaceType.Properties.EndInit();
			this.cbxCommunicationRate.Properties.EndInit();
			this.cbxMicrAdjust.Properties.EndInit();
			this.cbxColorStyle.Properties.EndInit();
			this.cbxNetType.Properties.EndInit();
			this.cbxBrowser.Properties.EndInit();
			this.cbxBackstageInterface.Properties.EndInit();
			this.textBox1.Properties.EndInit();
			this.cbxTimeSpan.Properties.EndInit();
			this.cbxShowTotal.Properties.EndInit();
			this.cbxRankPlaceCondition.Properties.EndInit();
			this.cbeAccUsingCtl.Properties.EndInit();
			this.cbxBaiduException.Properties.EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
