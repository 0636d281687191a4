// Stand-in for a Frankfurter-style currency rates service (GET /latest?amount=..&from=..&to=..), as
// CurrencyConverterManager calls it. Rates are fixed stand-in values per euro; the answer is
// {"amount":..,"base":from,"date":today,"rates":{to: amount * rate(to) / rate(from)}}, and an unknown
// currency gets Frankfurter's 404 {"message":"not found"}.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using Newtonsoft.Json.Linq;

namespace VelriNia.WebServices
{
    public sealed class CurrencyRatesRoute : IRoute
    {
        /// <summary>Units of each currency per euro.</summary>
        public static readonly IDictionary<string, decimal> RatesPerEuro = new Dictionary<string, decimal>
        {
            { "EUR", 1m }, { "USD", 1.08m }, { "GBP", 0.85m }, { "JPY", 160m }, { "CHF", 0.95m }, { "CAD", 1.47m },
            { "AUD", 1.65m }, { "CNY", 7.8m }, { "PLN", 4.3m }, { "CZK", 25m }, { "SEK", 11.5m }, { "NOK", 11.6m },
            { "DKK", 7.46m }, { "HUF", 390m }, { "RON", 4.97m }, { "BGN", 1.96m }, { "TRY", 35m }, { "INR", 90m },
            { "BRL", 5.9m }, { "MXN", 19m }, { "ZAR", 20m }, { "KRW", 1450m }, { "SGD", 1.45m }, { "HKD", 8.4m },
            { "NZD", 1.8m }, { "ILS", 4m }, { "IDR", 17000m }, { "MYR", 5m }, { "PHP", 62m }, { "THB", 39m }, { "ISK", 150m },
        };

        public bool CanHandle(HttpListenerRequest request) =>
            request.HttpMethod == "GET" && request.Url.AbsolutePath == "/latest";

        public void Handle(HttpListenerContext context)
        {
            var query = context.Request.QueryString;
            var from = (query["from"] ?? "EUR").ToUpperInvariant();
            var to = (query["to"] ?? string.Empty).ToUpperInvariant();
            decimal amount = 1m;
            // With no "to" this answers 404, and so does a comma-separated list of codes, where
            // Frankfurter returns every rate or each listed one. The "date" below is always today
            // rather than the date the rates were published.
            if ((query["amount"] != null && !decimal.TryParse(query["amount"], NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
                || !RatesPerEuro.ContainsKey(from) || !RatesPerEuro.ContainsKey(to))
            {
                WebServicesServer.Reply(context, 404, new JObject { ["message"] = "not found" }.ToString(), "application/json");
                return;
            }

            var answer = new JObject
            {
                ["amount"] = amount,
                ["base"] = from,
                ["date"] = DateTime.UtcNow.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                ["rates"] = new JObject { [to] = Math.Round(amount * RatesPerEuro[to] / RatesPerEuro[from], 4) },
            };
            WebServicesServer.Reply(context, 200, answer.ToString(), "application/json");
        }
    }
}
