/*
 * A text cell whose Paint first widens the left padding by the image width plus two margins when
 * there is text, and then lets the base draw the cell. After that it draws the image, centred
 * vertically, either at the left margin or, with no text, centred horizontally. Setting Image
 * repaints the cell when it sits in a grid.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CertificateGenerator
{
    /// <summary>
    /// A text cell that paints an image beside its text, or alone and centered where there is no text.
    /// </summary>
    public class DataGridViewTextImageCell : DataGridViewTextBoxCell
    {
        private const int ImageMargin = 2;
        private Image image;

        public Image Image
        {
            get => image;
            set
            {
                image = value;
                DataGridView?.InvalidateCell(this);
            }
        }

        public override object Clone()
        {
            var clone = (DataGridViewTextImageCell)base.Clone();
            // The base clone does not know this field, so the image reference is copied here.
            clone.image = image;
            return clone;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            var hasText = !string.IsNullOrEmpty(formattedValue as string);
            if (image != null && hasText)
            {
                // Example: a 16-pixel image with margin 2 adds 20 pixels of left padding, which
                // holds the image with a 2-pixel gap on each side before the text.
                cellStyle.Padding = new Padding(cellStyle.Padding.Left + image.Width + 2 * ImageMargin, cellStyle.Padding.Top, cellStyle.Padding.Right, cellStyle.Padding.Bottom);
            }

            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            if (image != null && (paintParts & DataGridViewPaintParts.ContentForeground) != 0)
            {
                var x = hasText ? cellBounds.X + ImageMargin : cellBounds.X + (cellBounds.Width - image.Width) / 2;
                graphics.DrawImage(image, x, cellBounds.Y + (cellBounds.Height - image.Height) / 2, image.Width, image.Height);
            }
        }
    }
}
