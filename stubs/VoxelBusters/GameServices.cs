// Stand-in for the VoxelBusters native plugins SDK, written for this project: game services sign-in. The
// sign-in answers at once and succeeds.
using System;

namespace VoxelBusters.NativePlugins
{
    public class GameServices
    {
        public LocalUser LocalUser { get; } = new LocalUser();
    }

    public class LocalUser
    {
        public void Authenticate(Action<bool, string> _onCompletion)
        {
            if (_onCompletion != null)
            {
                _onCompletion(true, null);
            }
        }
    }
}
