namespace Cydanor.Common
{
    /// <summary>
    /// POST数据类型
    /// </summary>
    public enum PostDataType
    {
        /// <summary>
        /// POST提交字符串
        /// </summary>
        String = 0,
        /// <summary>
        /// POST提交字节码
        /// </summary>
        Byte = 1,
        /// <summary>
        /// POST提交文件路径
        /// </summary>
        FilePath = 2
    }
}
