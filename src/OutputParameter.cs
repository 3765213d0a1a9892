using System;

namespace APP_MODEL.ModelData
{
    /// <summary>
    /// Holds a value that a stored procedure hands back, such as its RETURN code. Value is the
    /// default of TValue until the call has set it, and also when the database sent NULL.
    /// </summary>
    public class OutputParameter<TValue>
    {
        public TValue Value { get; private set; }

        public void SetValue(object value)
        {
            this.Value = value is TValue typed ? typed : default;
        }
    }
}
