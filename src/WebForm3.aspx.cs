/*
 * Lets the user pick a company and then either open its orders or start a synchronisation.
 * Page_Load fetches the company list from the web service into the typed Company data set on every
 * request. It binds the list box only on the first request, so a postback keeps the user's
 * selection. Button1 stores the chosen company's text in the CompanyName cookie, which WebForm1
 * and WebForm2 require, and redirects to WebForm1.aspx. Button2 runs the Synchronize process for
 * that company and shows the reply in the label. Both buttons first require a selection.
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
    ///		Summary description for WebForm3.
    ///	</summary>
    public class WebForm3 : Page
    {
        private Label _Label1;

        private ListBox _ListBox1;

        private Company _Company;

        private Button _Button2;

        private Button _Button1;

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

        protected virtual Company Company
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get
            {
                return this._Company;
            }
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Company = value;
            }
        }
        
        public WebForm3()
        {
            this.Init += new System.EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        
        protected virtual Button Button2
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get
            {
                return this._Button2;
            }
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Unhooking the old button before hooking the new one keeps Button2_Click attached
                // to a single button, so reassigning the property never doubles the handler.
                if ((this._Button2 != null))
                {
                    this._Button2.Click -= new System.EventHandler(this.Button2_Click);
                }
                this._Button2 = value;
                if ((this._Button2 != null))
                {
                    this._Button2.Click += new System.EventHandler(this.Button2_Click);
                }
            }
        }

        protected virtual Button Button1
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get
            {
                return this._Button1;
            }
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The same detach-then-attach rule as Button2 applies here, for Button1_Click.
                if ((this._Button1 != null))
                {
                    this._Button1.Click -= new System.EventHandler(this.Button1_Click);
                }
                this._Button1 = value;
                if ((this._Button1 != null))
                {
                    this._Button1.Click += new System.EventHandler(this.Button1_Click);
                }
            }
        }

        protected virtual ListBox ListBox1
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get
            {
                return this._ListBox1;
            }
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ListBox1 = value;
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Company = new Company();
            ((System.ComponentModel.ISupportInitialize)(this.Company)).BeginInit();

            // 
            // Company
            // 
            this.Company.DataSetName = "Company";
            this.Company.Locale = new System.Globalization.CultureInfo("en-US");
            this.Company.Namespace = "http://tempuri.org/Company.xsd";

            ((System.ComponentModel.ISupportInitialize)(this.Company)).EndInit();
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
            NavisionService webService = new NavisionService();
            webService.Credentials = System.Net.CredentialCache.DefaultCredentials;
            // The merge runs on every request, postbacks included, before the click handlers run,
            // because ASP.NET raises Load before control events.
            this.Company.Merge(webService.GetCompany());

            if (!this.Page.IsPostBack)
            {
                this.ListBox1.DataBind();
            }
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // The cookie is created before the selection check but is only added to the response
            // when a company is selected.
            HttpCookie navCookie = new HttpCookie("CompanyName");
            
            // SelectedIndex is -1 when nothing is selected. The label then asks for a choice, and
            // no cookie is set and no redirect happens.
            if (ListBox1.SelectedIndex < 0)
            {
                Label1.Text = "Select a Company";
                return ;
            }
            else
            {
                Label1.Text = "";    
                // ToString on the selected ListItem gives its Text, so the cookie holds the
                // visible company name, which WebForm1 passes to the service.
                navCookie.Value = ListBox1.SelectedItem.ToString();
                // The cookie must be added before Redirect, which ends the response. With no
                // Expires set, it is a session cookie.
                Response.Cookies.Add(navCookie);
                Response.Redirect("WebForm1.aspx");
            }
        }

        private void Button2_Click(object sender, System.EventArgs e)
        {
            // The proxy is created before the check, but Credentials are set and a call is made
            // only when a company is selected.
            NavisionService webService = new NavisionService();
            
            if (ListBox1.SelectedIndex < 0)
            {
                Label1.Text = "Select a Company";
                return ;
            }
            else
            {
                webService.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // The third argument is an empty parameter list, and whatever string the service
                // returns is shown as is.
                Label1.Text = webService.RunNavisionProcess(ListBox1.SelectedItem.ToString(), "Synchronize",  "");
            }
        }
    }
}
