/*
 * Draws one table tile as a rounded card. On every paint, its fill, bottom-band and text colors
 * are looked up from Colors by TableStatus. The name and money are painted directly in the Paint
 * handler, while Person and Times live in two symbol labels placed over the bottom band. Setting
 * TableStatus, TableName or Money invalidates the control so the next paint picks up the new
 * value, and clicking the tile raises TableClick.
 */
using Sunny.UI;
using FendaRo.Library;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace FendaRo.App;
public class UITableItem : UIUserControl
{
    private UISymbolLabel lblDeskTime;
    private UISymbolLabel lblParent;
    /// <summary>
    /// Holds the per-status colors the Paint handler reads by indexing, so every status a tile is
    /// given needs an entry here.
    /// </summary>
    public readonly System.Collections.Generic.Dictionary<GlobalEnumVars.TableStatus, TableColors> Colors = new System.Collections.Generic.Dictionary<GlobalEnumVars.TableStatus, TableColors>();
    private GlobalEnumVars.TableStatus tableStatus = GlobalEnumVars.TableStatus.Empty;
    private string tableName = "";
    private string money = "";
    private IContainer components = null;
    public GlobalEnumVars.TableStatus TableStatus
    {
        get
        {
            return tableStatus;
        }
        set
        {
            tableStatus = value;
            Invalidate();
        }
    }
    public event EventHandler TableClick;

    public UITableItem()
    {
        InitializeComponent();
        Colors.Add(GlobalEnumVars.TableStatus.Empty, new TableColors(GlobalEnumVars.TableStatus.Empty, Color.FromArgb(34, 35, 51), Color.Black, Color.White));
        // The indexer replaces the Empty entry added on the line above, so the Empty colors given
        // here are the ones that take effect.
        Colors[GlobalEnumVars.TableStatus.Empty] = (new TableColors(GlobalEnumVars.TableStatus.Empty, Color.White, Color.FromArgb(243, 242, 239), Color.Black));
        Colors.Add(GlobalEnumVars.TableStatus.PreSettled, new TableColors(GlobalEnumVars.TableStatus.PreSettled, Color.FromArgb(28, 153, 69), Color.FromArgb(24, 130, 59), Color.White));
        Colors.Add(GlobalEnumVars.TableStatus.GroupCooking, new TableColors(GlobalEnumVars.TableStatus.GroupCooking, Color.FromArgb(58, 116, 194), Color.FromArgb(50, 101, 168), Color.White));
        Colors.Add(GlobalEnumVars.TableStatus.TobePlaced, new TableColors(GlobalEnumVars.TableStatus.TobePlaced, Color.Goldenrod, Color.FromArgb(226, 98, 13), Color.White));
        Colors.Add(GlobalEnumVars.TableStatus.TobeOperate, new TableColors(GlobalEnumVars.TableStatus.TobeOperate, Color.FromArgb(58, 116, 194), Color.FromArgb(50, 101, 168), Color.White));
        Colors.Add(GlobalEnumVars.TableStatus.TobeSettled, new TableColors(GlobalEnumVars.TableStatus.TobeSettled, Color.FromArgb(82, 82, 82), Color.FromArgb(103, 103, 103), Color.Yellow));
        Colors.Add(GlobalEnumVars.TableStatus.InUse, new TableColors(GlobalEnumVars.TableStatus.InUse, Color.FromArgb(123, 123, 123), Color.FromArgb(103, 103, 103), Color.Yellow));
    }

    private void UITableItem_Paint(object sender, PaintEventArgs e)
    {
        TableColors tableColors = Colors[TableStatus];
        // Card fill and border both take the status color so the rounded edge blends into the
        // card.
        Color fillColor = (base.FillColor = tableColors.Color);
        base.RectColor = fillColor;
        // The band is the bottom 40 px: with the default 160x135 size it spans y=94 to 134 and x=0
        // to 159, using the same 9 px radius as the card.
        GraphicsEx.FillRoundRectangle(e.Graphics, tableColors.BottomColor, new Rectangle(0, base.Height - 40 - 1, base.Width - 1, 40), 9, true);
        // This plain rectangle covers the band's top 20 px, inset 1 px on each side, so the band's
        // upper edge reads straight against the card.
        GraphicsEx.FillRectangle(e.Graphics, tableColors.BottomColor, new Rectangle(1, base.Height - 40 - 1, base.Width - 2, 20), radius_corner: false);
        using (Font font = new Font("微软雅黑", 15f))
        {
            GraphicsEx.DrawString(e.Graphics, TableName, font, tableColors.ForeColor, new Rectangle(12, 18, base.Width, base.Height), ContentAlignment.TopLeft);
        }
        // For TobeSettled, Money is drawn at 18 pt bold at (20,48); every other status uses 12 pt
        // at (12,55).
        if (tableStatus == GlobalEnumVars.TableStatus.TobeSettled)
        {
            using Font font2 = new Font("微软雅黑", 18f, FontStyle.Bold);
            GraphicsEx.DrawString(e.Graphics, Money, font2, tableColors.ForeColor, new Rectangle(20, 48, base.Width, base.Height), ContentAlignment.TopLeft);
        }
        else
        {
            using Font font3 = new Font("微软雅黑", 12f);
            GraphicsEx.DrawString(e.Graphics, Money, font3, tableColors.ForeColor, new Rectangle(12, 55, base.Width, base.Height), ContentAlignment.TopLeft);
        }
        // Only lblParent.ForeColor is compared, which is enough because the block sets ForeColor
        // and SymbolColor on both labels together; skipping when they already match avoids
        // touching the labels on every repaint.
        if (lblParent.ForeColor != tableColors.ForeColor)
        {
            fillColor = (lblDeskTime.SymbolColor = tableColors.ForeColor);
            lblParent.SymbolColor = fillColor;
            fillColor = (lblDeskTime.ForeColor = fillColor);
            lblParent.ForeColor = fillColor;
        }
    }

    /// <summary>
    /// The name is drawn in Paint rather than by a child control, so the setter must invalidate to
    /// show the change.
    /// </summary>
    public string TableName
    {
        get
        {
            return tableName;
        }
        set
        {
            tableName = value;
            Invalidate();
        }
    }
    public string Money
    {
        get
        {
            return money;
        }
        set
        {
            money = value;
            Invalidate();
        }
    }
    /// <summary>
    /// Unlike TableName and Money, Person and Times write straight into the labels, which repaint
    /// themselves without Invalidate.
    /// </summary>
    public string Person
    {
        get
        {
            return lblParent.Text;
        }
        set
        {
            lblParent.Text = value;
        }
    }
    public string Times
    {
        get
        {
            return lblDeskTime.Text;
        }
        set
        {
            lblDeskTime.Text = value;
            // The label is hidden whenever the new text fails the IsValid check from
            // FendaRo.Library.
            lblDeskTime.Visible = value.IsValid();
        }
    }
    private void UITableItem_Click(object sender, EventArgs e)
    {
               // The sender is this tile, so one handler can serve many tiles and tell them apart.
               TableClick?.Invoke(this, e);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Places both labels at y=101, inside the bottom band, with lblParent at x=1 and lblDeskTime
    /// at x=73, then hooks up Click and Paint. AutoScaleMode None keeps these pixel positions
    /// matched to the fixed coordinates used in Paint.
    /// </summary>
    private void InitializeComponent()
    {
        lblDeskTime = new UISymbolLabel();
        lblParent = new UISymbolLabel();
        SuspendLayout();
        lblDeskTime.BackColor = Color.Transparent;
        lblDeskTime.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
        lblDeskTime.Location = new Point(73, 101);
        lblDeskTime.MinimumSize = new Size(1, 1);
        lblDeskTime.Name = "lblDeskTime";
        lblDeskTime.Size = new Size(84, 21);
        lblDeskTime.Style = UIStyle.Custom;
        lblDeskTime.Symbol = 362034;
        lblDeskTime.SymbolOffset = new Point(0, 1);
        lblDeskTime.SymbolSize = 16;
        lblDeskTime.TabIndex = 3;
        lblDeskTime.Text = "9999分钟";
        lblDeskTime.TextAlign = ContentAlignment.MiddleRight;
        lblParent.BackColor = Color.Transparent;
        lblParent.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
        lblParent.Location = new Point(1, 101);
        lblParent.MinimumSize = new Size(1, 1);
        lblParent.Name = "lblParent";
        lblParent.Size = new Size(75, 22);
        lblParent.Style = UIStyle.Custom;
        lblParent.Symbol = 61447;
        lblParent.SymbolOffset = new Point(0, -1);
        lblParent.SymbolSize = 18;
        lblParent.TabIndex = 2;
        lblParent.Text = "88/99人";
        base.AutoScaleMode = AutoScaleMode.None;
        BackColor = Color.FromArgb(8, 12, 16);
        base.Controls.Add(lblDeskTime);
        base.Controls.Add(lblParent);
        base.FillColor = Color.White;
        base.Name = "UITableItem";
        base.Radius = 9;
        base.RectColor = Color.White;
        base.Size = new Size(160, 135);
        base.Style = UIStyle.Custom;
        base.StyleCustomMode = true;
        Click += UITableItem_Click;
        Paint += UITableItem_Paint;
        ResumeLayout(performLayout: false);
    }
}
