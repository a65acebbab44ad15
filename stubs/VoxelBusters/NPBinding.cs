// Stand-in for the VoxelBusters native plugins SDK, written for this project: the entry point to the
// plugin's services. Each service keeps what the game scheduled, shared or stored in static members that
// the host and the tests read.
namespace VoxelBusters.NativePlugins
{
    public static class NPBinding
    {
        public static NotificationService NotificationService { get; } = new NotificationService();

        public static Sharing Sharing { get; } = new Sharing();

        public static UI UI { get; } = new UI();

        public static CloudServices CloudServices { get; } = new CloudServices();

        public static GameServices GameServices { get; } = new GameServices();
    }
}
