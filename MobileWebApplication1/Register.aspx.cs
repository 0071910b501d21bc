/*
 * Registers a fan from query values. Page_Load maps the provider name to a text-message address
 * suffix and inserts one Fans row with that suffix and the other values. It then writes True when
 * exactly one row was inserted and False otherwise, or an error message if opening the connection
 * or running the insert throws.
 */
namespace MobileWebApplication1 {
    using System;
    using System.ComponentModel;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
	using System.Data.Odbc;
    using System.Web.UI.MobileControls;

	/// <summary>
	/// Summary description for Register.
	/// </summary>
    public class Register : System.Web.UI.MobileControls.MobilePage {
		OdbcConnection conn = new OdbcConnection(System.Configuration.ConfigurationSettings.AppSettings["ConnectionString"]);
		OdbcCommand cmd;

        protected System.Web.UI.MobileControls.Form Form1;
        
		private static string orEmpty(string value) {
			if (value == null)
				return "";
			return value;
		}

		private void Page_Load(object sender, System.EventArgs e) {
			string cell = Request.QueryString["ph"];
			// Lowercasing makes provider matching ignore case. orEmpty keeps ToLower from failing
			// when pr is missing.
			string provider = orEmpty(Request.QueryString["pr"]).ToLower();
			string fname = Request.QueryString["fn"];
			string lname = Request.QueryString["ln"];
			string city = Request.QueryString["city"];
			string state = Request.QueryString["st"];
			string zip = Request.QueryString["zip"];
			string context;
			// Any value the first three checks do not match, including an empty one, gets the last
			// suffix.
			if (provider.Equals("cingular"))
				context = "@mobile.mycingular.com";
			else if (provider.Equals("verizon"))
				context = "@vtext.com";
			else if (provider.Equals("nextel"))
				context = "@messaging.nextel.com";
			else // for some wierd reason sprint will not recognize multi-worded string
				context = "@messaging.sprintpcs.com";

			// The eight ? markers are positional, so the parameters below must stay in the same
			// order as the column list.
			string queryC = "Insert into Fans(Cell_Phone, Context, Provider, Fname, Lname, City, State, Zip) Values(?,?,?,?,?,?,?,?)";
			int num_aff;
			try {
				conn.Open();
				cmd = new OdbcCommand(queryC,conn);
				cmd.Parameters.Add("cell", OdbcType.VarChar).Value = orEmpty(cell);
				cmd.Parameters.Add("context", OdbcType.VarChar).Value = context;
				cmd.Parameters.Add("provider", OdbcType.VarChar).Value = provider;
				cmd.Parameters.Add("fname", OdbcType.VarChar).Value = orEmpty(fname);
				cmd.Parameters.Add("lname", OdbcType.VarChar).Value = orEmpty(lname);
				cmd.Parameters.Add("city", OdbcType.VarChar).Value = orEmpty(city);
				cmd.Parameters.Add("state", OdbcType.VarChar).Value = orEmpty(state);
				cmd.Parameters.Add("zip", OdbcType.VarChar).Value = orEmpty(zip);
				num_aff = cmd.ExecuteNonQuery();
				conn.Close();
				if (num_aff == 1) {
					Response.Write("True");
				}
				else {
					Response.Write("False");
				}
			}
			catch (Exception) {
				Response.Write("There was an error.  Please Try again.");
			}
			finally {
				conn.Close();
			}
		}

		#region Web Form Designer generated code
		/// <summary>
		/// Attaches Page_Load to Load before base initialization.
		/// </summary>
		override protected void OnInit(EventArgs e) {
			InitializeComponent();
			base.OnInit(e);
		}
        
		private void InitializeComponent() {    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
    }
}
