/*
 * A SOAP client proxy for a remote weather service, plus the XML-serialized types that service
 * returns. Each operation comes in three forms: a blocking call, and a Begin/End pair for
 * asynchronous use. All three forms send the operation name and an argument array through the
 * SoapHttpClientProtocol base class, then cast the first element of the returned array to the
 * expected type. The data classes and enums under this namespace are the request and response
 * shapes the serializer maps to and from XML elements.
 */
namespace MessageSender.Weather {
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://ejse.com/WeatherService/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Sets the default endpoint. Url can be reassigned on an instance before any call to send
        /// requests elsewhere, since every Invoke and BeginInvoke reads it at call time.
        /// </summary>
        public Service() {
            this.Url = "http://ejse.com/WeatherService/Service.asmx";
        }

        /// <summary>
        /// Document/literal with wrapped parameters: the request body is one element named after
        /// the operation, in the service namespace, and it contains each argument as a child
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ejse.com/WeatherService/GetWeatherInfo", RequestNamespace="http://ejse.com/WeatherService/", ResponseNamespace="http://ejse.com/WeatherService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WeatherInfo GetWeatherInfo(int zipCode) {
            // Invoke blocks until the response arrives. A SOAP fault from the server is thrown
            // here as an exception rather than returned. The response's return value is always at
            // index 0 of the results array.
            object[] results = base.Invoke("GetWeatherInfo", new object[] {zipCode});
            return ((WeatherInfo)(results[0]));
        }

        /// <summary>
        /// Starts the same request without blocking. The callback runs when the response is in, and
        /// asyncState is handed back through the IAsyncResult. The caller must pass that
        /// IAsyncResult to EndGetWeatherInfo to get the result or see any failure.
        /// </summary>
        public System.IAsyncResult BeginGetWeatherInfo(int zipCode, System.AsyncCallback callback, object asyncState) {
            return base.BeginInvoke("GetWeatherInfo", new object[] {zipCode}, callback, asyncState);
        }

        /// <summary>
        /// Blocks if the request has not yet finished, then rethrows any error that happened during
        /// the call before the cast.
        /// </summary>
        public WeatherInfo EndGetWeatherInfo(System.IAsyncResult asyncResult) {
            object[] results = base.EndInvoke(asyncResult);
            return ((WeatherInfo)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ejse.com/WeatherService/GetExtendedWeatherInfo", RequestNamespace="http://ejse.com/WeatherService/", ResponseNamespace="http://ejse.com/WeatherService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExtendedWeatherInfo GetExtendedWeatherInfo(int zipCode) {
            object[] results = base.Invoke("GetExtendedWeatherInfo", new object[] {zipCode});
            return ((ExtendedWeatherInfo)(results[0]));
        }

        public System.IAsyncResult BeginGetExtendedWeatherInfo(int zipCode, System.AsyncCallback callback, object asyncState) {
            return base.BeginInvoke("GetExtendedWeatherInfo", new object[] {zipCode}, callback, asyncState);
        }

        public ExtendedWeatherInfo EndGetExtendedWeatherInfo(System.IAsyncResult asyncResult) {
            object[] results = base.EndInvoke(asyncResult);
            return ((ExtendedWeatherInfo)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ejse.com/WeatherService/GetNineDayForecastInfo", RequestNamespace="http://ejse.com/WeatherService/", ResponseNamespace="http://ejse.com/WeatherService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NineDayForecastInfo GetNineDayForecastInfo(int zipCode) {
            object[] results = base.Invoke("GetNineDayForecastInfo", new object[] {zipCode});
            return ((NineDayForecastInfo)(results[0]));
        }

        public System.IAsyncResult BeginGetNineDayForecastInfo(int zipCode, System.AsyncCallback callback, object asyncState) {
            return base.BeginInvoke("GetNineDayForecastInfo", new object[] {zipCode}, callback, asyncState);
        }

        public NineDayForecastInfo EndGetNineDayForecastInfo(System.IAsyncResult asyncResult) {
            object[] results = base.EndInvoke(asyncResult);
            return ((NineDayForecastInfo)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ejse.com/WeatherService/GetDayForecastInfo", RequestNamespace="http://ejse.com/WeatherService/", ResponseNamespace="http://ejse.com/WeatherService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DayForecastInfo GetDayForecastInfo(ForecastDays day, int zipCode) {
            // The array order must match the parameter order declared on the method, because the
            // serializer pairs array items with parameters by position.
            object[] results = base.Invoke("GetDayForecastInfo", new object[] {day, zipCode});
            return ((DayForecastInfo)(results[0]));
        }

        public System.IAsyncResult BeginGetDayForecastInfo(ForecastDays day, int zipCode, System.AsyncCallback callback, object asyncState) {
            // Same argument order as the synchronous call, so the wrapped request element is built
            // identically.
            return base.BeginInvoke("GetDayForecastInfo", new object[] {day, zipCode}, callback, asyncState);
        }

        public DayForecastInfo EndGetDayForecastInfo(System.IAsyncResult asyncResult) {
            object[] results = base.EndInvoke(asyncResult);
            return ((DayForecastInfo)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ejse.com/WeatherService/GetIraqWeatherInfo", RequestNamespace="http://ejse.com/WeatherService/", ResponseNamespace="http://ejse.com/WeatherService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WeatherInfo GetIraqWeatherInfo(IraqCities city) {
            object[] results = base.Invoke("GetIraqWeatherInfo", new object[] {city});
            return ((WeatherInfo)(results[0]));
        }

        public System.IAsyncResult BeginGetIraqWeatherInfo(IraqCities city, System.AsyncCallback callback, object asyncState) {
            return base.BeginInvoke("GetIraqWeatherInfo", new object[] {city}, callback, asyncState);
        }

        public WeatherInfo EndGetIraqWeatherInfo(System.IAsyncResult asyncResult) {
            object[] results = base.EndInvoke(asyncResult);
            return ((WeatherInfo)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ejse.com/WeatherService/GetIraqExtendedWeatherInfo", RequestNamespace="http://ejse.com/WeatherService/", ResponseNamespace="http://ejse.com/WeatherService/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExtendedWeatherInfo GetIraqExtendedWeatherInfo(IraqCities city) {
            object[] results = base.Invoke("GetIraqExtendedWeatherInfo", new object[] {city});
            return ((ExtendedWeatherInfo)(results[0]));
        }

        public System.IAsyncResult BeginGetIraqExtendedWeatherInfo(IraqCities city, System.AsyncCallback callback, object asyncState) {
            return base.BeginInvoke("GetIraqExtendedWeatherInfo", new object[] {city}, callback, asyncState);
        }

        public ExtendedWeatherInfo EndGetIraqExtendedWeatherInfo(System.IAsyncResult asyncResult) {
            object[] results = base.EndInvoke(asyncResult);
            return ((ExtendedWeatherInfo)(results[0]));
        }
    }

    /// <summary>
    /// Public fields map one to one onto child elements of the same name. Apart from IconIndex,
    /// every value is kept as the raw string from the response, so units and number formats are
    /// whatever the server sends and nothing here parses them.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ejse.com/WeatherService/")]
    public class WeatherInfo {

        public string Location;

        public int IconIndex;

        public string Temprature;

        public string FeelsLike;

        public string Forecast;

        public string Visibility;

        public string Pressure;

        public string DewPoint;

        public string UVIndex;

        public string Humidity;

        public string Wind;

        public string ReportedAt;

        public string LastUpdated;
    }

    /// <summary>
    /// The nine days are separate named fields rather than an array, because each maps to its own
    /// element. A day element absent from the response leaves its field null, so check each DayN
    /// before use.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ejse.com/WeatherService/")]
    public class NineDayForecastInfo {

        public DayForecastInfo Day1;

        public DayForecastInfo Day2;

        public DayForecastInfo Day3;

        public DayForecastInfo Day4;

        public DayForecastInfo Day5;

        public DayForecastInfo Day6;

        public DayForecastInfo Day7;

        public DayForecastInfo Day8;

        public DayForecastInfo Day9;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ejse.com/WeatherService/")]
    public class DayForecastInfo {
        /// <summary>
        /// Date, High, Low and PrecipChance stay text. Any comparison or arithmetic on them needs
        /// parsing by the caller.
        /// </summary>
        public string Day;

        public string Date;

        public int IconIndex;

        public string Forecast;

        public string High;

        public string Low;

        public string PrecipChance;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ejse.com/WeatherService/")]
    public class ExtendedWeatherInfo {

        /// <summary>
        /// Current conditions for the location. The nine DayN fields beside it follow the same
        /// null-when-absent rule as NineDayForecastInfo.
        /// </summary>
        public WeatherInfo Info;

        public DayForecastInfo Day1;

        public DayForecastInfo Day2;

        public DayForecastInfo Day3;

        public DayForecastInfo Day4;

        public DayForecastInfo Day5;

        public DayForecastInfo Day6;

        public DayForecastInfo Day7;

        public DayForecastInfo Day8;

        public DayForecastInfo Day9;
    }

    /// <summary>
    /// Chooses which single forecast day GetDayForecastInfo returns. Members are serialized by
    /// name, so renaming one changes the text sent and the server would no longer match it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ejse.com/WeatherService/")]
    public enum ForecastDays {

        /// <summary>
        /// Day1 through Day9 are the only values the serializer can write. Casting an out-of-range
        /// integer to this enum fails when the request is built, not at the server.
        /// </summary>
        Day1,

        Day2,

        Day3,

        Day4,

        Day5,

        Day6,

        Day7,

        Day8,

        Day9,
    }

    /// <summary>
    /// Selects the city for the two city-based operations in place of a zip code. As with
    /// ForecastDays, the member names themselves are the wire values, so the order here does not
    /// matter but the spelling does.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ejse.com/WeatherService/")]
    public enum IraqCities {

        AlAzamiyah,

        AlBasrah,

        AlHillah,

        AlKarkh,

        AlKazimiyah,

        AlKut,

        AnNasiriyah,

        Baghdad,

        Baqubah,

        Mosul,

        Nineveh,

        TallKayf,

        Najaf,
    }
}
