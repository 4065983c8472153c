/*
 * Text box grid column whose new cells come from a DataGridViewTextImageCell template, centred by
 * default.
 */
using System.Windows.Forms;

namespace CertificateGenerator
{
    public class DataGridViewTextImageColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewTextImageColumn() : base()
        {
            CellTemplate = new DataGridViewTextImageCell();
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
    }
}
