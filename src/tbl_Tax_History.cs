using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// History of tax profiles. Only the key is mapped.
    /// </summary>
    public class tbl_Tax_History
    {
        public System.Guid id { get; set; }
    }
}
