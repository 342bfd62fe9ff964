/*
 * Lays out the hand-built dialogs in one style. Setup fixes the form's size, centring and font.
 * Label, TextBox, Field, Button and Grid each create a control at given pixel coordinates, add it
 * to the parent's Controls and return it for wiring. OkCancel reads the form's ClientSize, so it
 * has to run after Setup, and its Escape handler only fires because Setup turns on KeyPreview.
 * Current reads back the object bound to the current row of a grid built by Grid.
 */
using Sunny.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Builds the controls of the small dialogs written in code (frmFoodTemporary, frmGetUserRole,
    /// frmSetReduce, …) in one style: a fixed-size UIForm, labelled text boxes and a row of buttons.
    /// </summary>
    internal static class FormKit
    {
        /// <summary>
        /// Shared by every control these helpers create except the grid, which uses its own 10.5 pt
        /// font.
        /// </summary>
        public static readonly Font TextFont = new Font("微软雅黑", 12F);

        public static void Setup(Form form, string title, int width, int height)
        {
            form.Text = title;
            form.ClientSize = new Size(width, height);
            form.StartPosition = FormStartPosition.CenterParent;
            form.Font = TextFont;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            // Lets the form's KeyDown see keys before the focused control does, which the Escape
            // handler added in OkCancel depends on.
            form.KeyPreview = true;
            if (form is UIForm ui) ui.Style = UIStyle.Green;
        }

        public static UILabel Label(Control parent, string text, int x, int y, int w = 100, int h = 32)
        {
            var lbl = new UILabel { Text = text, Location = new Point(x, y), Size = new Size(w, h), TextAlign = ContentAlignment.MiddleLeft, Font = TextFont };
            parent.Controls.Add(lbl);
            return lbl;
        }

        public static UITextBox TextBox(Control parent, int x, int y, int w = 220, int h = 34, UITextBox.UIEditType type = UITextBox.UIEditType.String)
        {
            var txt = new UITextBox { Location = new Point(x, y), Size = new Size(w, h), Type = type, Font = TextFont };
            parent.Controls.Add(txt);
            return txt;
        }

        /// <summary>A label on the left and a text box right of it, on one row.</summary>
        public static UITextBox Field(Control parent, string caption, int y, int labelWidth = 100, int boxWidth = 220, UITextBox.UIEditType type = UITextBox.UIEditType.String)
        {
            Label(parent, caption, 20, y, labelWidth);
            // The box starts where the label ends: with labelWidth 60 it sits at x = 80.
            return TextBox(parent, 20 + labelWidth, y, boxWidth, 34, type);
        }

        public static UIButton Button(Control parent, string text, int x, int y, EventHandler click, int w = 100, int h = 40)
        {
            var btn = new UIButton { Text = text, Location = new Point(x, y), Size = new Size(w, h), Font = TextFont };
            if (click != null) btn.Click += click;
            parent.Controls.Add(btn);
            return btn;
        }

        /// <summary>确定/取消 at the bottom right; 取消 closes with Cancel.</summary>
        public static UIButton OkCancel(Form form, EventHandler ok, string okText = "确定")
        {
            // Buttons are 40 high, leaving a 16 px bottom margin; on a 720×520 form the row is at
            // y = 464, with 确定 at x = 490 and 取消 at x = 600, 10 px apart and 20 px from the right
            // edge.
            int y = form.ClientSize.Height - 56;
            var btnOk = Button(form, okText, form.ClientSize.Width - 230, y, ok);
            Button(form, "取消", form.ClientSize.Width - 120, y, (s, e) => { form.DialogResult = DialogResult.Cancel; form.Close(); });
            form.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape) { form.DialogResult = DialogResult.Cancel; form.Close(); }
            };
            return btnOk;
        }

        public static UIDataGridView Grid(Control parent, int x, int y, int w, int h, params string[] columns)
        {
            // AutoGenerateColumns is off, so only the columns listed below show, however many
            // properties the bound objects have.
            var grid = new UIDataGridView
            {
                Location = new Point(x, y), Size = new Size(w, h), AutoGenerateColumns = false, ReadOnly = true,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Font = new Font("微软雅黑", 10.5F)
            };
            // Each column is "property|header".
            foreach (var c in columns)
            {
                var parts = c.Split('|');
                // "number|卡号" binds property number under the header 卡号; a spec with no '|' uses
                // the property name as its header too.
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = parts[0], DataPropertyName = parts[0], HeaderText = parts.Length > 1 ? parts[1] : parts[0] });
            }
            parent.Controls.Add(grid);
            return grid;
        }

        /// <summary>The object bound to the current row of a grid, or null.</summary>
        public static T Current<T>(DataGridView grid) where T : class => grid.CurrentRow?.DataBoundItem as T;
    }
}
