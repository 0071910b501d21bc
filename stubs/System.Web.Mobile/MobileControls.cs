// Stand-in for the ASP.NET mobile controls: Mono's System.Web.Mobile.dll is empty, so this assembly
// holds the two types that the pages of MobileWebApplication1 use, as plain Page and Control.
namespace System.Web.UI.MobileControls {
    public class MobilePage : System.Web.UI.Page {
    }

    public class Form : System.Web.UI.Control {
    }
}
