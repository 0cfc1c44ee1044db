/*
 * A dialog that deletes rows of the active Excel sheet that repeat a value in a chosen column. On
 * Load, LoadColumns is queued to fill the combo box from the first row of the used range. The
 * button handler then runs Excel's RemoveDuplicates on that column and reports how many rows
 * disappeared.
 */
using Excel2SMS.code;
using ExcelAddIn1;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Excel2SMS.wins
{
	public class repeated_works_delete : Form
	{
		private Language languageCnt;

		private IContainer components;

		private Panel panel4;

		private Panel panel1;

		private Panel panel2;

		private Label label31;

		private Label label1;

		private Button _workButton;

		private StatusStrip statusStrip1;

		private ToolStripProgressBar _tp;

		private ToolStripStatusLabel _ts;

		private ComboBox _columns;

		private WorkType workType = WorkType.REMOVE;

		public repeated_works_delete()
		{
			this.InitializeComponent();
			this.workType = WorkType.REMOVE;
			this.languageCnt = new Language(this);
			Excel2SMS.code.style.changer.button(this._workButton);
			if (this.workType == WorkType.FIND)
			{
				this._workButton.Text = "Mükerrer Kayıtları İşaretle";
				return;
			}
			this._workButton.Text = "Mükerrer Kayıtları Temizle";
		}

		private void LoadColumns()
		{
			this._ts.Text = this.languageCnt.getValue("Excel Sütun adları okunuyor");
			// Lets the status text paint before the blocking Excel read.
			System.Windows.Forms.Application.DoEvents();
			Worksheet activeSheet = (Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
			this._columns.Items.Clear();
			try
			{
				// Row 1 of UsedRange is the first used row, not necessarily sheet row 1; item i-1
				// of the list stands for used-range column i.
				Range headerRow = (Range)activeSheet.UsedRange.Rows[1, Missing.Value];
				for (int i = 1; i <= headerRow.Cells.Count; i++)
				{
					string str = Convert.ToString(((Range)headerRow.Cells[i, Missing.Value]).get_Value(Missing.Value));
					this._columns.Items.Add(str);
				}
			}
			catch
			{
			}
			// If the header read failed, the list has no items and there is nothing to select.
			if (this._columns.Items.Count > 0)
			{
				this._columns.SelectedIndex = 0;
			}
			this._tp.Visible = false;
			this._ts.Text = this.languageCnt.getValue("Excel Sütun adları okuma işlemi tamamlandı.");
		}

		private void _workButton_Click(object sender, EventArgs e)
		{
			Range usedRange = ((Worksheet)Globals.ThisAddIn.Application.ActiveSheet).UsedRange;
			int rowCount = usedRange.Rows.Count;
			// DoEvents runs before the message, so the button is off until the message is closed.
			this._workButton.Enabled = false;
			// SelectedIndex + 1 turns the zero-based item into a one-based column, so the third
			// item checks column 3; xlYes keeps the first row as a header.
			usedRange.RemoveDuplicates(this._columns.SelectedIndex + 1, XlYesNoGuess.xlYes);
			this._ts.Text = string.Format(this.languageCnt.getValue("Mükkerer Kayıtlar Excel Listesinden Silindi"));
			System.Windows.Forms.Application.DoEvents();
			usedRange = ((Worksheet)Globals.ThisAddIn.Application.ActiveSheet).UsedRange;
			int remainingRowCount = usedRange.Rows.Count;
			// For example, 120 rows before and 95 after gives 25 reported.
			int removedRow = rowCount - remainingRowCount;
			MessageBox.Show(string.Format(this.languageCnt.getValue("remove-repeadted-ok", "Mükerrer kayıtlar silindi, Toplam Silinen kayıt sayısı : {0}"), removedRow));
			this._workButton.Enabled = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(repeated_works_delete));
			this.panel4 = new Panel();
			this.panel1 = new Panel();
			this._columns = new ComboBox();
			this._workButton = new Button();
			this.label1 = new Label();
			this.panel2 = new Panel();
			this.label31 = new Label();
			this.statusStrip1 = new StatusStrip();
			this._tp = new ToolStripProgressBar();
			this._ts = new ToolStripStatusLabel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			base.SuspendLayout();
			this.panel4.BackColor = System.Drawing.Color.FromArgb(51, 107, 79);
			this.panel4.Location = new System.Drawing.Point(12, 157);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(477, 2);
			this.panel4.TabIndex = 21;
			this.panel1.BackColor = System.Drawing.Color.FromArgb(232, 228, 217);
			this.panel1.Controls.Add(this._columns);
			this.panel1.Controls.Add(this._workButton);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Location = new System.Drawing.Point(12, 32);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(10);
			this.panel1.Size = new System.Drawing.Size(477, 125);
			this.panel1.TabIndex = 20;
			this._columns.DropDownStyle = ComboBoxStyle.DropDownList;
			this._columns.FormattingEnabled = true;
			this._columns.Location = new System.Drawing.Point(105, 13);
			this._columns.Name = "_columns";
			this._columns.Size = new System.Drawing.Size(182, 21);
			this._columns.TabIndex = 2;
			this._workButton.Location = new System.Drawing.Point(283, 89);
			this._workButton.Name = "_workButton";
			this._workButton.Size = new System.Drawing.Size(181, 23);
			this._workButton.TabIndex = 1;
			this._workButton.Text = "button1";
			this._workButton.UseVisualStyleBackColor = true;
			this._workButton.Click += new System.EventHandler(this._workButton_Click);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Sütun Seçiniz";
			this.panel2.BackColor = System.Drawing.Color.FromArgb(232, 228, 217);
			this.panel2.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("panel2.BackgroundImage");
			this.panel2.Controls.Add(this.label31);
			this.panel2.Location = new System.Drawing.Point(12, 12);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(477, 20);
			this.panel2.TabIndex = 19;
			this.label31.AutoSize = true;
			this.label31.BackColor = System.Drawing.Color.Transparent;
			this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label31.Location = new System.Drawing.Point(12, 2);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(77, 13);
			this.label31.TabIndex = 0;
			this.label31.Text = "Alan Seçiniz";
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this._tp, this._ts });
			this.statusStrip1.Location = new System.Drawing.Point(0, 182);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(512, 22);
			this.statusStrip1.TabIndex = 22;
			this.statusStrip1.Text = "statusStrip1";
			this._tp.Name = "_tp";
			this._tp.Size = new System.Drawing.Size(100, 16);
			this._tp.Visible = false;
			this._ts.Name = "_ts";
			this._ts.Size = new System.Drawing.Size(12, 17);
			this._ts.Text = "-";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(239, 238, 234);
			base.ClientSize = new System.Drawing.Size(512, 204);
			base.Controls.Add(this.statusStrip1);
			base.Controls.Add(this.panel4);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.panel2);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "repeated_works_delete";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Mükkerer Kayıt İşlemleri";
			base.Load += new EventHandler(this.repeated_works_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void repeated_works_Load(object sender, EventArgs e)
		{
			// BeginInvoke runs LoadColumns after Load returns, so the form can show before Excel
			// is read.
			base.BeginInvoke(new MethodInvoker(this.LoadColumns));
		}
	}
}
