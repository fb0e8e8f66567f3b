/*
 * Entry page that only sends the browser to WebForm3.aspx, the company picker. Its Init handler
 * calls an empty InitializeComponent, so nothing is set up before Load.
 */
namespace NavisionWebApplication{
    using System;
    using System.ComponentModel;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

	///<summary>
	///  Summary description for _default.
	///</summary>
	public class _default : System.Web.UI.Page
	{
		public _default() 
		{
            this.Init += new System.EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
		}

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
        }

        private void Page_Init(object sender, System.EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            this.InitializeComponent();
        }


        ///<summary>
        /// Sends the browser on to the company selection page.
        ///</summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Redirect ends the response on every request, first loads and postbacks alike, so
            // this page never renders its own markup.
            Response.Redirect("WebForm3.aspx");
        }
	}
}
