/*
 * Plain data class with a Guid key, a code, a description and a nullable decimal Amount, so a
 * value such as 0.1 is stored exactly. Its status, workflow and audit members match
 * tbl_Cost_Parameter's.
 */
using System;

namespace APP_MODEL.ModelData
{
    public class tbl_Non_Taxable_Income_Parameter
    {
        public System.Guid id { get; set; }
        public string Code_Non_Taxable_Income { get; set; }
        public string Description { get; set; }
        public decimal? Amount { get; set; }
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
