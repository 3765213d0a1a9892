/*
 * Plain data class with a Guid key, three strings and three nullable doubles, Salary_Min,
 * Salary_Max and Multiply, where null is distinct from 0.
 */
using System;

namespace APP_MODEL.ModelData
{
    public class tbl_Iterasi_Parameter
    {
        public System.Guid id { get; set; }
        public string Iterasi_Type { get; set; }
        public double? Salary_Min { get; set; }
        public double? Salary_Max { get; set; }
        public double? Multiply { get; set; }
        public string Iterasi_Description { get; set; }
        public string Tax_Rate_Status { get; set; }
    }
}
