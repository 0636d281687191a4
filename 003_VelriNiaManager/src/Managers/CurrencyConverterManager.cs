using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using VelriNia.Common.Log;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// Converts an amount between currencies at the day's rate, asked of a rates service answering
    /// the Frankfurter API (GET {ApiUrl}latest?amount=..&amp;from=USD&amp;to=EUR →
    /// {"amount":..,"base":"USD","date":"..","rates":{"EUR":..}}).
    /// </summary>
    public static class CurrencyConverterManager
    {
        /// <summary>
        /// The rates service: the appSettings value "CurrencyRatesApiUrl", else Frankfurter.
        /// </summary>
        public static string ApiUrl { get; set; } = System.Configuration.ConfigurationManager.AppSettings["CurrencyRatesApiUrl"] ?? "https://api.frankfurter.app/";

        /// <summary>
        /// The currencies offered: ISO 4217 code → name. The code is what Convert takes.
        /// </summary>
        public static IDictionary<string, string> CurrencyCodes { get; } = new SortedDictionary<string, string>
        {
            { "AUD", "Australian Dollar" }, { "BGN", "Bulgarian Lev" }, { "BRL", "Brazilian Real" },
            { "CAD", "Canadian Dollar" }, { "CHF", "Swiss Franc" }, { "CNY", "Chinese Renminbi Yuan" },
            { "CZK", "Czech Koruna" }, { "DKK", "Danish Krone" }, { "EUR", "Euro" },
            { "GBP", "British Pound" }, { "HKD", "Hong Kong Dollar" }, { "HUF", "Hungarian Forint" },
            { "IDR", "Indonesian Rupiah" }, { "ILS", "Israeli New Sheqel" }, { "INR", "Indian Rupee" },
            { "ISK", "Icelandic Króna" }, { "JPY", "Japanese Yen" }, { "KRW", "South Korean Won" },
            { "MXN", "Mexican Peso" }, { "MYR", "Malaysian Ringgit" }, { "NOK", "Norwegian Krone" },
            { "NZD", "New Zealand Dollar" }, { "PHP", "Philippine Peso" }, { "PLN", "Polish Złoty" },
            { "RON", "Romanian Leu" }, { "SEK", "Swedish Krona" }, { "SGD", "Singapore Dollar" },
            { "THB", "Thai Baht" }, { "TRY", "Turkish Lira" }, { "USD", "United States Dollar" },
            { "ZAR", "South African Rand" },
        };

        /// <summary>
        /// The amount in the target currency, two decimals, followed by the target code when asked;
        /// null when the service gives no rate.
        /// </summary>
        public static string Convert(decimal amount, string sourceCurrencyCode, string targetCurrencyCode, bool appendOutputCurrency)
        {
            try
            {
                decimal result;
                if (string.Equals(sourceCurrencyCode, targetCurrencyCode, StringComparison.OrdinalIgnoreCase))
                {
                    result = amount;
                }
                else
                {
                    var query = string.Format(CultureInfo.InvariantCulture, "latest?amount={0}&from={1}&to={2}",
                        amount, Uri.EscapeDataString(sourceCurrencyCode), Uri.EscapeDataString(targetCurrencyCode));
                    using (var client = new WebClient())
                    {
                        client.Encoding = Encoding.UTF8;
                        var response = JObject.Parse(client.DownloadString(new Uri(new Uri(ApiUrl), query)));
                        result = (decimal)response["rates"][targetCurrencyCode];
                    }
                }

                var text = Math.Round(result, 2).ToString("0.00", CultureInfo.InvariantCulture);
                return appendOutputCurrency ? text + " " + targetCurrencyCode : text;
            }
            catch (Exception ex)
            {
                Log.Error($"Failed to convert {amount} {sourceCurrencyCode} to {targetCurrencyCode}.", ex);
                return null;
            }
        }
    }
}
