namespace Quest.ServerDiscovery.Engine.Configuration.Logins
{
    public enum LoginType
    {
        WindowsLogin,
        Sql
    }

    /// <summary>A login tried against discovered servers; the check box in the lists is Enabled.</summary>
    public class Login
    {
        public string LoginName { get; set; }
        public string Password { get; set; }
        public bool Enabled { get; set; } = true;
        public LoginType LoginType { get; set; }

        public Login Clone()
        {
            return (Login)MemberwiseClone();
        }

        public override string ToString()
        {
            return LoginName;
        }
    }
}
