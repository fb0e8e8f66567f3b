/*
 * A DataSet holding one table, SalesHeader, whose constructor defines its three columns; a new
 * instance has no rows.
 */
namespace NavisionWebApplication.localhost {
    using System;
    using System.Data;
    
    
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SalesDocument : System.Data.DataSet {
        
        /// <remarks/>
        public SalesDocument() {
            System.Data.DataTable table = this.Tables.Add("SalesHeader");
            // DocumentType is an int here and in SalesLine, so the two tables use the same type
            // for it.
            table.Columns.Add("DocumentType", typeof(int));
            table.Columns.Add("No", typeof(string));
            table.Columns.Add("SellToCustomerName", typeof(string));
        }
    }
}
