// Example: calls each operation of MessageSender.Weather.Service at the address it is given.
// Usage: mono Example.exe URL ZIP CITY   (CITY is one of the IraqCities, e.g. Baghdad)
namespace MessageSender.Weather.Example {
    using System;

    class Program {
        /// <summary>
        /// Arguments are read by position: a missing one throws IndexOutOfRangeException. A zip
        /// that is not a number makes int.Parse throw FormatException. A city that does not match
        /// an IraqCities member exactly, case included, makes Enum.Parse throw ArgumentException.
        /// </summary>
        static void Main(string[] args) {
            Service service = new Service();
            service.Url = args[0];
            // int.Parse drops leading zeros, so a zip given as 02134 is sent as the number 2134.
            int zip = int.Parse(args[1]);
            IraqCities city = (IraqCities)Enum.Parse(typeof(IraqCities), args[2]);

            Print("GetWeatherInfo", service.GetWeatherInfo(zip));
            ExtendedWeatherInfo extended = service.GetExtendedWeatherInfo(zip);
            Print("GetExtendedWeatherInfo", extended.Info);
            Print("  Day1", extended.Day1);
            Print("GetNineDayForecastInfo Day9", service.GetNineDayForecastInfo(zip).Day9);
            Print("GetDayForecastInfo Day3", service.GetDayForecastInfo(ForecastDays.Day3, zip));
            Print("GetIraqWeatherInfo", service.GetIraqWeatherInfo(city));
            Print("GetIraqExtendedWeatherInfo Day2", service.GetIraqExtendedWeatherInfo(city).Day2);

            // No callback or state is passed, so nothing runs when the reply arrives.
            // EndGetWeatherInfo below blocks until the reply is in and then returns its
            // WeatherInfo.
            IAsyncResult pending = service.BeginGetWeatherInfo(zip, null, null);
            Print("BeginGetWeatherInfo/EndGetWeatherInfo", service.EndGetWeatherInfo(pending));
        }

        static void Print(string operation, WeatherInfo info) {
            Console.WriteLine("{0}: {1}, {2}, {3}, feels like {4}, humidity {5}, wind {6}, pressure {7}",
                operation, info.Location, info.Forecast, info.Temprature, info.FeelsLike, info.Humidity, info.Wind, info.Pressure);
        }

        static void Print(string operation, DayForecastInfo day) {
            Console.WriteLine("{0}: {1} {2}, {3}, high {4}, low {5}, precipitation {6}",
                operation, day.Day, day.Date, day.Forecast, day.High, day.Low, day.PrecipChance);
        }
    }
}
