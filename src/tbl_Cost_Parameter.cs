/*
 * Plain data class with no behaviour: a Guid key, a text type, two nullable decimal amounts, two
 * nullable int codes, an optional workflow Guid and three date-and-user pairs that match
 * tbl_Non_Taxable_Income_Parameter's.
 */
using System;

namespace APP_MODEL.ModelData
{
    public class tbl_Cost_Parameter
    {
        public System.Guid id { get; set; }
        public string Type_Cost_Parameter { get; set; }
        public decimal? Percentage { get; set; }
        public decimal? Max_Cost_Month { get; set; }
        public int? Status_Code { get; set; }
        public int? Authorize_Status { get; set; }
        public System.Guid? Workflow_Status_ID { get; set; }
        public System.DateTime? Created_DateTime { get; set; }
        public string Created_By { get; set; }
        public System.DateTime? Updated_DateTime { get; set; }
        public string Updated_By { get; set; }
        public System.DateTime? Authorized_DateTime { get; set; }
        public string Authorized_By { get; set; }
    }
}
