namespace Alnedex
{
    /// <summary>
    /// 简陋输入/输出流类型<br />
    /// 0 = ASCII<br />
    /// 1 = UniCode<br />
    /// 2 = Binary<br />
    /// </summary>
    public enum SmStreamType
    {
        /// <summary>
        /// ASCII字符串。
        /// </summary>
        ASCII = 0,
        /// <summary>
        /// UniCode字符串，也是C#、VB等的默认字符格式。
        /// </summary>
        UniCode = 1,
        /// <summary>
        /// 字节流。
        /// </summary>
        Binary = 2,
    }
    /// <summary>
    /// 用户类型枚举。
    /// </summary>
    public enum SmUserType
    {
        /// <summary>
        /// 游客，没有登录。
        /// </summary>
        Guest = 0,
        /// <summary>
        /// The only negative value, so it sorts below Guest and fails any check such as type &gt;=
        /// Guest. An unset field or default(SmUserType) is Guest (0), never this value.
        /// </summary>
        LogoutRegisterUser = -1,
        /// <summary>
        /// 普通注册用户。
        /// </summary>
        FreeRegisterUser = 1,
        /// <summary>
        /// VIP用户。
        /// </summary>
        VipRegisterUser = 5,
        /// <summary>
        /// 用户管理员。
        /// </summary>
        UserManager = 101,
        /// <summary>
        /// 用户管理员。
        /// </summary>
        UserAdministrator = 102,
        /// <summary>
        /// 管理员。
        /// </summary>
        Administrator = 99,
        /// <summary>
        /// 开发组成员。
        /// </summary>
        Alnedex = 1000,
    }
}
