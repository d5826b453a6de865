/*
 * Carries one request's settings from ApiConfig to ApiHelper. jsonFormat is a field that defaults
 * to true, while formFormat, allowAutoRedirect and Redirect default to false and secret defaults
 * to 0.
 */
using System;
using System.Collections.Generic;

namespace ERPToolsXp.Entity
{
    class CRequest
    {
        public String url { get; set; }
        public Dictionary<string, Object> data { get; set; }
        public String contentType { get; set; }
        public int secret { get; set; }
        public bool formFormat { get; set; }
        public bool jsonFormat = true;

        public String location { get; set; }
        public String cookie { get; set; }

        public bool allowAutoRedirect { get; set; }

        public Boolean Redirect { get; set; }
    }
}
