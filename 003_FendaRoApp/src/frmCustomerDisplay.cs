/*
 * Shows the current order on a customer-facing screen. It has a read-only grid of order lines
 * bound through binDetail, a footer with the total and the member's balance and points, and a left
 * area that holds either the selected dish's picture or a web page. On load the form takes its
 * placement and visibility from the CustShow section of the ini file, then calls SetCustShowInfo.
 * SetCustShowInfo rebuilds everything from Program.frmOrdering's member, orderingDetail,
 * orderingSelected and lblAllAmount, and hands off to LoadBrowser or SetGoodsImgShow for the left
 * area.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    public partial class frmCustomerDisplay : UIForm
    {
        public frmCustomerDisplay()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The isCash argument only decides whether member details are shown. It is then
        /// overwritten and becomes true only when the ordering form has both a selected line and a
        /// detail list. That value picks the left area: the browser when orderSetType is 1,
        /// otherwise the dish picture; with no selection it is always the browser with
        /// isOrder=False.
        /// </summary>
        public void SetCustShowInfo(bool isCash)
        {
            if (!isCash || Program.frmOrdering.member == null)
            {
                pnl_MemberAmt.Visible = false;
                // 112 is the 58-pixel greeting label plus the 54-pixel total panel; 210 also fits
                // the 98-pixel member panel placed between them.
                pnlDataFooter.Height = 112;
                lbl_MemberName.Text = "您好!欢迎光临.";
                lbl_MemberAmt.Text = "¥0";
                lbl_MemberInt.Text = "0";
            }
            else
            {
                pnlDataFooter.Height = 210;
                pnl_MemberAmt.Visible = true;
                lbl_MemberName.Text = "您好!" + Program.frmOrdering.member.userName;
                // Balance is formatted with at least one integer digit and two decimals, so 15
                // shows as "¥15.00" and 0.5 as "¥0.50".
                lbl_MemberAmt.Text = "¥" + Program.frmOrdering.member.balance.ConvertToDecimal().ToString("#0.00");
                lbl_MemberInt.Text = Program.frmOrdering.member.point.ConvertToInt32().ToString();
            }
            if (Program.frmOrdering.orderingSelected != null && Program.frmOrdering.orderingDetail != null)
            {
                isCash = true;
                // Find takes only the first detail line with the selected id and copies its
                // quantity, so the grid shows the latest count for that line.
                var aa = Program.frmOrdering.orderingDetail.Find(p => p.id == Program.frmOrdering.orderingSelected.id);
                if (aa != null)
                {
                    aa.quantity = Program.frmOrdering.orderingSelected.quantity;
                }
            }
            else
            {
                isCash = false;
                pic_GoodImg.Visible = false;
            }
            // Clearing the source first makes the binding reload even when the same list instance
            // is assigned again.
            binDetail.DataSource = null;
            binDetail.DataSource = Program.frmOrdering.orderingDetail;
            // The grid is bound afresh too: Mono's grid maps its columns only when its source is set.
            gridPos.DataSource = null;
            gridPos.DataSource = binDetail;
            gridPos.Refresh();

            // The total is copied as text from the ordering form's label, not summed from the grid
            // rows.
            lblDataSum.Text = Program.frmOrdering.lblAllAmount.Text;
            if (isCash)
            {
                if (AppConstVars.systemsetup.orderSetType == 1)
                {
                    pic_GoodImg.Visible = false;
                    LoadBrowser(isCash);
                }
                else
                {
                    SetGoodsImgShow();
                    browser.Hide();
                }
            }
            else
            {
                pic_GoodImg.Visible = false;
                LoadBrowser(isCash);
            }
        }
        private void frmCustomerDisplay_Load(object sender, EventArgs e)
        {
            gridPos.AutoGenerateColumns = false;
            // HideOrder=1 hides the whole right-hand order panel, leaving only the picture or
            // browser area.
            int hideOrder = IniFiles.ReadIniData("CustShow", "HideOrder").ConvertToInt32();
            if (hideOrder == 1)
                pnlData.Visible = false;
            int AutoLayout = IniFiles.ReadIniData("CustShow", "AutoLayout").ConvertToInt32();
            // With AutoLayout=1 and more than one screen, the form fills the working area of the
            // second entry in Screen.AllScreens; otherwise it uses the stored left, top, height
            // and width values.
            if (AutoLayout == 1 && Screen.AllScreens.Count() > 1)
            {
                this.ShowTitle = false;
                var pHeight = Screen.PrimaryScreen.Bounds.Height;
                var pWidth = Screen.PrimaryScreen.Bounds.Width;
                var a = Screen.AllScreens[1];
                var b = a.WorkingArea;
                this.Left = b.Left;
                this.Top = b.Top;
                this.Height = b.Height;
                this.Width = b.Width;
            }
            else
            {
                Left = IniFiles.ReadIniData("CustShow", "FormLeft").ConvertToInt32();
                Top = IniFiles.ReadIniData("CustShow", "FormTop").ConvertToInt32();
                Height = IniFiles.ReadIniData("CustShow", "FormHeight").ConvertToInt32();
                Width = IniFiles.ReadIniData("CustShow", "FormWidth").ConvertToInt32();
            }

            pic_GoodImg.Visible = false;
            // Starts with the member panel hidden and, unless a line is already selected, the web
            // page loaded.
            SetCustShowInfo(false);
        }
        /// <summary>
        /// Each call removes and disposes any child of pnl_AdvUrl named "browser", then adds a
        /// fresh WebBrowser under that same name so the next call can find it. The query string
        /// ends with the bool's text, e.g. "?storeId=12&amp;isOrder=True". Any exception is
        /// swallowed and the area stays as it was.
        /// </summary>
        private void LoadBrowser(bool isCash)
        {
            try
            {
                List<Control> cc = new List<Control>();
                foreach (Control item in pnl_AdvUrl.Controls)
                {
                    if (item.Name == "browser")
                    {
                        pnl_AdvUrl.Controls.Remove(item);
                        item.Dispose();
                    }
                }

                int imgType = IniFiles.ReadIniData("CustShow", "AdvertiseID").ConvertToInt32();
                string gurl = AppConstVars.systemsetup.carouselUrl + "?storeId=" + AppConstVars.sysUser.storeId + "&isOrder=" + isCash;
                browser = new WebBrowser();
                browser.ScriptErrorsSuppressed = true;
                browser.Dock = System.Windows.Forms.DockStyle.Fill;
                browser.Name = "browser";
                pnl_AdvUrl.Controls.Add(browser);
                browser.Navigate(gurl);
                browser.Refresh();
            }
            catch
            {
            }
        }
        private void picFooter_DoubleClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Does nothing when no line is selected. A line with no image path gets one looked up by
        /// foodId, and that path is stored on the line so later calls skip the lookup.
        /// </summary>
        private void SetGoodsImgShow()
        {
            try
            {
                if (Program.frmOrdering.orderingSelected != null)
                {
                    if (string.IsNullOrEmpty(Program.frmOrdering.orderingSelected.foodImage))
                    {
                        weldetofoodServices foodSrv = new weldetofoodServices();
                        weldetofood food = foodSrv.GetById(Program.frmOrdering.orderingSelected.foodId);
                        if (food != null)
                            Program.frmOrdering.orderingSelected.foodImage = food.image;
                    }
                    if (!string.IsNullOrEmpty(Program.frmOrdering.orderingSelected.foodImage))
                    {
                        string imgurl = Program.frmOrdering.orderingSelected.foodImage;
                        // Only the file name of the stored path is used: "images/fish.jpg" is read
                        // from foodimg\fish.jpg under the startup folder. A missing file hides the
                        // picture.
                        string fileName = Path.GetFileName(imgurl);
                        string imgPath = Application.StartupPath + "\\foodimg\\" + fileName;
                        if (File.Exists(imgPath))
                        {
                            // The old image is disposed only after the new one is assigned, so the
                            // picture box never holds a disposed image.
                            Image oldImg = pic_GoodImg.BackgroundImage;
                            pic_GoodImg.BackgroundImage = Image.FromFile(imgPath);
                            if (oldImg != null)
                                oldImg.Dispose();
                            pic_GoodImg.Visible = true;
                        }
                        else
                            pic_GoodImg.Visible = false;
                    }
                    else
                        pic_GoodImg.Visible = false;

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Column headers (RowIndex -1) are drawn by hand: the cell is filled with the header
        /// colour, and the text is drawn in bold 12pt, right-aligned and 7 pixels below the top of
        /// the 40-pixel header. Column 0 gets only the background, so its caption is not shown.
        /// Setting Handled stops the grid's default header painting over this.
        /// </summary>
        private void gridPos_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //如果是表头处理  
            if (e.RowIndex == -1)
            {
                //面板  
                Graphics g = e.Graphics;
                //文字颜色设置为白色  
                Color forColor = Color.White;
                Color backColor = Color.FromArgb(92, 46, 75);
                Font ft = e.CellStyle.Font;
                FontFamily hxfont = new FontFamily("宋体");
                Font headerFont = new Font(hxfont, 12, FontStyle.Bold);
                var data = e.Value.ConvertToString();
                var fff = TextRenderer.MeasureText(e.Graphics, data, headerFont);
                int hpadding = e.CellBounds.Left + e.CellStyle.Padding.Left;
                ///垂直填充  
                int vpadding = e.CellBounds.Top + e.CellStyle.Padding.Top + 7;
                ///控制单元格内容宽度  
                int width = e.CellBounds.Width - (e.CellStyle.Padding.Left + e.CellStyle.Padding.Right);
                ///控制单元格内容高度  
                int height = fff.Height + (e.CellStyle.Padding.Top + e.CellStyle.Padding.Bottom);
             
                //绘制背景  
                using (SolidBrush backBrush = new SolidBrush(backColor))
                    g.FillRectangle(backBrush, e.CellBounds);
                //绘制文字  
                if (e.ColumnIndex > 0)
                {
                    {
                        TextRenderer.DrawText(e.Graphics,
                          data,
                          headerFont,
                          new Rectangle(hpadding, vpadding, width, height),
                          forColor,
                          TextFormatFlags.EndEllipsis | TextFormatFlags.Right | TextFormatFlags.PreserveGraphicsClipping);
                    }
                }
                headerFont.Dispose();
                hxfont.Dispose();
                e.Handled = true;
            }

        }

        private void gridPos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void lbl_MemberName_DoubleClick(object sender, EventArgs e)
        {
            // Hide rather than Close keeps the form and its bindings alive, so it can be shown
            // again.
            Hide();
        }
    }
}
