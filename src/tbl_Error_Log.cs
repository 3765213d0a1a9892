/*
 * Plain data class with a Guid key, an optional Log_Date and three free-text strings.
 */
using System;

namespace APP_MODEL.ModelData
{
    public class tbl_Error_Log
    {
        public System.Guid id { get; set; }
        public System.DateTime? Log_Date { get; set; }
        public string Error_Source { get; set; }
        public string Error_Description { get; set; }
        public string Created_By { get; set; }
    }
}
