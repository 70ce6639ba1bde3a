namespace Tizen.TV.System.Config
{
    /// <summary>
    /// This structure represents the array of values for the key.
    /// </summary>
    public unsafe struct system_info_value_array
    {
        /// <summary>
        /// Values (indexed)
        /// </summary>
        public int value_num;
        public unsafe int* values;

        public unsafe system_info_value_array(int count, int* array)
        {
            value_num = count;
            values = array;
        }
    }
}
