namespace CustomControl
{
    /// <summary>
    /// 启停状态
    /// </summary>
    public enum SRunEnum
    {
        /// <summary>
        /// Implicit values run from 0 to 5 in this order, so inserting or reordering members
        /// changes any stored or cast numbers.
        /// </summary>
        Auto, Manual, Ready, Running, Pause, Error
    }
}
