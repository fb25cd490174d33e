/*
 * Edits the shared CopyFormats list in place: the list box mirrors CopyFormats.Items by index, and
 * each add, delete or move changes Items first and then rebuilds the list box through
 * ReloadFormatList. Selecting a row loads its format into the text box, and each edit there is
 * trimmed, written back to both the row and the item, and rendered as a preview with a fixed
 * sample color. A context menu built from SupportedSubstituteItems inserts substitution tokens at
 * the caret. The _lockList flag keeps the selection handler from reloading the text box while the
 * text handler rewrites the selected row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ToolSet.ColorPicker.Controllers;
using ToolSet.ColorPicker.Extensions;
using ToolSet.ColorPicker.Structs;
using TorroLor.Common;

namespace ToolSet.ColorPicker.Forms
{
    public class EditFormat : Form
    {
        private readonly CopyFormats _copyFormats;
        private readonly ContextMenu _substituteContextMenu;
        /// <summary>
        /// Fixed sample color fed to FormatColor, so the preview is built from the same input every
        /// time.
        /// </summary>
        private readonly ColorHsl PreviewColor = new ColorHsl(220, 0.75, 0.5);
        /// <summary>
        /// True only while txtFormat_TextChanged replaces the selected row, since that replacement
        /// can raise SelectedIndexChanged and reload txtFormat mid-edit.
        /// </summary>
        private bool _lockList;
        private System.ComponentModel.IContainer components;

        // Code for GUI items that need to be manually carried through to localization below this line.
        public EditFormat(GenericManager manager, CopyFormats copyFormats)
        {
            InitializeComponent();
            // Created after InitializeComponent and before AddToolTip needs it; it owns the
            // tooltips and context menu so Dispose releases them.
            components = new System.ComponentModel.Container();

            _copyFormats = copyFormats;
            Text = manager.Strings["fmTitle"];
            btnDone.Text = manager.Strings["fmDone"];
            btnAddNew.Text = manager.Strings["fmListAdd"];
            btnDelete.Text = manager.Strings["fmListDelete"];
            lblFormat.Text = manager.Strings["fmEditLabel"] + ":";
            lblPreview.Text = manager.Strings["fmEditPreview"] + ":";
            btnAddSubstitute.Text = manager.Strings["fmEditAdd"];

            AddToolTip(btnUp, manager.Strings["fmListMoveUp"]);
            AddToolTip(btnDown, manager.Strings["fmListMoveDown"]);

            // The rebuilt list has no selection, so the edit controls start disabled.
            ReloadFormatList();

            _substituteContextMenu = new ContextMenu();
            foreach (var item in _copyFormats.SupportedSubstituteItems)
            {
                if (item.Separator)
                {
                    _substituteContextMenu.MenuItems.Add("-");
                    continue;
                }

                // Each lambda captures its own loop item, so every entry inserts its own token.
                _substituteContextMenu.MenuItems.Add(new MenuItem(
                    item.Item + " - " + manager.Strings[item.NameId],
                    (sender, e) => { AddSubstitutionToInput(item.Item); }));
            }

            components.Add(_substituteContextMenu);
        }

        private void AddToolTip(Control control, string caption)
        {
            var tip = new ToolTip();
            tip.SetToolTip(control, caption);
            components.Add(tip);
        }

        private void AddSubstitutionToInput(string text)
        {
            // The caret is saved first because assigning Text resets it; e.g. text "abc" with
            // caret 1 and text "XY" gives "aXYbc" with caret 3.
            var pos = txtFormat.SelectionStart;
            // Assigning Text fires txtFormat_TextChanged, which stores the new format and
            // refreshes the preview.
            txtFormat.Text = txtFormat.Text.Substring(0, txtFormat.SelectionStart) + text +
                             txtFormat.Text.Substring(txtFormat.SelectionStart);
            txtFormat.Focus();
            txtFormat.SelectionStart = pos + text.Length;
            txtFormat.SelectionLength = 0;
        }

        private void ReloadFormatList()
        {
            // Runs before the list is cleared; with txtFormat disabled, clearing its text cannot
            // write an empty format into the still-selected item.
            EnableItemEditControls(false);
            btnDelete.Enabled = false;

            lbFormats.Items.Clear();
            foreach (var formatItem in _copyFormats.Items)
                lbFormats.Items.Add(formatItem.Format);

            ResetUpDownButtons();
        }

        private void EnableItemEditControls(bool enable)
        {
            lblFormat.Enabled = enable;
            txtFormat.Enabled = enable;
            btnAddSubstitute.Enabled = enable;
            lblPreview.Enabled = enable;
            lblPreviewDisp.Enabled = enable;

            if (enable) return;

            txtFormat.Text = "";
            lblPreviewDisp.Text = "";
        }

        private void ResetUpDownButtons()
        {
            // Up needs a row above the selection and Down a row below; with 3 items and index 2,
            // Up is enabled and Down is not.
            btnUp.Enabled = lbFormats.Items.Count > 1 && lbFormats.SelectedIndex > 0;
            btnDown.Enabled = lbFormats.Items.Count > 1 && lbFormats.SelectedIndex >= 0 &&
                              lbFormats.SelectedIndex < lbFormats.Items.Count - 1;
        }

        private void MoveCurrentItemUp()
        {
            var selectedIndex = lbFormats.SelectedIndex;
            // When SwapItems returns false nothing is reloaded; otherwise the moved item is
            // reselected at its new index, which reloads the editor.
            if (!_copyFormats.Items.SwapItems(selectedIndex, selectedIndex - 1))
                return;

            ReloadFormatList();
            lbFormats.SelectedIndex = selectedIndex - 1;
        }

        private void MoveCurrentItemDown()
        {
            var selectedIndex = lbFormats.SelectedIndex;
            if (!_copyFormats.Items.SwapItems(selectedIndex, selectedIndex + 1))
                return;

            ReloadFormatList();
            lbFormats.SelectedIndex = selectedIndex + 1;
        }

        private void lbFormats_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_lockList)
                return;

            var index = lbFormats.SelectedIndex;
            if (index < 0 || lbFormats.Items.Count == 0)
                return;

            btnDelete.Enabled = true;
            EnableItemEditControls(true);
            // The controls are enabled first so the TextChanged handler accepts this text; a
            // stored format with surrounding spaces is thereby saved back trimmed.
            txtFormat.Text = _copyFormats.Items[index].Format;

            ResetUpDownButtons();
        }

        private void txtFormat_TextChanged(object sender, EventArgs e)
        {
            if (lbFormats.SelectedIndex < 0 || !txtFormat.Enabled)
                return;

            _lockList = true;

            // The item stores the trimmed text while the text box keeps what was typed.
            var format = txtFormat.Text.Trim();
            lbFormats.Items[lbFormats.SelectedIndex] = format;
            _copyFormats.Items[lbFormats.SelectedIndex].Format = format;
            lblPreviewDisp.Text = _copyFormats.FormatColor(format, PreviewColor).EscapeAmpersand();

            _lockList = false;
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            // The new empty item is selected, which loads "" into the editor and enables it.
            _copyFormats.Items.Add(new Models.CopyItem(""));
            ReloadFormatList();
            lbFormats.SelectedIndex = lbFormats.Items.Count - 1;
            txtFormat.Focus();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lbFormats.SelectedIndex < 0 || lbFormats.Items.Count == 0)
                return;

            // After removal the rebuilt list has no selection, so the editor and Delete are
            // disabled again.
            _copyFormats.Items.RemoveAt(lbFormats.SelectedIndex);
            ReloadFormatList();
            lbFormats.Focus();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveCurrentItemUp();
            // Focus stays on Up while the item can still rise; at the top Up is disabled, so focus
            // moves to Down.
            if (btnUp.Enabled)
            {
                btnUp.Focus();
                return;
            }

            btnDown.Focus();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveCurrentItemDown();
            if (btnDown.Enabled)
            {
                btnDown.Focus();
                return;
            }

            btnUp.Focus();
        }

        private void btnAddSubstitute_Click(object sender, EventArgs e)
        {
            // Opens the substitution menu at the text box's bottom-left corner.
            _substituteContextMenu.Show(txtFormat, new Point(0, txtFormat.Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Window Form Designer generated code
        private void InitializeComponent()
        {
            lblFormat = new Label();
            lblPreview = new Label();
            txtFormat = new TextBox();
            lblPreviewDisp = new Label();
            btnDone = new Button();
            btnAddSubstitute = new Button();
            lbFormats = new ListBox();
            btnAddNew = new Button();
            btnDelete = new Button();
            btnUp = new Button();
            btnDown = new Button();
            groupBox1 = new GroupBox();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // lblFormat
            // 
            lblFormat.AutoSize = true;
            lblFormat.Location = new Point(6, 13);
            lblFormat.Name = "lblFormat";
            lblFormat.Size = new Size(42, 13);
            lblFormat.TabIndex = 100;
            lblFormat.Text = "Format:";
            // 
            // lblPreview
            // 
            lblPreview.AutoSize = true;
            lblPreview.Location = new Point(6, 92);
            lblPreview.Name = "lblPreview";
            lblPreview.Size = new Size(45, 13);
            lblPreview.TabIndex = 101;
            lblPreview.Text = "Preview";
            // 
            // txtFormat
            // 
            txtFormat.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtFormat.Location = new Point(6, 30);
            txtFormat.Name = "txtFormat";
            txtFormat.Size = new Size(288, 22);
            txtFormat.TabIndex = 6;
            txtFormat.TextChanged += txtFormat_TextChanged;
            // 
            // lblPreviewDisp
            // 
            lblPreviewDisp.BackColor = SystemColors.Window;
            lblPreviewDisp.BorderStyle = BorderStyle.Fixed3D;
            lblPreviewDisp.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPreviewDisp.Location = new Point(6, 109);
            lblPreviewDisp.Name = "lblPreviewDisp";
            lblPreviewDisp.Size = new Size(288, 36);
            lblPreviewDisp.TabIndex = 102;
            lblPreviewDisp.Text = "lblPreview";
            lblPreviewDisp.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnDone
            // 
            btnDone.DialogResult = DialogResult.Cancel;
            btnDone.Location = new Point(495, 174);
            btnDone.Name = "btnDone";
            btnDone.Size = new Size(105, 26);
            btnDone.TabIndex = 8;
            btnDone.Text = "btnDone";
            btnDone.UseVisualStyleBackColor = true;
            // 
            // btnAddSubstitute
            // 
            btnAddSubstitute.Location = new Point(150, 58);
            btnAddSubstitute.Name = "btnAddSubstitute";
            btnAddSubstitute.Size = new Size(144, 22);
            btnAddSubstitute.TabIndex = 7;
            btnAddSubstitute.Text = "+";
            btnAddSubstitute.UseVisualStyleBackColor = true;
            btnAddSubstitute.Click += btnAddSubstitute_Click;
            // 
            // lbFormats
            // 
            lbFormats.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbFormats.FormattingEnabled = true;
            lbFormats.ItemHeight = 14;
            lbFormats.Location = new Point(8, 8);
            lbFormats.Name = "lbFormats";
            lbFormats.Size = new Size(280, 158);
            lbFormats.TabIndex = 0;
            lbFormats.SelectedIndexChanged += lbFormats_SelectedIndexChanged;
            // 
            // btnAddNew
            // 
            btnAddNew.Location = new Point(8, 174);
            btnAddNew.Name = "btnAddNew";
            btnAddNew.Size = new Size(105, 26);
            btnAddNew.TabIndex = 1;
            btnAddNew.Text = "btnAddNew";
            btnAddNew.UseVisualStyleBackColor = true;
            btnAddNew.Click += btnAddNew_Click;
            // 
            // btnDelete
            // 
            btnDelete.Location = new Point(121, 174);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(105, 26);
            btnDelete.TabIndex = 2;
            btnDelete.Text = "btnDelete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnUp
            // 
            btnUp.Location = new Point(234, 174);
            btnUp.Name = "btnUp";
            btnUp.Size = new Size(26, 26);
            btnUp.TabIndex = 3;
            btnUp.Text = "▲";
            btnUp.UseVisualStyleBackColor = true;
            btnUp.Click += btnUp_Click;
            // 
            // btnDown
            // 
            btnDown.Location = new Point(262, 174);
            btnDown.Name = "btnDown";
            btnDown.Size = new Size(26, 26);
            btnDown.TabIndex = 4;
            btnDown.Text = "▼";
            btnDown.UseVisualStyleBackColor = true;
            btnDown.Click += btnDown_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(txtFormat);
            groupBox1.Controls.Add(lblFormat);
            groupBox1.Controls.Add(lblPreview);
            groupBox1.Controls.Add(lblPreviewDisp);
            groupBox1.Controls.Add(btnAddSubstitute);
            groupBox1.Location = new Point(300, 8);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(300, 154);
            groupBox1.TabIndex = 5;
            groupBox1.TabStop = false;
            // 
            // EditFormat
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnDone;
            ClientSize = new Size(608, 208);
            Controls.Add(groupBox1);
            Controls.Add(btnDown);
            Controls.Add(btnUp);
            Controls.Add(btnDelete);
            Controls.Add(btnAddNew);
            Controls.Add(lbFormats);
            Controls.Add(btnDone);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmEditFormat";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmEditFormat";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        private Label lblFormat;
        private Label lblPreview;
        private TextBox txtFormat;
        private Label lblPreviewDisp;
        private Button btnDone;
        private Button btnAddSubstitute;
        private ListBox lbFormats;
        private Button btnAddNew;
        private Button btnDelete;
        private Button btnUp;
        private Button btnDown;
        private GroupBox groupBox1;
        #endregion
    }
}
