/*
 * Draws and toggles check-box cells, with the drawing chosen per column by a VarView setting. For
 * MyGridDataBoundGrid grids, the setting is read from the panel's column parameters. Value 2 draws
 * an outlined box with a yes/no image and a "Tak"/"Nie" label. Value 1 draws only the label. Any
 * other value draws the box and image alone. Bool cell values and the strings "1"/"0" are
 * recognised. Clicks in a data-bound grid only toggle while its panel controller is in edit mode.
 */
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Utils;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridCheckBoxCellRenderer : GridCheckBoxCellRenderer
    {
        /// <summary>
        /// Light fill painted inside the black outline before the state image is drawn over it.
        /// </summary>
        public static readonly Brush BTlo = new SolidBrush(Color.FromArgb(245, 244, 238));
        private static readonly Brush FontBrush = Brushes.Black;
        /// <summary>
        /// Images drawn for true/"1" and false/"0" values, read once from resources and shared by
        /// all renderer instances.
        /// </summary>
        public static readonly Image True = Properties.Resources.yes;
        public static readonly Image False = Properties.Resources.no;
        public static readonly StringFormat StringFormat = new StringFormat {Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center};

        public MyGridCheckBoxCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
            // The base check box is 13x13 pixels at 100% scale, scaled to the display factor.
            CheckBoxSize = LayoutHelper.Scale(new Size(13, 13));
        }


        protected override void OnClickedCheckBox()
        {
            // In a data-bound grid a click is swallowed while the panel is not in edit mode, so
            // the value cannot change. Other grids always toggle.
            if (Grid is MyGridDataBoundGrid && !(Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit)
            {
                return;
            }
            base.OnClickedCheckBox();
        }

        protected override void DrawCheckBox(Graphics g, Rectangle clientBounds, GridStyleInfo style,
                                             ButtonState state, ContentAlignment align, string text, Font font)
        {
            // Stays 0 for grids that are not MyGridDataBoundGrid, so those grids always take the
            // final branch.
            short varView = 0;
            if (Grid is MyGridDataBoundGrid)
            {
                // The bound-column list is indexed one below the grid column index: a cell in grid
                // column 3 reads GridBoundColumns[2]. Its mapping name is then the key into the
                // panel's column parameters.
                var nameGrid = ((MyGridDataBoundGrid)Grid).GridBoundColumns[style.CellIdentity.ColIndex - 1]
                                                          .MappingName;
                varView = (Grid as MyGridDataBoundGrid).Panel.PanelParams.Columns[nameGrid].VarView;
            }
            // The outline sits 2 pixels inside the cell and is 13x12 at scale 1. The inner fill
            // starts one pixel further in and is one pixel smaller each way, so the black border
            // stays visible around it.
            var rect = new Rectangle(clientBounds.X + 2, clientBounds.Y + 2,
                                     (int)(13*LayoutHelper.ScaleFactor.Width),
                                     (int)(12*LayoutHelper.ScaleFactor.Height));
            var rectInner = new Rectangle(clientBounds.X + 3, clientBounds.Y + 3,
                                     (int)(12*LayoutHelper.ScaleFactor.Width),
                                     (int)(11*LayoutHelper.ScaleFactor.Height));
            // Mode 2: base box, custom box, image, and a text label 20 pixels to the right of the
            // cell's left edge.
            if (varView == 2)
            {
                base.DrawCheckBox(g, clientBounds, style, state, align, text, font);
                g.DrawRectangle(Pens.Black, rect);
                g.FillRectangle(BTlo, rectInner);
                //draw x
                if (style.CellValue != null && style.CellValue != System.DBNull.Value)
                {
                    // Bool values are checked before strings. Null, DBNull or any other value
                    // leaves the empty filled box with no image or label.
                    if (style.CellValue is bool)
                    {
                        if ((bool) style.CellValue)
                        {
                            g.DrawImage(True, rect);
                            g.DrawString("Tak", font, FontBrush,
                                         new Point(clientBounds.X + 20, clientBounds.Y));
                            return;
                        }
                        if (!(bool) style.CellValue)
                        {
                            g.DrawImage(False, rect);
                            g.DrawString("Nie", font, FontBrush,
                                         new Point(clientBounds.X + 20, clientBounds.Y));
                            return;
                        }
                    }
                    if (style.CellValue is string)
                    {
                        if (style.CellValue.Equals("1"))
                        {
                            g.DrawImage(True, rect);
                            g.DrawString("Tak", font, FontBrush,
                                         new Point(clientBounds.X + 20, clientBounds.Y));
                            return;
                        }
                        if (style.CellValue.Equals("0"))
                        {
                            g.DrawImage(False, rect);
                            g.DrawString("Nie", font, FontBrush,
                                         new Point(clientBounds.X + 20, clientBounds.Y));
                            return;
                        }
                    }
                }
            }
            else if (varView == 1)
            {
                if (style.CellValue != null && style.CellValue != System.DBNull.Value)
                {
                    if (style.CellValue is bool)
                    {
                        if ((bool)style.CellValue)
                        {
                            g.DrawString("Tak", font, FontBrush,
                                         new Point(clientBounds.X-2+2, clientBounds.Y-2+2));
                            return;
                        }
                        if (!(bool)style.CellValue)
                        {
                            g.DrawString("Nie", font, FontBrush,
                                         new Point(clientBounds.X + 1-1, clientBounds.Y-2+2));
                            return;
                        }
                    }
                    if (style.CellValue is string)
                    {
                        if (style.CellValue.Equals("1"))
                        {
                            g.DrawString("Tak", font, FontBrush,
                                         new Point(clientBounds.X-2+2, clientBounds.Y-2+2));
                            return;
                        }
                        if (style.CellValue.Equals("0"))
                        {
                            g.DrawString("Nie", font, FontBrush,
                                         new Point(clientBounds.X + 1-1, clientBounds.Y-2+2));
                            return;
                        }
                    }
                }
            }
            else
            {
                // Default mode passes a display-scaled font to the base drawing, unlike mode 2,
                // and draws no text label.
                base.DrawCheckBox(g, clientBounds, style, state, align, text, LayoutHelper.Scale(font));
                g.DrawRectangle(Pens.Black, rect);
                g.FillRectangle(BTlo, rectInner);
                //draw x
                if (style.CellValue != null && style.CellValue != System.DBNull.Value)
                {
                    if (style.CellValue is bool)
                    {
                        if ((bool)style.CellValue)
                        {
                            g.DrawImage(True, rect);
                            return; 
                        }
                        else if (!(bool)style.CellValue)
                        {
                            g.DrawImage(False, rect);
                            return;
                        }
                    }
                    if (style.CellValue is string)
                    {
                        if (style.CellValue.Equals("1"))
                        {
                            g.DrawImage(True, rect);
                            return;
                        }
                        if (style.CellValue.Equals("0"))
                        {
                            g.DrawImage(False, rect);
                            return;
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected override void OnInitialize(int rowIndex, int colIndex)
        {
            base.OnInitialize(rowIndex, colIndex);
            // Outside data-bound grids the current cell enters edit mode as soon as the renderer
            // is initialised for it.
            if (!(Grid is MyGridDataBoundGrid)) Grid.CurrentCell.BeginEdit();
        }
    }
}
