/*
 * Shows the lines of one sales document. Page_Init creates the typed SalesDocumentDetail data set.
 * Page_Load sends the browser to WebForm3.aspx when the CompanyName cookie is missing. Otherwise
 * it asks the web service for the detail of the document picked by the documenttype and documentno
 * query values, merges the reply in, and binds the grid on the first request only.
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
    ///		Summary description for WebForm2.
    ///	</summary>
    public class WebForm2 : Page
    {
        private SalesDocumentDetail _SalesDocumentDetail;

        private DataGrid _DataGrid1;

        protected virtual SalesDocumentDetail SalesDocumentDetail
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get
            {
                return this._SalesDocumentDetail;
            }
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._SalesDocumentDetail = value;
            }
        }
        
        public WebForm2()
        {
            // Init is raised before Load, so the data set exists when Page_Load merges into it.
            this.Init += new System.EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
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
                this._DataGrid1 = value;
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.SalesDocumentDetail = new SalesDocumentDetail();
            ((System.ComponentModel.ISupportInitialize)(this.SalesDocumentDetail)).BeginInit();

            // 
            // SalesDocumentDetail
            // 
            this.SalesDocumentDetail.DataSetName = "SalesDocumentDetail";
            this.SalesDocumentDetail.Locale = new System.Globalization.CultureInfo("en-US");
            this.SalesDocumentDetail.Namespace = "http://tempuri.org/SalesDocumentDetail.xsd";

            ((System.ComponentModel.ISupportInitialize)(this.SalesDocumentDetail)).EndInit();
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
                // Redirect ends the response, so the service call below is never reached without
                // the cookie.
                Response.Redirect("WebForm3.aspx");
            }

            NavisionService webService = new NavisionService();
            webService.Credentials = System.Net.CredentialCache.DefaultCredentials;
            
            // Convert.ToInt32 turns a missing documenttype into 0 and throws FormatException on
            // text that is not a number; documentno is passed as given, which is null when it is
            // absent.
            SalesDocumentDetail.Merge(
                webService.GetSalesDocumentDetail(
                             Request.Cookies["CompanyName"].Value,
                             Convert.ToInt32(Request.QueryString["documenttype"]),
                             Request.QueryString["documentno"]
                             ));

            // Postbacks skip the bind, though the data set is still refilled from the service on
            // every request.
            if (!this.Page.IsPostBack)
            {
                this.DataGrid1.DataBind();
            }
        }
    }
}
