/*
 * A dialog that finds duplicate values in one column of the active Excel worksheet. On load,
 * LoadColumns is deferred with BeginInvoke and fills the combo box from the first row of the used
 * range. In REMOVE mode the button calls Excel's RemoveDuplicates on the chosen column. In FIND
 * mode it scans every used row, keeps the values it has seen in a HashSet and paints each later
 * repeat gray. The workType field picks both the button label and the click path, and the
 * constructor sets it to FIND.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ExcelAddIn1;
using Excel2SMS.code;
using Excel2SMS.code.api;
using Excel2SMS.code.style;

namespace Excel2SMS.wins
{
    /// <summary>
    /// mükerrer kayıt işlemleri yapabilmek için kullanılan arayüz
    /// </summary>
    public class repeated_works : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button _workButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar _tp;
        private System.Windows.Forms.ToolStripStatusLabel _ts;
        private System.Windows.Forms.ComboBox _columns;
        private System.Windows.Forms.CheckBox _isGSM;

        /// <summary>
        /// Chooses both the button label in the constructor and the branch taken in
        /// _workButton_Click.
        /// </summary>
        WorkType workType = WorkType.FIND;
        /// <summary>
        /// Built with this form in the constructor, and its getValue supplies the status and
        /// message texts.
        /// </summary>
        Language languageCnt;

        /// <summary>
        /// Constructor
        /// </summary>
        public repeated_works()
        {
            InitializeComponent();
            workType = WorkType.FIND;
            languageCnt = new Language(this);
            changer.button(_workButton);
            // The label is chosen only here, so changing workType after construction leaves the
            // old text on the button.
            if (this.workType == WorkType.FIND)
            {
                _workButton.Text = "Mükerrer Kayıtları İşaretle";
            }
            else
            {
                _workButton.Text = "Mükerrer Kayıtları Temizle";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(repeated_works));
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._columns = new System.Windows.Forms.ComboBox();
            this._workButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this._tp = new System.Windows.Forms.ToolStripProgressBar();
            this._ts = new System.Windows.Forms.ToolStripStatusLabel();
            this._isGSM = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(107)))), ((int)(((byte)(79)))));
            this.panel4.Location = new System.Drawing.Point(12, 157);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(477, 2);
            this.panel4.TabIndex = 21;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(217)))));
            this.panel1.Controls.Add(this._isGSM);
            this.panel1.Controls.Add(this._columns);
            this.panel1.Controls.Add(this._workButton);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(12, 32);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(477, 125);
            this.panel1.TabIndex = 20;
            // 
            // _columns
            // 
            this._columns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._columns.FormattingEnabled = true;
            this._columns.Location = new System.Drawing.Point(105, 13);
            this._columns.Name = "_columns";
            this._columns.Size = new System.Drawing.Size(182, 21);
            this._columns.TabIndex = 2;
            // 
            // _workButton
            // 
            this._workButton.Location = new System.Drawing.Point(283, 89);
            this._workButton.Name = "_workButton";
            this._workButton.Size = new System.Drawing.Size(181, 23);
            this._workButton.TabIndex = 1;
            this._workButton.Text = "button1";
            this._workButton.UseVisualStyleBackColor = true;
            this._workButton.Click += new System.EventHandler(this._workButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sütun Seçiniz";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(217)))));
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.Controls.Add(this.label31);
            this.panel2.Location = new System.Drawing.Point(12, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(477, 20);
            this.panel2.TabIndex = 19;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(12, 2);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(77, 13);
            this.label31.TabIndex = 0;
            this.label31.Text = "Alan Seçiniz";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tp,
            this._ts});
            this.statusStrip1.Location = new System.Drawing.Point(0, 182);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(512, 22);
            this.statusStrip1.TabIndex = 22;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // _tp
            // 
            this._tp.Name = "_tp";
            this._tp.Size = new System.Drawing.Size(100, 16);
            this._tp.Visible = false;
            // 
            // _ts
            // 
            this._ts.Name = "_ts";
            this._ts.Size = new System.Drawing.Size(12, 17);
            this._ts.Text = "-";
            // 
            // _isGSM
            // 
            this._isGSM.AutoSize = true;
            this._isGSM.Location = new System.Drawing.Point(105, 41);
            this._isGSM.Name = "_isGSM";
            this._isGSM.Size = new System.Drawing.Size(132, 17);
            this._isGSM.TabIndex = 3;
            this._isGSM.Text = "Alan GSM Numarasıdır";
            this._isGSM.UseVisualStyleBackColor = true;
            // 
            // repeated_works
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(238)))), ((int)(((byte)(234)))));
            this.ClientSize = new System.Drawing.Size(512, 204);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "repeated_works";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mükkerer Kayıt İşlemleri";
            this.Load += new System.EventHandler(this.repeated_works_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void repeated_works_Load(object sender, EventArgs e)
        {
            // BeginInvoke queues LoadColumns to run after Load returns, so the form can appear
            // before the Excel header is read.
            this.BeginInvoke(new MethodInvoker(LoadColumns));
        }

        private void LoadColumns()
        {
            _ts.Text = languageCnt.getValue("Excel Sütun adları okunuyor");
            // DoEvents lets the status text repaint before the Excel read blocks the UI thread.
            Application.DoEvents();
            Microsoft.Office.Interop.Excel.Worksheet activeWorksheet;
            activeWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            // Clearing first makes a repeated load rebuild the list instead of appending to it.
            this._columns.Items.Clear();
            try
            {
                // Row 1 of the used range is treated as the header. Each of its cells becomes one
                // combo entry, so entry index i matches column i+1 of the used range.
                Microsoft.Office.Interop.Excel.Range rr = (Microsoft.Office.Interop.Excel.Range)activeWorksheet.UsedRange.Rows[1, System.Reflection.Missing.Value];

                for (int rw = 1; rw <= rr.Cells.Count; rw++)
                {
                    Microsoft.Office.Interop.Excel.Range currentRange = (Microsoft.Office.Interop.Excel.Range)rr.Cells[rw, System.Reflection.Missing.Value];

                    // Convert.ToString of a null cell value gives an empty string, so blank header
                    // cells still add an entry and keep the indexes aligned.
                    String str = Convert.ToString(currentRange.Value);
                    _columns.Items.Add(str);
                }
            }
            catch { }
            // If the header read failed, the combo box is empty and there is nothing to select.
            if (this._columns.Items.Count > 0)
            {
                this._columns.SelectedIndex = 0;
            }
            this._tp.Visible = false;
            _ts.Text = languageCnt.getValue("Excel Sütun adları okuma işlemi tamamlandı.");
        }

        private void _workButton_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Worksheet activeWorksheet;
            activeWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            Microsoft.Office.Interop.Excel.Range usedRange = activeWorksheet.UsedRange;

            // Holds each distinct value seen so far. The first occurrence of a value is kept, and
            // only later ones count as repeats.
            HashSet<string> list = new HashSet<string>();
            int repeatedRow = 0;

            if (this.workType == WorkType.REMOVE)
            {
                // RemoveDuplicates takes a 1-based column index, hence SelectedIndex + 1. xlYes
                // tells Excel that the first row is a header to keep.
                usedRange.RemoveDuplicates(this._columns.SelectedIndex + 1, Microsoft.Office.Interop.Excel.XlYesNoGuess.xlYes);
            }
            else
            {
                this._tp.Visible = true;
                // DoEvents runs during the scan, so the button is off until it ends.
                this._workButton.Enabled = false;
                int rowCount = usedRange.Rows.Count, rw;
                Microsoft.Office.Interop.Excel.Range rr = usedRange.Rows;
                // The scan starts at row 1, so the header text also goes into the set, and a later
                // data cell equal to it is marked as a repeat.
                for (rw = 1; rw <= rr.Count; rw++)
                {
                    Microsoft.Office.Interop.Excel.Range currentRange = (Microsoft.Office.Interop.Excel.Range)rr.Rows[rw, System.Reflection.Missing.Value];

                    #region Parse Columns
                    // Takes the cell in the chosen column, counted from the used range's first
                    // column, the same way the combo entries were built.
                    Microsoft.Office.Interop.Excel.Range cr = currentRange.Cells[System.Reflection.Missing.Value, _columns.SelectedIndex + 1] as Microsoft.Office.Interop.Excel.Range;
                    // With the GSM box checked, the comparison uses the parseGSM result (with 10)
                    // instead of the raw cell text.
                    String sVal = _isGSM.Checked ? PortalSecurity.parseGSM(Convert.ToString(cr.Value2), 10) : Convert.ToString(cr.Value2);
                    // Empty values are neither recorded nor marked, so blank cells in the column
                    // are never counted as repeats.
                    if (!String.IsNullOrEmpty(sVal))
                    {
                        if (_isGSM.Checked)
                        {
                            // The 90 prefix is added both when checking and when storing, so it
                            // does not change which values match.
                            if (list.Contains("90" + sVal))
                            {
                                repeatedRow++;
                                // The gray fill goes on the whole row, not only on the compared
                                // cell.
                                currentRange.Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Gray);
                            }
                            else
                            {
                                list.Add("90" + sVal);
                                Application.DoEvents();
                            }
                        }
                        else
                        {
                            if (list.Contains(sVal))
                            {
                                repeatedRow++;
                                currentRange.Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Gray);
                            }
                            else
                            {
                                list.Add(sVal);
                            }
                        }
                    }
                    #endregion

                    // Fraction of rows done. With 200 rows, row 50 gives 0.25 and a bar value of
                    // 25, and the last row gives 1.0 and 100.
                    double dYuzde = Convert.ToDouble(rw) / Convert.ToDouble(rowCount);
                    _tp.Value = Convert.ToInt32(dYuzde * 100);
                    _ts.Text = string.Format(languageCnt.getValue("Mükkerer Kayıtlar Düzenleniyor - {0:p} - {1} / {2}"), dYuzde, rw, rowCount);
                    Application.DoEvents();
                }

                // getValue receives a key and a text here, and {0} is filled with repeatedRow, the
                // number of rows painted gray.
                _ts.Text = string.Format(languageCnt.getValue("repeated-select-ok", "Mükkerer Kayıtlar Düzenlendi, Toplam Mükerrer Kayıt Sayısı :{0}"), repeatedRow);
                MessageBox.Show(_ts.Text);
                _tp.Visible = false;
                _workButton.Enabled = true;
            }

        }
    }


}

/// <summary>
/// mükerrer kayıt arayüzü kullanılırken 
/// bulma ve temizleme olayını belirtmek için kullanılan Enum nesnesi
/// </summary>
public enum WorkType
{
    /// <summary>
    /// The explicit values start at 1, so default(WorkType) is 0, which matches neither member. The
    /// form's field initializer avoids that by setting FIND.
    /// </summary>
    FIND = 1,
    REMOVE = 2
}
