/*
 * Reads and writes JSON with Newtonsoft.Json, and defines a holder pairing an HttpWebRequest with
 * post data and a callback for retrieved text. All deserialize entry points go through
 * Deserialize, which applies one fixed set of serializer settings. The string and file variants
 * return default(T) when there is nothing to read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Newtonsoft.Json;

namespace VelriNia.Manager.Reporting
{

    internal class WebResponseAsyncCallbackUserObject
    {
        public HttpWebRequest Request { get; set; }
        public Action<string> DataRetrieved { get; set; }
        public Dictionary<string, object> PostData { get; set; }
    }

    public static class JsonHelpers
    {
        public static T Deserialize<T>(TextReader textReader)
        {
            using (var reader = new JsonTextReader(textReader))
            {
                var serializer = new JsonSerializer();
                // The converter lets enum members be read from their names in the JSON.
                serializer.Converters.Add(new Newtonsoft.Json.Converters.StringEnumConverter() { });
                serializer.ObjectCreationHandling = ObjectCreationHandling.Replace;
                serializer.TypeNameHandling = TypeNameHandling.None;
                // Every error is marked handled, so a bad member is skipped and deserialization
                // carries on instead of throwing.
                serializer.Error += (sender, e) => { e.ErrorContext.Handled = true; };
                return serializer.Deserialize<T>(reader);
            }
        }

        public static T DeserializeFromString<T>(string json)
        {
            if (!string.IsNullOrEmpty(json))
            {
                using (TextReader sr = new StringReader(json))
                {
                    return Deserialize<T>(sr);
                }
            }

            return default(T);
        }

        public static T DeserializeFromFilePath<T>(string filePath)
        {
            if (File.Exists(filePath))
            {
                using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // A zero-length file returns default(T) instead of being parsed.
                    if (fileStream.Length > 0)
                    {
                        using (var sr = new StreamReader(fileStream))
                        {
                            return Deserialize<T>(sr);
                        }
                    }
                }
            }

            return default(T);
        }

        public static string SerializeObject(object obj)
        {
            return JsonConvert.SerializeObject(obj, Formatting.Indented);
        }
    }


}
