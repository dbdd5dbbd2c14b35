using Newtonsoft.Json;

namespace MILELOR.Utility
{
    public static class JsonHelp
    {
        public static string ToString(object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        public static T ToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
