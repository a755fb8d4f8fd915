/*
 * Looks up parts by manufacturer part number on a web service, using settings the host client
 * stores for the brand. Preferences parses that settings text into a dictionary, and the search
 * handler reads its Url, Store and ApiKey entries to build the request, then turns each product in
 * the JSON reply into one line. Helper.BrandName must be set before Load, and Load must run before
 * Search.
 */
using System.Text.Json;
using DXP;
using SDKSupplier;

namespace Element14.Element14
{
    public static class Helper
    {
        // The element14 brand whose supplier is being built.
        public static string BrandName;
    }

    // A brand's settings by name; as text "Url=...;Store=...;ApiKey=...".
    public class Element14Preferences : Dictionary<string, string>
    {
        public Element14Preferences(IClient client)
        {
            this.client = client;
        }

        public void Load() { LoadFromString(client.GetPreferences(Helper.BrandName)); }

        public void LoadFromString(string argValue)
        {
            foreach (var pair in argValue.Split(';'))
            {
                // With a limit of 2, any later '=' stays in the value, so "ApiKey=a=b" stores
                // "a=b". A piece with no '=', such as the empty one after a trailing semicolon,
                // makes nameValue[1] throw. A repeated name keeps its last value.
                var nameValue = pair.Split('=', 2);
                this[nameValue[0]] = nameValue[1];
            }
        }

        private IClient client;
    }

    public class Element14SupplierSearchHandler : SupplierSearchHandler
    {
        public Element14SupplierSearchHandler(string sourceName, Element14Preferences preferences)
        {
            this.sourceName = sourceName;
            this.preferences = preferences;
        }

        public override string[] Search(string argPartNumber)
        {
            var url = String.Format("{0}?term=manuPartNum:{1}&storeInfo.id={2}&callInfo.apiKey={3}&callInfo.responseDataFormat=JSON",
                preferences["Url"], Uri.EscapeDataString(argPartNumber), preferences["Store"], preferences["ApiKey"]);
            // This blocks on .Result, and GetProperty throws if either property is missing from
            // the reply.
            var products = JsonDocument.Parse(new HttpClient().GetStringAsync(url).Result).RootElement
                .GetProperty("manufacturerPartNumberSearchReturn").GetProperty("products").EnumerateArray();
            return products.Select(product => String.Format("{0} {1}: {2}", sourceName,
                product.GetProperty("sku").GetString(), product.GetProperty("translatedManufacturerPartNumber").GetString())).ToArray();
        }

        private string sourceName;
        private Element14Preferences preferences;
    }
}
