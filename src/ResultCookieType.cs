namespace Cydanor.Common
{
    /// <summary>
    /// 返回Cookie的类型
    /// </summary>
    public enum ResultCookieType
    {
        /// <summary>
        /// Cookie直接返回字符串
        /// </summary>
        String = 0,
        /// <summary>
        /// Cookie返回CookieCollection对象
        /// </summary>
        CookieCollection = 1
    }
}
