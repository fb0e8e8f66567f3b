/*
 * A DataSet holding one table, Company, with a single string column, Name; a new instance has no
 * rows.
 */
namespace NavisionWebApplication.localhost {
    using System;
    using System.Data;
    
    
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Company : System.Data.DataSet {
        
        /// <remarks/>
        public Company() {
            System.Data.DataTable table = this.Tables.Add("Company");
            table.Columns.Add("Name", typeof(string));
        }
    }
}
