/*
 * Holds the logged-in operator's name and id, both empty by default, plus four permission flags
 * that default to false.
 */
namespace EleInvoicePrint
{
    /// <summary>
    ///     当前登录操作员的姓名、工号及权限
    /// </summary>
    public class UserMsgClass
    {
        public string name = string.Empty;
        public string id = string.Empty;
        public bool fmanInputPermission;
        public bool fscanInputPermission;
        public bool fbxrManagePermission;
        public bool frecDelPermission;
    }
}
