// The pages of MobileWebApplication1 through the host that start.sh serves, on its database Deptdb.
namespace Backend.Tests {
    using System;
    using System.Data.Odbc;
    using System.Net;
    using Xunit;

    /// <summary>
    /// The tests drive the pages over HTTP and check what the pages did by querying the same Deptdb
    /// database directly. Random cell numbers and generated last names keep each test's rows apart
    /// from rows left by earlier runs.
    /// </summary>
    public class WebApplicationTests {
        const string Error = "There was an error.  Please Try again.";
        const string Database = "Driver={PostgreSQL Unicode};Servername=127.0.0.1;Port=5432;Database=Deptdb;Uid=dbuser;Pwd=PASSWORD";
        static readonly Random random = new Random();

        static string Get(string pathAndQuery) {
            using (WebClient client = new WebClient())
                return client.DownloadString("http://127.0.0.1:8642/" + pathAndQuery);
        }

        /// <summary>
        /// Returns only the first column of the first row, or null when no row matches. ODBC
        /// placeholders are positional, so values bind to the ? marks in the order given and the
        /// name "p" plays no part.
        /// </summary>
        static object Query(string sql, params string[] values) {
            using (OdbcConnection conn = new OdbcConnection(Database)) {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand(sql, conn);
                foreach (string value in values)
                    cmd.Parameters.Add("p", OdbcType.VarChar).Value = value;
                return cmd.ExecuteScalar();
            }
        }

        static void AddPlayer(string number, string fname, string lname) {
            // Number, first and last name bind in that order to the three ? marks. The other
            // columns are fixed, so NumberQueryAnswersThePlayersCard can predict the whole card.
            Query("insert into Players (Position, Number, Fname, Lname, Height, Weight, Class) values ('RB', ?, ?, ?, '5-11', '200', 'Fr.')", number, fname, lname);
        }

        static string UniqueName() {
            // A T followed by eight hex digits of a new GUID, e.g. T3f9a0c12, always nine
            // characters. BothNamesAnswerOneCard relies on that length when it cuts the name to
            // seven.
            return "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        static string Register(string provider) {
            // Next excludes its upper bound, so the number lies from 100000000 to 999999998,
            // always nine digits.
            string cell = random.Next(100000000, 999999999).ToString();
            // The page answers "True" on success. pr is left out of the query entirely when
            // provider is null, which ProviderPicksItsGateway uses to reach the default gateway.
            Assert.Equal("True", Get("Register.aspx?ph=" + cell + (provider == null ? "" : "&pr=" + provider) + "&fn=Ann&ln=Lee&city=Clemson&st=SC&zip=29631"));
            return cell;
        }

        [Fact]
        public void RegisterAddsTheFan() {
            string cell = Register("Cingular");
            Assert.Equal("cingular", Query("select Provider from Fans where Cell_Phone = ? and Zip = '29631'", cell));
        }

        [Theory]
        [InlineData("Cingular", "@mobile.mycingular.com")]
        [InlineData("verizon", "@vtext.com")]
        [InlineData("Nextel", "@messaging.nextel.com")]
        [InlineData("sprint pcs", "@messaging.sprintpcs.com")]
        [InlineData(null, "@messaging.sprintpcs.com")]
        public void ProviderPicksItsGateway(string provider, string context) {
            string cell = Register(provider);
            Assert.Equal(context, Query("select Context from Fans where Cell_Phone = ?", cell));
        }

        [Fact]
        public void RegisteredFanLogsIn() {
            string cell = Register("verizon");
            Assert.Equal("True", Get("MFootballWeb.aspx?action=login&cell=" + cell + "&zip=29631"));
        }

        [Fact]
        public void UnknownFanDoesNotLogIn() {
            string cell = Register("verizon");
            // The fan registered with zip 29631, so the same cell with 10001 must be refused.
            Assert.Equal("False", Get("MFootballWeb.aspx?action=login&cell=" + cell + "&zip=10001"));
        }

        [Fact]
        public void SetEmailTurnsOnTheFansAlerts() {
            string cell = Register("nextel");
            // The page must answer "1". PostgreSQL's || then joins Send, interval and the email
            // zip into one value, here 1|30|90210, so one scalar comparison checks all three
            // columns.
            Assert.Equal("1", Get("MFootballWeb.aspx?action=setemail&ezip=90210&intv=30&cell=" + cell + "&zip=29631"));
            Assert.Equal("1|30|90210", Query("select Send || '|' || interval || '|' || Email_Zipcode from Fans where Cell_Phone = ?", cell));
        }

        [Fact]
        public void NumberQueryAnswersThePlayersCard() {
            string lname = UniqueName();
            // Removes any player already holding 999, so the query finds only the player added
            // below.
            Query("delete from Players where Number = '999'");
            AddPlayer("999", "Sam", lname);
            Assert.Equal("No. 999<br/>Sam " + lname + "<br/>Position: RB<br/>Hgt: 5-11 Wgt: 200<br/>Class: Fr.<br/>",
                Get("MFootballWeb.aspx?action=numberquery&num=999"));
        }

        [Fact]
        public void UnknownNumberAnswersItDoesNotExist() {
            Query("delete from Players where Number = '998'");
            Assert.Equal("The number/name you gave does not exist.  Please Try Again.", Get("MFootballWeb.aspx?action=numberquery&num=998"));
        }

        [Fact]
        public void BothNamesAnswerOneCard() {
            string lname = UniqueName();
            AddPlayer("21", "Robert", lname);
            AddPlayer("22", "Roberto", lname);
            // "Rob" and the seven-character prefix of the last name match both Robert and Roberto,
            // yet the page must answer one card. Splitting on "No. " must therefore leave exactly
            // one piece.
            string card = Get("MFootballWeb.aspx?action=namequery&fname=Rob&lname=" + lname.Substring(0, 7));
            Assert.Single(card.Split(new[] { "No. " }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Contains(lname, card);
        }

        [Fact]
        public void OneNameAnswersEveryMatch() {
            string lname = UniqueName();
            AddPlayer("31", "Carl", lname);
            AddPlayer("32", "Cody", lname);
            // An empty fname with the full last name must list both players.
            string list = Get("MFootballWeb.aspx?action=namequery&fname=&lname=" + lname);
            Assert.Contains("No. 31<br/>Carl " + lname, list);
            Assert.Contains("No. 32<br/>Cody " + lname, list);
        }

        [Fact]
        public void EmptyAndFailedRequestsCloseTheirConnections() {
            // Ensures 998 has no player, so the three number queries below take the empty-result
            // path.
            Query("delete from Players where Number = '998'");
            // Counts dbuser's sessions, leaving out the session that runs the count itself.
            string count = "select count(*) from pg_stat_activity where usename = 'dbuser' and pid <> pg_backend_pid()";
            object before = Query(count);
            for (int i = 0; i < 3; i++)
                Get("MFootballWeb.aspx?action=numberquery&num=998");
            // The very long city name is expected to make registration fail, so this exercises the
            // page's failure path, which must answer the generic error.
            Assert.Equal(Error, Get("Register.aspx?ph=5550001&pr=verizon&fn=Ann&ln=Lee&city=Llanfairpwllgwyngyllgogerychwyrndrobwllllantysiliogogogoch&st=SC&zip=29631"));
            // An equal count after three empty queries and one failed registration shows that none
            // of those requests left a session open.
            Assert.Equal(before, Query(count));
        }

        [Fact]
        public void MissingActionAnswersTheError() {
            // With no action parameter, the page answers the generic error text.
            Assert.Equal(Error, Get("MFootballWeb.aspx"));
        }

        [Fact]
        public void GetWeatherAnswersTheZipsCurrentConditions() {
            Assert.Equal("Current Conditions for Houston TX Partly Cloudy  64 Feels Like: 64 Humidity: 78% Pressure: 30.02 and rising Visibility: 6 miles UV Index: 4 Moderate ",
                Get("MFootballWeb.aspx?action=getWeather&zip=77001"));
        }

        [Fact]
        public void GetWeatherForUnknownZipAnswersInvalid() {
            // StartsWith accepts anything the page appends after the message.
            Assert.StartsWith("Your selection was invalid.  Please Try again.", Get("MFootballWeb.aspx?action=getWeather&zip=99999"));
        }
    }
}
