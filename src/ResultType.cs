namespace Cydanor.Common
{
    /// <summary>
    /// 返回类型
    /// </summary>
    public enum ResultType
    {
        /// <summary>
        /// 字符串
        /// </summary>
        String = 0,
        /// <summary>
        /// 字节码
        /// </summary>
        Byte = 1
    }
}
