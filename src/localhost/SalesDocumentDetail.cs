/*
 * A DataSet holding one table, SalesLine, whose constructor defines its five columns; a new
 * instance has no rows.
 */
namespace NavisionWebApplication.localhost {
    using System;
    using System.Data;
    
    
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SalesDocumentDetail : System.Data.DataSet {
        
        /// <remarks/>
        public SalesDocumentDetail() {
            System.Data.DataTable table = this.Tables.Add("SalesLine");
            table.Columns.Add("DocumentType", typeof(int));
            // DocumentType and DocumentNo repeat a header's type and number, so a line can be
            // matched to its header by both values.
            table.Columns.Add("DocumentNo", typeof(string));
            table.Columns.Add("LineNo", typeof(int));
            table.Columns.Add("Description", typeof(string));
            // Decimal keeps fractional quantities such as 2.5 exact.
            table.Columns.Add("Quantity", typeof(decimal));
        }
    }
}
