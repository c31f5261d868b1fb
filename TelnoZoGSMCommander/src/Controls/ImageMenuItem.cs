/*
 * Owner-drawn menu item that sizes itself from its text. It paints an optional left image, a
 * selection highlight, and either the text or, when Text is "-", a separator line. The three
 * constructors that take text turn on OwnerDraw and set the text color to the menu text color. The
 * parameterless one sets neither, so that item is drawn by the system. Text and separator both
 * start 25 pixels from the left, which leaves that strip for the image.
 */
using System.Windows.Forms;
using System.Drawing;

namespace TelnoZo.GSMCommander.Controls {
    /// <summary>
    /// MenuItem s možností přidání Image a Cursor
    /// </summary>
    public class ImageMenuItem : MenuItem {
        /// <summary>
        /// Tahoma 8 is used both to measure and to draw the text unless Font is replaced.
        /// </summary>
        private Font font = new Font("Tahoma", 8);		
        private Color foreColor;
        private Image image;
        private Image cursor;
        
        /// <summary>
        /// Nastavení fontu
        /// </summary>
        public Font Font {
            get { return font; }
            set { font = value; }
        }

        /// <summary>
        /// Nastavení obrázku pro další plochu vlevo
        /// </summary>
        public Image Image {
            get { return image; }
            set { image = value; }
        }

        /// <summary>
        /// Nastavene obrázku pro kurzor
        /// </summary>
        public Image Cursor {
            get { return cursor; }
            set { cursor = value; }
        }

        /// <summary>
        /// Nastavení barvy textu
        /// </summary>
        public Color ForeColor {
            get { return foreColor; }
            set { foreColor = value; }
        }

        public ImageMenuItem():base() {}

        public ImageMenuItem(string text):base(text) {
            ForeColor = SystemColors.MenuText;
            OwnerDraw = true;
        }

        public ImageMenuItem(string text, Image image):base(text) {
            this.Image = image;
            ForeColor = SystemColors.MenuText;
            OwnerDraw = true;
        }

        public ImageMenuItem(string text, Image image, Image cursor):base(text) {
            this.Image = image;
            this.Cursor = cursor;
            ForeColor = SystemColors.MenuText;
            OwnerDraw = true;
        }

        /// <summary>
        /// Height is the measured text height plus 8, and width is the text width plus 30, which
        /// covers the 25-pixel left margin. For example, text measured 13.8 high and 60.4 wide
        /// gives 21 by 90 after truncation. A separator gets a fixed 7 by 20, and its line is drawn
        /// 3 pixels down.
        /// </summary>
        protected override void OnMeasureItem(MeasureItemEventArgs e) {
            base.OnMeasureItem (e);
            if (Text != "-") {
                e.ItemHeight = (int)(e.Graphics.MeasureString(Text, Font).Height) + 8;
                e.ItemWidth = (int)(e.Graphics.MeasureString(Text, Font).Width) + 30;
            }
            else {
                e.ItemHeight = 7;
                e.ItemWidth = 20;
            }
        }


        protected override void OnDrawItem(DrawItemEventArgs e) {
            base.OnDrawItem(e);
            // Despite its name, this holds the text color: gray text when the item is disabled,
            // otherwise ForeColor.
            Color backColor;
            if (!Enabled) backColor = SystemColors.GrayText;
            else backColor = ForeColor;

            //Obrázek kurzoru
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) {
                
                // A selected item shows the cursor image at its own size, one pixel inside the
                // bounds. Without a cursor image, it shows a light gray box with a silver border,
                // inset one pixel on each side. Unselected items get the standard background.
                if (Cursor != null) e.Graphics.DrawImage(Cursor, e.Bounds.Left+1, e.Bounds.Top+1);
                else {
                    e.Graphics.FillRectangle(Brushes.LightGray, e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
                    e.Graphics.DrawRectangle(Pens.Silver, e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
                }
            }
            else e.DrawBackground();

            //Obrázek menu
            if (Image != null) {
                if (!Enabled) 
                    ControlPaint.DrawImageDisabled(e.Graphics, Image, e.Bounds.Left +3, e.Bounds.Top +3, SystemColors.Menu);
                else {
                    // For a selected, enabled item, a grayed copy is drawn at 3 pixels and the
                    // normal image one pixel up and left of it, so the gray copy shows as a
                    // shadow.
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) {
                        ControlPaint.DrawImageDisabled(e.Graphics, Image, e.Bounds.Left+3, e.Bounds.Top+3, SystemColors.Menu);
                        e.Graphics.DrawImage(Image, e.Bounds.Left+2, e.Bounds.Top+2);
                    }
                    else e.Graphics.DrawImage(Image, e.Bounds.Left+3, e.Bounds.Top+3);
                }
            }

            //Text menu a oddělovač
            if (Text != "-") {
                using (SolidBrush textBrush = new SolidBrush(backColor))
                    e.Graphics.DrawString(Text, Font, textBrush, e.Bounds.Left+25, e.Bounds.Top+4);
            }
            else {
                // The separator line runs from the text column to the right edge of the item.
                e.Graphics.DrawLine(SystemPens.ControlDark, e.Bounds.Left+25, e.Bounds.Top+3, e.Bounds.Right, e.Bounds.Top+3);
            }
        }
    }
}
