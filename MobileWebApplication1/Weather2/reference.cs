/*
 * Client proxy for a SOAP weather service, plus the XML-mapped types its replies become. The
 * weather class sends each call through the base class's Invoke or BeginInvoke/EndInvoke. These
 * serialize the arguments into a SOAP request to Url and deserialize the reply into CurrConditions
 * or WForecast. Those types are plain public fields that the XML serializer fills by element name
 * in the service namespace. WForecast holds its units and an array of WDay entries, and
 * CurrConditions holds its own WUnits.
 */
namespace MobileWebApplication1.Weather2 {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="weatherSoap", Namespace="http://weather.example/webservices")]
    public class weather : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Picks the endpoint: the app setting named after this class overrides the built-in
        /// address, so the service can be moved through configuration alone.
        /// </summary>
        public weather() {
            string urlSetting = System.Configuration.ConfigurationSettings.AppSettings["MobileWebApplication1.Weather2.weather"];
            if ((urlSetting != null)) {
                // Concatenating with an empty string gives the setting's own text.
                this.Url = string.Concat(urlSetting, "");
            }
            else {
                this.Url = "http://weather.example/websvcs/v1.0/weather.asmx";
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://weather.example/webservices/getCurrWeatherbyZip", RequestNamespace="http://weather.example/webservices", ResponseNamespace="http://weather.example/webservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MobileWebApplication1.Weather2.CurrConditions getCurrWeatherbyZip(string zip) {
            // Arguments go in an object array in the order the service declares them. Invoke
            // blocks until the reply arrives and throws on a SOAP fault or a network failure, so
            // callers such as getWeather need their own catch.
            object[] results = this.Invoke("getCurrWeatherbyZip", new object[] {
                        zip});
            // Element 0 holds the service's return value, deserialized according to this method's
            // declared return type.
            return ((MobileWebApplication1.Weather2.CurrConditions)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BegingetCurrWeatherbyZip(string zip, System.AsyncCallback callback, object asyncState) {
            // Starts the call without blocking. callback runs when the reply arrives, and
            // asyncState is handed back through the IAsyncResult.
            return this.BeginInvoke("getCurrWeatherbyZip", new object[] {
                        zip}, callback, asyncState);
        }

        /// <remarks/>
        public MobileWebApplication1.Weather2.CurrConditions EndgetCurrWeatherbyZip(System.IAsyncResult asyncResult) {
            // Takes the IAsyncResult from the matching Begin call, waits if the reply has not
            // arrived yet, and rethrows any failure from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((MobileWebApplication1.Weather2.CurrConditions)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://weather.example/webservices/getDaysForecast", RequestNamespace="http://weather.example/webservices", ResponseNamespace="http://weather.example/webservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MobileWebApplication1.Weather2.WForecast getDaysForecast(string NumDays, string ZipCode) {
            // NumDays is sent as a string because the service signature takes it that way, for
            // example "3" together with a zip code. The day entries come back in the reply's WDays
            // array.
            object[] results = this.Invoke("getDaysForecast", new object[] {
                        NumDays,
                        ZipCode});
            return ((MobileWebApplication1.Weather2.WForecast)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BegingetDaysForecast(string NumDays, string ZipCode, System.AsyncCallback callback, object asyncState) {
            // Same request as getDaysForecast, but it returns at once; the result is fetched with
            // EndgetDaysForecast.
            return this.BeginInvoke("getDaysForecast", new object[] {
                        NumDays,
                        ZipCode}, callback, asyncState);
        }

        /// <remarks/>
        public MobileWebApplication1.Weather2.WForecast EndgetDaysForecast(System.IAsyncResult asyncResult) {
            // Completes the call started by BegingetDaysForecast and rethrows any failure it hit.
            object[] results = this.EndInvoke(asyncResult);
            return ((MobileWebApplication1.Weather2.WForecast)(results[0]));
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weather.example/webservices")]
    public class CurrConditions {
        
        /// <remarks/>
        public MobileWebApplication1.Weather2.WUnits Units;
        
        /// <remarks/>
        public string Location;
        
        /// <remarks/>
        public string LastUpdate;
        
        /// <remarks/>
        public string ObsStation;
        
        /// <remarks/>
        public int CurrTemp;
        
        /// <remarks/>
        public int FeelsLike;
        
        /// <remarks/>
        public string Conditions;
        
        /// <remarks/>
        public string Icon;
        
        /// <remarks/>
        public double BarPress;
        
        /// <remarks/>
        public string BarPressDesc;
        
        /// <remarks/>
        public string Humidity;
        
        /// <remarks/>
        public string Visibility;
        
        /// <remarks/>
        public int UVIndex;
        
        /// <remarks/>
        public string UVIndexDesc;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weather.example/webservices")]
    public class WUnits {
        
        /// <remarks/>
        public string Temp;
        
        /// <remarks/>
        public string Distance;
        
        /// <remarks/>
        public string Speed;
        
        /// <remarks/>
        public string Precipitation;
        
        /// <remarks/>
        public string Pressure;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weather.example/webservices")]
    public class WDay {
        
        /// <remarks/>
        public string Day;
        
        /// <remarks/>
        public string Date;
        
        /// <remarks/>
        public int TempHigh;
        
        /// <remarks/>
        public int TempLow;
        
        /// <remarks/>
        public string Sunr;
        
        /// <remarks/>
        public string Suns;
        
        /// <remarks/>
        public string DayPart;
        
        /// <remarks/>
        public string Icon;
        
        /// <remarks/>
        public string Condition;
        
        /// <remarks/>
        public string WindSpeed;
        
        /// <remarks/>
        public string WindDescript;
        
        /// <remarks/>
        public string WindDirect;
        
        /// <remarks/>
        public int Precip;
        
        /// <remarks/>
        public int Humid;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weather.example/webservices")]
    public class WForecast {
        
        /// <remarks/>
        public string Location;
        
        /// <remarks/>
        public string LastUpdate;
        
        /// <remarks/>
        public MobileWebApplication1.Weather2.WUnits Units;
        
        /// <remarks/>
        public MobileWebApplication1.Weather2.WDay[] WDays;
    }
}
