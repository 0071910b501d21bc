// Stand-in for the two weather web services that the proxies call and that are out of reach here:
// Service.asmx for MessageSender.Weather.Service, weather.asmx for MobileWebApplication1.Weather2.weather.
// Both answer from weather.csv, one line a location: its current conditions, then nine days of forecast.
namespace WeatherServices {
    using System;
    using System.Globalization;
    using System.IO;
    using System.Web.Hosting;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using MessageSender.Weather;
    using MobileWebApplication1.Weather2;

    static class WeatherData {
        public static string[] Find(string key) {
            foreach (string line in File.ReadAllLines(HostingEnvironment.MapPath("~/weather.csv"))) {
                string[] fields = line.Split(',');
                if (fields[0] == key)
                    return fields;
            }
            throw new SoapException("Unknown location: " + key, SoapException.ClientFaultCode);
        }

        public static int Number(string text) {
            return int.Parse(text, CultureInfo.InvariantCulture);
        }
    }

    [WebService(Namespace="http://ejse.com/WeatherService/")]
    public class Service : WebService {
        [WebMethod]
        public WeatherInfo GetWeatherInfo(int zipCode) {
            return Info(WeatherData.Find(Zip(zipCode)));
        }

        [WebMethod]
        public ExtendedWeatherInfo GetExtendedWeatherInfo(int zipCode) {
            return Extended(WeatherData.Find(Zip(zipCode)));
        }

        [WebMethod]
        public NineDayForecastInfo GetNineDayForecastInfo(int zipCode) {
            return Days(WeatherData.Find(Zip(zipCode)), new NineDayForecastInfo());
        }

        [WebMethod]
        public DayForecastInfo GetDayForecastInfo(ForecastDays day, int zipCode) {
            return Day(WeatherData.Find(Zip(zipCode)), (int)day);
        }

        [WebMethod]
        public WeatherInfo GetIraqWeatherInfo(IraqCities city) {
            return Info(WeatherData.Find(city.ToString()));
        }

        [WebMethod]
        public ExtendedWeatherInfo GetIraqExtendedWeatherInfo(IraqCities city) {
            return Extended(WeatherData.Find(city.ToString()));
        }

        static string Zip(int zipCode) {
            return zipCode.ToString("D5");
        }

        static WeatherInfo Info(string[] f) {
            WeatherInfo info = new WeatherInfo();
            info.Location = f[1];
            info.IconIndex = WeatherData.Number(f[2]);
            info.Temprature = f[3] + " F";
            info.FeelsLike = f[4] + " F";
            info.Forecast = f[5];
            info.Humidity = f[6] + "%";
            info.Visibility = f[7] + " miles";
            info.Pressure = f[8] + " inches and " + f[9];
            info.UVIndex = f[10] + " " + f[11];
            info.DewPoint = f[12] + " F";
            info.Wind = f[13];
            info.ReportedAt = f[14];
            info.LastUpdated = f[15];
            return info;
        }

        static ExtendedWeatherInfo Extended(string[] f) {
            ExtendedWeatherInfo extended = Days(f, new ExtendedWeatherInfo());
            extended.Info = Info(f);
            return extended;
        }

        // Fills the fields Day1 to Day9 that NineDayForecastInfo and ExtendedWeatherInfo both have.
        static T Days<T>(string[] f, T forecast) {
            for (int day = 0; day < 9; day++)
                typeof(T).GetField("Day" + (day + 1)).SetValue(forecast, Day(f, day));
            return forecast;
        }

        static DayForecastInfo Day(string[] f, int day) {
            string[] parts = f[16 + day].Split('/');
            DateTime date = DateTime.Today.AddDays(day);
            DayForecastInfo forecast = new DayForecastInfo();
            forecast.Day = date.DayOfWeek.ToString();
            forecast.Date = date.ToString("MMM d", CultureInfo.InvariantCulture);
            forecast.Forecast = parts[0];
            forecast.High = parts[1] + " F";
            forecast.Low = parts[2] + " F";
            forecast.PrecipChance = parts[3] + "%";
            forecast.IconIndex = WeatherData.Number(parts[4]);
            return forecast;
        }
    }

    [WebService(Namespace="http://weather.example/webservices")]
    public class weather : WebService {
        [WebMethod]
        public CurrConditions getCurrWeatherbyZip(string zip) {
            string[] f = WeatherData.Find(zip);
            CurrConditions conditions = new CurrConditions();
            conditions.Location = f[1];
            conditions.Icon = f[2];
            conditions.CurrTemp = WeatherData.Number(f[3]);
            conditions.FeelsLike = WeatherData.Number(f[4]);
            conditions.Conditions = f[5];
            conditions.Humidity = f[6];
            conditions.Visibility = f[7];
            conditions.BarPress = double.Parse(f[8], CultureInfo.InvariantCulture);
            conditions.BarPressDesc = f[9];
            conditions.UVIndex = WeatherData.Number(f[10]);
            conditions.UVIndexDesc = f[11];
            conditions.ObsStation = f[14];
            conditions.LastUpdate = f[15];
            return conditions;
        }
    }
}
