namespace RALNONO.SDO
{
    /// <summary>
    /// One role of the role-user tree, with the user it is given to (empty when none).
    /// </summary>
    public class RalnonoRoleUserSDO
    {
        public long ROLE_ID { get; set; }
        public string ROLE_CODE { get; set; }
        public string ROLE_NAME { get; set; }
        public long? USER_ID { get; set; }
        public string USERNAME { get; set; }
        public string LOGINNAME { get; set; }
    }
}
