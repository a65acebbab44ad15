// Stand-in for the VoxelBusters native plugins SDK, written for this project: game services sign-in. The
// sign-in answers at once with LocalUser.SignInSucceeds, which the host may set.
using System;

namespace VoxelBusters.NativePlugins
{
    public class GameServices
    {
        public LocalUser LocalUser { get; } = new LocalUser();
    }

    public class LocalUser
    {
        /// <summary>Host-settable: whether the next sign-in succeeds (default true).</summary>
        public static bool SignInSucceeds = true;

        public bool IsAuthenticated { get; private set; }

        public void Authenticate(Action<bool, string> _onCompletion)
        {
            IsAuthenticated = SignInSucceeds;
            if (_onCompletion != null)
            {
                _onCompletion(IsAuthenticated, IsAuthenticated ? null : "Sign-in failed");
            }
        }
    }
}
