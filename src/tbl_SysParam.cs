/*
 * Plain data class for a coded setting. Param_Code and Value are both strings, so a numeric or
 * boolean setting must be parsed by whoever reads it.
 */
using System;


namespace APP_MODEL.ModelData
{
    public class tbl_SysParam
    {
        public System.Guid id { get; set; }
        public string Param_Code { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
        public string Created_By { get; set; }
        public Nullable<System.DateTime> Created_DateTime { get; set; }
        public string Updated_By { get; set; }
        public Nullable<System.DateTime> Updated_DateTime { get; set; }
    }
}
