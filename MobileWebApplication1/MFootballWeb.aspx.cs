/*
 * Serves plain-text replies for a mobile client, picked by the "action" query value: a fan login
 * check, turning on alerts for a fan, a weather lookup through the Weather2 proxy, and a player
 * lookup by number or by name. Page_Load sends each request to one handler, and each handler
 * writes straight to Response rather than through mobile controls. All database handlers share the
 * conn field. Each handler opens it itself and closes it in finally, and keeps its adapter,
 * command and data set in fields of the current page instance.
 */
namespace MobileWebApplication1 {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
	using System.Data.Odbc;
using System.Web.UI.MobileControls;
    
    /// <summary>
    ///		Summary description for WebForm.
    /// </summary>
    public class MFootballWeb : System.Web.UI.MobileControls.MobilePage {
		/// <summary>
		/// Built from the ConnectionString app setting for each page instance. Every handler opens
		/// it and closes it again in finally, and calling Close on an already closed connection
		/// does nothing, so the Close inside each try and the one in finally do not conflict.
		/// </summary>
		OdbcConnection conn = new OdbcConnection(System.Configuration.ConfigurationSettings.AppSettings["ConnectionString"]);
		private OdbcDataAdapter myDA;
		private DataSet ds;
		private OdbcCommand cmd;
		/// <summary>
		/// Kept in a field so retrieve_Info can tell a number query from a name search after
		/// Page_Load has routed the request.
		/// </summary>
		private string action;

        protected System.Web.UI.MobileControls.Form Form1;
        
		private void Page_Load(object sender, System.EventArgs e) {
			// Matching is exact and case-sensitive. If the action parameter is absent, action is
			// null, Equals throws, and the catch below writes the generic error. Any other value,
			// including "numberquery", goes to retrieve_Info.
			action = Request.QueryString["action"];
			try {
				if (action.Equals("login"))
					checkNumber(Request.QueryString["cell"],Request.QueryString["zip"]);
				else if (action.Equals("setemail")){
					string emailzip = Request.QueryString["ezip"];
					string interval = Request.QueryString["intv"];
					string cell = Request.QueryString["cell"];
					string zip = Request.QueryString["zip"];
					activateEmail(emailzip,interval,cell,zip);
				}
				else if (action.Equals("getWeather")) {
					string zip = Request.QueryString["zip"];
					string weatherText = getWeather(zip);
					Response.Write(weatherText);
				}
				else
					retrieve_Info();
			}
			catch (Exception) {
				// Also reports exceptions that a handler lets escape, such as retrieve_Info
				// comparing a missing fname or lname.
				Response.Write("There was an error.  Please Try again.");
			}
		}

		/// <summary>
		/// Turns a missing query value into an empty string, so each ODBC parameter is bound to
		/// text rather than null.
		/// </summary>
		private static string orEmpty(string value) {
			if (value == null)
				return "";
			return value;
		}

		/// <summary>
		/// Sets the send flag, interval and e-mail zip on the fan matched by cell and zip. The ODBC
		/// ? markers are positional, so the parameters must be added as interval, emailzip, cell,
		/// zip. The row count is written after finally, so a failed update writes the error text
		/// followed by 0, and an unmatched cell/zip pair writes just 0.
		/// </summary>
		private void activateEmail(string emailzip, string interval, string cell, string zip) {
			string queryC = "Update Fans Set Send ='1', interval=?, Email_Zipcode=? Where Cell_Phone = ? AND Zip =?";
			int num_aff = 0;
			try {
				conn.Open();
				cmd = new OdbcCommand(queryC,conn);
				cmd.Parameters.Add("interval", OdbcType.VarChar).Value = orEmpty(interval);
				cmd.Parameters.Add("emailzip", OdbcType.VarChar).Value = orEmpty(emailzip);
				cmd.Parameters.Add("cell", OdbcType.VarChar).Value = orEmpty(cell);
				cmd.Parameters.Add("zip", OdbcType.VarChar).Value = orEmpty(zip);
				num_aff = cmd.ExecuteNonQuery();
				conn.Close();
			}
			catch (Exception) {
				Response.Write("There was an error.  Please Try again.");
			}
			finally {
				conn.Close();
			}
			Response.Write(num_aff);
		}

		/// <summary>
		/// Writes True if at least one Fans row has this cell and zip, and False if none does; for
		/// example, two matching rows give a count of 2 and True.
		/// </summary>
		private void checkNumber(string cell, string zip) {
			string queryC = "select *from Fans where Cell_Phone = ? AND Zip =?";
			int length = 0;
			try {
				myDA = new OdbcDataAdapter(queryC,conn);
				myDA.SelectCommand.Parameters.Add("cell", OdbcType.VarChar).Value = orEmpty(cell);
				myDA.SelectCommand.Parameters.Add("zip", OdbcType.VarChar).Value = orEmpty(zip);
				ds = new DataSet();
				conn.Open();
				ds.Reset();
				myDA.Fill(ds,"Fans");
				length = ds.Tables["Fans"].Rows.Count;
				if (length < 1) // non-existant
					Response.Write("False");
				else   //Exists in the team's fanlist
					Response.Write("True");
				conn.Close();	
			}
			catch (Exception) {
				Response.Write("There was an error.  Please Try again.");
			}
			finally {
				conn.Close();
			}
		}
	    
		/// <summary>
		/// Builds one of four queries: an exact number for numberquery, otherwise a prefix match on
		/// the first name, the last name or both. For example, fname "Jo" becomes "Jo%" and matches
		/// "Joe" and "John". multi is set only when exactly one name is given, so a number query or
		/// a two-name search prints the first matching row, while a one-name search prints every
		/// row.
		/// </summary>
		public void retrieve_Info() {
			string query = "";
			string num = "";
			string fname ="";
			string lname = "";
			bool pass = true;
			bool multi = false;
			if (action.Equals("numberquery")) {
				num = Request.QueryString["num"];
				query = "select *from Players where Number = ?";
				cmd = new OdbcCommand(query,conn);
				cmd.Parameters.Add("num", OdbcType.VarChar).Value = orEmpty(num);
			}
			else {
				fname = Request.QueryString["fname"];
				lname = Request.QueryString["lname"];
				// These checks run outside the try below, so a missing fname or lname (null)
				// throws here and is reported by Page_Load's catch instead.
				if (!fname.Equals("") && !lname.Equals("")) {
					query = "select *from Players where Fname Like ? AND Lname Like ?";
					cmd = new OdbcCommand(query,conn);
					cmd.Parameters.Add("fname", OdbcType.VarChar).Value = fname+"%";
					cmd.Parameters.Add("lname", OdbcType.VarChar).Value = lname+"%";
				}
				else if (fname.Equals("") && !lname.Equals("")) {
					query = "select *from Players where Lname Like ?";
					cmd = new OdbcCommand(query,conn);
					cmd.Parameters.Add("lname", OdbcType.VarChar).Value = lname+"%";
					multi=true;
				}
				else if (!fname.Equals("")) {
					query = "select *from Players where Fname Like ?";	
					cmd = new OdbcCommand(query,conn);
					cmd.Parameters.Add("fname", OdbcType.VarChar).Value = fname+"%";
					multi=true;
				}
				else {
					// With pass false the database is skipped, and the else near the end then
					// writes the not-found text right after this message.
					pass = false;
					Response.Write("Incorrect data was provided.  Please Try again!");
				}
			}
			try {
				if (pass) {
					myDA = new OdbcDataAdapter(cmd);
					ds = new DataSet();
					conn.Open();
					ds.Reset();
					myDA.Fill(ds,"Players");
					DataTable tempt;
					tempt = ds.Tables["Players"];
					if (tempt.Rows.Count > 0) {
						if (!multi) {
							DataRow tempr;
							tempr = tempt.Rows[0];
							// Fields are read by column position: 1 position, 2 number, 3 and 4
							// first and last name, 5 height, 6 weight, 7 class. A change in the
							// Players column order changes what is printed.
							string height = tempr.ItemArray[5].ToString();
							string weight = tempr.ItemArray[6].ToString();
							string position = tempr.ItemArray[1].ToString();
							string name = tempr.ItemArray[3].ToString()+" "+tempr.ItemArray[4].ToString();
							string _class = tempr.ItemArray[7].ToString();
							string number = tempr.ItemArray[2].ToString();
							
							Response.Write("No. "+number+"<br/>");
							Response.Write(name+"<br/>");
							Response.Write("Position: "+position+"<br/>");
							Response.Write("Hgt: "+height+" ");
							Response.Write("Wgt: "+weight+"<br/>");
							Response.Write("Class: "+_class+"<br/>");
						}
						else {
							// ds.Tables[0] is the same table as tempt, because Reset clears the
							// set before Fill adds Players as its only table.
							for (int i=0; i < ds.Tables[0].Rows.Count;i++) {
								string height = tempt.Rows[i].ItemArray[5].ToString();
								string weight = tempt.Rows[i].ItemArray[6].ToString();
								string position = tempt.Rows[i].ItemArray[1].ToString();
								string name = tempt.Rows[i].ItemArray[3].ToString()+" "+tempt.Rows[i].ItemArray[4].ToString();
								string _class = tempt.Rows[i].ItemArray[7].ToString();
								string number = tempt.Rows[i].ItemArray[2].ToString();
							
								Response.Write("No. "+number+"<br/>");
								Response.Write(name+"<br/>");
								Response.Write("Position: "+position+"<br/>");
								Response.Write("Hgt: "+height+" ");
								Response.Write("Wgt: "+weight+"<br/>");
								Response.Write("Class: "+_class+"<br/><br/>");
							}
						}
						conn.Close();
					}
					else
						Response.Write("The number/name you gave does not exist.  Please Try Again.");
				}
				else
					Response.Write("The number/name you gave does not exist.  Please Try Again.");
			}
			catch (Exception) {
				Response.Write("Your selection was invalid. Please Try again.");
			}
			finally {
				conn.Close();
			}
		}
		/// <summary>
		/// Returns a one-line summary, or a single space if any service call throws. In that case
		/// the error text has already been written, so Page_Load prints it followed by that space.
		/// </summary>
		public string getWeather(string zip) {
			Weather2.weather weather = new MobileWebApplication1.Weather2.weather();
			string textToReturn = " ";
			try {
				// Each value comes from its own getCurrWeatherbyZip call, so one request makes
				// eleven service calls, and a failure in any of them jumps to the catch.
				int currTemp = weather.getCurrWeatherbyZip(zip).CurrTemp;
				string conditions = weather.getCurrWeatherbyZip(zip).Conditions;
				string location = weather.getCurrWeatherbyZip(zip).Location;
				int feelsLike = weather.getCurrWeatherbyZip(zip).FeelsLike;
				string humidity = weather.getCurrWeatherbyZip(zip).Humidity;
				string visibility = weather.getCurrWeatherbyZip(zip).Visibility;
				double barpress = weather.getCurrWeatherbyZip(zip).BarPress;
				string barpressdesc = weather.getCurrWeatherbyZip(zip).BarPressDesc;
				int uv = weather.getCurrWeatherbyZip(zip).UVIndex;
				string uvindexdesc = weather.getCurrWeatherbyZip(zip).UVIndexDesc;
				string lastupdate = weather.getCurrWeatherbyZip(zip).LastUpdate;

				// For example, location "Town", conditions "Sunny", temp 70, feels-like 72 and
				// humidity "40" start the text "Current Conditions for Town Sunny  70 Feels Like:
				// 72 Humidity: 40% ...". The % and "miles" units are added here, not by the
				// service.
				textToReturn = "Current Conditions for "+location+" "+conditions+"  "+currTemp+
					" Feels Like: "+feelsLike+" Humidity: "+humidity+"% Pressure: "+barpress+" and "+
					barpressdesc+" Visibility: "+visibility+" miles UV Index: "+uv+" "+uvindexdesc+" ";
			}
			catch (Exception) {
				Response.Write("Your selection was invalid.  Please Try again.");
			}
			return textToReturn;
		}


		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent attaches Page_Load to Load before the base class runs its own init.
		/// </summary>
		override protected void OnInit(EventArgs e) {
			InitializeComponent();
			base.OnInit(e);
		}
        
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
    }
}
