/*
 * Lists the sales orders of the company named in the CompanyName cookie and lets the user post
 * one. Page_Init creates the typed SalesDocument data set. Page_Load sends the browser to
 * WebForm3.aspx when the cookie is absent; otherwise it fetches the company's documents from the
 * web service, merges them in, and binds the grid only on the first request. A PostSalesDocument
 * command from a grid row calls RunNavisionProcess and shows the reply in that row. When the reply
 * is "Completed", the handler reloads and rebinds the data.
 */
namespace NavisionWebApplication
{
    using System;
    using System.ComponentModel;
    using NavisionWebApplication.localhost;
    using System.Web;
    using System.Web.Services;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    /// <summary>
    ///		Summary description for WebForm1.
    ///	</summary>
    public class WebForm1 : Page
    {
        private SalesDocument _SalesDocument;

        private Label _Label1;

        private DataGrid _DataGrid1;

        protected virtual Label Label1
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get
            {
                return this._Label1;
            }
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label1 = value;
            }
        }

        protected virtual SalesDocument SalesDocument
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get
            {
                return this._SalesDocument;
            }
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._SalesDocument = value;
            }
        }
        
        protected virtual DataGrid DataGrid1
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get
            {
                return this._DataGrid1;
            }
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Detaching from the old grid before attaching to the new one keeps
                // DataGrid1_ItemCommand hooked to exactly one grid, so replacing the grid never
                // makes the handler run twice.
                if ((this._DataGrid1 != null))
                {
                    this._DataGrid1.ItemCommand -= new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
                }
                this._DataGrid1 = value;
                if ((this._DataGrid1 != null))
                {
                    this._DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
                }
            }
        }
        
        public WebForm1()
        {
            // ASP.NET raises Init before Load, so SalesDocument already exists when Page_Load
            // merges into it.
            this.Init += new System.EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.SalesDocument = new SalesDocument();
            ((System.ComponentModel.ISupportInitialize)(this.SalesDocument)).BeginInit();

            // 
            // SalesDocument
            // 
            this.SalesDocument.DataSetName = "SalesDocument";
            this.SalesDocument.Locale = new System.Globalization.CultureInfo("en-US");
            this.SalesDocument.Namespace = "http://tempuri.org/SalesDocument.xsd";

            ((System.ComponentModel.ISupportInitialize)(this.SalesDocument)).EndInit();
        }

        private void Page_Init(object sender, System.EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            this.InitializeComponent();
        }
        
        private void Page_Load(object sender, System.EventArgs e)
        {
            if (Request.Cookies["CompanyName"] == null)
            {
                // Redirect with no second argument ends the response, so the cookie reads below
                // are never reached when the cookie is missing.
                Response.Redirect("WebForm3.aspx");
            }

            NavisionService webService = new NavisionService();
            webService.Credentials = System.Net.CredentialCache.DefaultCredentials;
            
            SalesDocument.Merge(
                webService.GetSalesDocument(Request.Cookies["CompanyName"].Value)
                );
            
            
            if (!this.Page.IsPostBack)
            {
                this.DataGrid1.DataBind();
            }
            // HtmlEncode makes any markup in the cookie value show as plain text in the label.
            Label1.Text = "Orders in "+Server.HtmlEncode(Request.Cookies["CompanyName"].Value);
        }

        private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            NavisionService webService = new NavisionService();
            webService.Credentials = System.Net.CredentialCache.DefaultCredentials;
            
            if (e.CommandName == "PostSalesDocument")
            {
                // Cells 2 and 3 of the clicked row are joined with a comma to form the parameter
                // list; for example, cell texts 1 and 1001 give "1,1001".
                string result = webService.RunNavisionProcess(Request.Cookies["CompanyName"].Value, "PostSalesDocument", e.Item.Cells[2].Text+","+e.Item.Cells[3].Text);

                e.Item.Cells[5].Text = result;
                // Only the reply "Completed" reloads the list. Clear drops the old rows before
                // Merge so they do not remain beside the fresh ones, and rebinding shows the new
                // data. Any other reply just stays in cell 5.
                if (result == "Completed")
                {
                    SalesDocument.Clear();
                    SalesDocument.Merge(
                    webService.GetSalesDocument(Request.Cookies["CompanyName"].Value)
                    );
                    this.DataGrid1.DataBind();
                }
            }
        }
    }
}
