using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// One month of a tax period, with its closing dates.
    /// </summary>
    public class tbl_Tax_Period_Month
    {
        public System.Guid id { get; set; }
        public System.Guid Tax_Period_ID { get; set; }
        public System.DateTime? Tax_Period_Month { get; set; }
        public string Tax_Status { get; set; }
        public System.DateTime? Closing_Date { get; set; }
        public System.DateTime? Closing_Date_Permanent { get; set; }
        public System.DateTime? Closing_Date_NonPermanent { get; set; }
        public int? Last_Pembetulan { get; set; }
    }
}
