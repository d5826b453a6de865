/*
 * Shape that ApiHelper results come back in. code is nullable, so an absent code stays null rather
 * than 0. ToString serializes the whole object, data included, with Json.NET.
 */
using Newtonsoft.Json;
using System;

namespace ERPToolsXp.Entity
{
    public class CResult<T>
    {
        public bool success { get; set; }
        public int? code { get; set; }
        public String errorMsg { get; set; }
        public string message { get; set; }
        public T data { get; set; }
        public string cookie { get; set; }
        public string msg { get; set; }
        public string sub_code { get; set; }
        public string sub_msg { get; set; }

        override public string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
