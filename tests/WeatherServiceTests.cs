// MessageSender.Weather.Service against the weather stand-in that start.sh serves (stubs/WeatherServices).
namespace Backend.Tests {
    using System.Web.Services.Protocols;
    using MessageSender.Weather;
    using Xunit;

    public class WeatherServiceTests {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own proxy pointed at
        /// Service.asmx.
        /// </summary>
        readonly Service service = new Service { Url = "http://127.0.0.1:8642/stubs/Service.asmx" };

        [Fact]
        public void GetWeatherInfoAnswersTheZipsConditions() {
            WeatherInfo info = service.GetWeatherInfo(90210);
            Assert.Equal("Beverly Hills CA", info.Location);
            Assert.Equal("72 F", info.Temprature);
            Assert.Equal(32, info.IconIndex);
        }

        [Fact]
        public void GetExtendedWeatherInfoAddsNineDays() {
            ExtendedWeatherInfo extended = service.GetExtendedWeatherInfo(10001);
            Assert.Equal("New York NY", extended.Info.Location);
            Assert.Equal("Snow", extended.Day2.Forecast);
            Assert.Equal("39 F", extended.Day9.High);
        }

        [Fact]
        public void GetNineDayForecastInfoAnswersEachDay() {
            NineDayForecastInfo forecast = service.GetNineDayForecastInfo(77001);
            Assert.Equal("T-Storms", forecast.Day2.Forecast);
            Assert.Equal("68 F", forecast.Day9.High);
        }

        [Fact]
        public void GetDayForecastInfoAnswersTheDayAsked() {
            DayForecastInfo day = service.GetDayForecastInfo(ForecastDays.Day5, 90210);
            Assert.Equal("Showers", day.Forecast);
            Assert.Equal("60%", day.PrecipChance);
        }

        [Fact]
        public void GetIraqWeatherInfoAnswersTheCity() {
            Assert.Equal("Baghdad Iraq", service.GetIraqWeatherInfo(IraqCities.Baghdad).Location);
        }

        [Fact]
        public void GetIraqExtendedWeatherInfoAnswersTheCity() {
            ExtendedWeatherInfo extended = service.GetIraqExtendedWeatherInfo(IraqCities.AlBasrah);
            Assert.Equal("Basrah Iraq", extended.Info.Location);
            Assert.Equal("Showers", extended.Day7.Forecast);
        }

        [Fact]
        public void BeginEndPairAnswersAsTheBlockingCall() {
            // The request starts without a callback. End waits for it, so the assertion sees the
            // result that the blocking GetIraqWeatherInfo would give.
            System.IAsyncResult pending = service.BeginGetIraqWeatherInfo(IraqCities.Mosul, null, null);
            Assert.Equal("Mosul Iraq", service.EndGetIraqWeatherInfo(pending).Location);
        }

        [Fact]
        public void UnknownZipRaisesSoapException() {
            Assert.Throws<SoapException>(() => service.GetWeatherInfo(12345));
        }
    }
}
