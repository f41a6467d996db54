namespace Talmevo.Monitor
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int btnSearch = 2131165184;
            public const int linIssueSetting = 2131165185;
            public const int linScroll = 2131165186;
        }

        public partial class Layout
        {
            public const int GridListData = 2131296256;
        }
    }
}
